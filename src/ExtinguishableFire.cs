using UnityEngine;

/// <summary>
/// A fire that particles can put out; ParticleCollision calls Extinguish when they hit it.
/// </summary>
public class ExtinguishableFire : MonoBehaviour
{
    public void Extinguish()
    {
        // Putting the fire out switches its object off.
        gameObject.SetActive(false);
    }
}
