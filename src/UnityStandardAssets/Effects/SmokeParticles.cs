using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class SmokeParticles : MonoBehaviour
    {
        // a simple script for handling smoke particles (such as when extinguishing a fire)
        public AudioClip[] extinguishSounds;


        private void Start()
        {
            // Needs at least one clip. The integer Range excludes Length, so any index can be
            // picked.
            GetComponent<AudioSource>().clip = extinguishSounds[Random.Range(0, extinguishSounds.Length)];
            GetComponent<AudioSource>().Play();
        }
    }
}
