using UnityEngine;

/// <summary>
/// Cuts to the stunt camera for 3 seconds when the player enters, then back to the main camera.
/// </summary>
public class stuntCamera : MonoBehaviour
{

    public GameObject stuntCam;
    public GameObject rccCam;
    static GameObject lastStuntCam;

    // Use this for initialization
    void Start ()
    {
        // Looked up before it is deactivated, since tag lookup skips inactive objects; a later
        // trigger takes the one an earlier trigger found and deactivated.
        stuntCam = GameObject.FindGameObjectWithTag("stuntCam");
        if (stuntCam == null) stuntCam = lastStuntCam;
        lastStuntCam = stuntCam;
        rccCam = GameObject.FindGameObjectWithTag("MainCamera");
        stuntCam.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            stuntCam.SetActive(true);
            rccCam.SetActive(false);

            Invoke("performAction", 3f);
        }
    }
    void performAction()
    {
        stuntCam.SetActive(false);
        rccCam.SetActive(true);

    }
}
