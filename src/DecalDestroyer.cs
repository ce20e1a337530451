/*
 * Destroys its own GameObject lifeTime seconds after Start, which runs as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DecalDestroyer : MonoBehaviour
{
    public float lifeTime = 5;

    IEnumerator Start ()
    {
        yield return new WaitForSeconds(lifeTime);

        Destroy(gameObject);
    }
}
