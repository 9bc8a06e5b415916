using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        // a simple script to scale the size, speed and lifetime of a particle system
        public float multiplier = 1f;


        private void Start()
        {
            var systems = GetComponentsInChildren<ParticleSystem>();
            foreach (var system in systems)
            {
                system.startSize *= multiplier;
                system.startSpeed *= multiplier;
                // Lifetime scales halfway toward 1, e.g. multiplier 3 gives 2x lifetime.
                system.startLifetime *= Mathf.Lerp(multiplier, 1, 0.5f);
                // Restarting makes the new start values apply to all particles.
                system.Clear();
                system.Play();
            }
        }
    }
}
