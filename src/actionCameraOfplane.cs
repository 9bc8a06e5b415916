/*
 * Keeps the action camera off while the plane is inside a run-way trigger, and on leaving one
 * shows it for 3 seconds before hiding it again.
 */
using UnityEngine;

public class actionCameraOfplane : MonoBehaviour
{

    public GameObject actionCamera;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerStay(Collider col)
    {
        if(col.CompareTag("run-way"))
        {
            actionCamera.SetActive(false);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("run-way"))
        {
            actionCamera.SetActive(true);
            Invoke("hideActionCam", 3f);
        }
    }
    void hideActionCam()
    {
        actionCamera.SetActive(false);
    }
}
