/*
 * Pushes every rigidbody near this object once, one frame after the object starts, scaling the
 * radius, force and lift by the multiplier read from a ParticleSystemMultiplier on the same
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExplosionPhysicsForce : MonoBehaviour
    {
        public float explosionForce = 4f;

        private System.Collections.IEnumerator Start()
        {
            // wait one frame because some explosions instantiate debris which should then
            // be pushed by physics force
            yield return null;

            // Requires a ParticleSystemMultiplier on this same object.
            float multiplier = GetComponent<ParticleSystemMultiplier>().multiplier;
            // The radius grows linearly with the multiplier, so a multiplier of 1.5 gives a
            // 15-unit sphere.
            var r = 10*multiplier;
            var cols = Physics.OverlapSphere(transform.position, r);
            var rigidbodies = new List<Rigidbody>();
            foreach (var col in cols)
            {
                // Several colliders can share one rigidbody; this check keeps such a body from
                // being pushed once per collider.
                if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
                {
                    rigidbodies.Add(col.attachedRigidbody);
                }
            }
            foreach (var rb in rigidbodies)
            {
                // With explosionForce 4 and multiplier 2, this applies an impulse of 8 over a
                // radius of 20 with an upward modifier of 2.
                rb.AddExplosionForce(explosionForce*multiplier, transform.position, r, 1*multiplier, ForceMode.Impulse);
            }
        }
    }
}
