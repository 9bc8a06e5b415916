using UnityEngine;

public class speedUpCar : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // The player is lightened to mass 500 while inside the trigger so the same force
            // accelerates it more.
            col.GetComponent<Rigidbody>().mass = 500;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // On exit the mass is always set to 2500, not to whatever it was before.
            col.GetComponent<Rigidbody>().mass = 2500;
        }
    }
}
