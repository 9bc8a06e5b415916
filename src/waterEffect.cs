using UnityEngine;

/// <summary>
/// Changes the sand particle colour to white when this object enters water.
/// </summary>
public class waterEffect : MonoBehaviour
{

    GameObject sand;
    // Use this for initialization
    void Start ()
    {
        // Null if nothing is tagged "sand".
        sand = GameObject.FindGameObjectWithTag("sand");
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("water"))
        {
           
            Debug.Log("water");
            // startColor is the old ParticleSystem property.
            sand.GetComponent<ParticleSystem>().startColor = Color.white;
        }
    }
}
