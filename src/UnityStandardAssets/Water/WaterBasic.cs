/*
 * Scrolls the water material's wave offset over time on the shared material, so every renderer
 * using it moves together, in edit mode as well.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        void Update()
        {
            var r = GetComponent<Renderer>();
            if (!r)
                return;
            var sharedMaterial = r.sharedMaterial;
            if (!sharedMaterial)
                return;
            var v = sharedMaterial.GetVector("WaveSpeed");
            var waveScale = sharedMaterial.GetFloat("_WaveScale");
            // scroll
            var t = (Time.time / 20.0f);
            Vector4 offsetClamped = v * (t * waveScale);
            // Each component wraps into [0, 1); for example with time 100, waveScale 1 and a speed
            // of 0.3, t is 5 and the offset 1.5 becomes 0.5.
            Vector4 offsetVector = new Vector4(Mathf.Repeat(offsetClamped.x, 1.0f), Mathf.Repeat(offsetClamped.y, 1.0f), Mathf.Repeat(offsetClamped.z, 1.0f), Mathf.Repeat(offsetClamped.w, 1.0f));
            sharedMaterial.SetVector("_WaveOffset", offsetVector);
        }
    }
}
