using UnityEngine;

public class finishCamera : MonoBehaviour
{
    public GameObject cam;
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
        if(col.CompareTag("Player"))
        {
            // Turns on the camera's Animator only when the player arrives, so its finish animation
            // starts then.
            cam.GetComponent<Animator>().enabled = true;
        }
    }
}
