using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExtinguishableParticleSystem : MonoBehaviour
    {
        // a script for particle systems that can be extinguished (used for fires etc)
        public float multiplier = 1f;


        private ParticleSystem[] m_Systems;         // the systems to extinguish


        private void Start()
        {
            // Only children present at Start are collected.
            m_Systems = GetComponentsInChildren<ParticleSystem>();
        }


        /// <summary>
        /// Must not run before Start, since m_Systems is filled there. Live particles still finish
        /// their lifetime.
        /// </summary>
        public void Extinguish()
        {
            // turn off emission
            foreach (ParticleSystem system in m_Systems)
            {
                var emission = system.emission;
                emission.enabled = false;
            }
        }
    }
}
