using UnityEngine;

namespace UnityStandardAssets.Effects
{
	public class FireLight : MonoBehaviour
	{
		//Script to simulate dancing flames for candles etc;
		private bool m_Burning = true;
		private float m_Rnd;
		private Light m_Light;

		private void Start()
		{
			// A random 0–100 offset keeps several lights from flickering in step.
			m_Rnd = Random.value*100;
			m_Light = GetComponent<Light>();
		}

		private void Update()
		{
			if (m_Burning)
			{
				// Use some perlin noise to modulate the light.
				m_Light.intensity = 2*Mathf.PerlinNoise(m_Rnd + Time.time, m_Rnd + 1 + Time.time*1);

				// Also mess with the position of the flame.
				float dx = Mathf.PerlinNoise(m_Rnd + Time.time*2, m_Rnd + 1 + Time.time*2) - 0.5f;
				float dy = Mathf.PerlinNoise(m_Rnd + 2 + Time.time*2, m_Rnd + 3 + Time.time*2) - 0.5f;
				float dz = Mathf.PerlinNoise(m_Rnd + 4 + Time.time*2, m_Rnd + 5 + Time.time*2) - 0.5f;
				// Each axis wobbles within about ±0.5 around one unit up.
				transform.localPosition = Vector3.up + new Vector3(dx, dy, dz)*1f;
			}
		}


		/// <summary>
		/// Once stopped, Update no longer moves or dims the light.
		/// </summary>
		public void Extinguish()
		{
			m_Burning = false;
			m_Light.enabled = false;
		}
	}
}
