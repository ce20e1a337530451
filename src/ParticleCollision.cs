/*
 * On each particle collision, reads every collision event against the hit object and calls
 * Extinguish on any ExtinguishableFire found on the hit collider.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParticleCollision : MonoBehaviour
{
    private ParticleSystem m_ParticleSystem;
    /// <summary>
    /// Reused for every callback; GetCollisionEvents overwrites it and returns how many entries are
    /// valid.
    /// </summary>
    private List<ParticleCollisionEvent> m_CollisionEvents = new List<ParticleCollisionEvent>();

    private void Start()
    {
        m_ParticleSystem = GetComponent<ParticleSystem>();
    }

    private void OnParticleCollision(GameObject other)
    {
        int numCollisionEvents = m_ParticleSystem.GetCollisionEvents(other, m_CollisionEvents);

        for (int i = 0; i < numCollisionEvents; i++)
        {
            ExtinguishableFire extinguish = m_CollisionEvents[i].colliderComponent.GetComponent<ExtinguishableFire>();

            if (extinguish != null)
            {
                extinguish.Extinguish();
            }
        }
    }
}
