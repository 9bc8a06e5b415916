/*
 * On the player entering this trigger, swaps the main camera for the action camera, hides the
 * arrow and calls GameManager.levelComplete 3 seconds later.
 */
using UnityEngine;

public class levelComplete : MonoBehaviour
{
    GameManager mGameManager;
    public GameObject rccCam;
    public GameObject carAction;
    public findCameras mfindCameras;
    public GameObject arrow;

    // Use this for initialization
    void Start ()
    {
        mGameManager = FindObjectOfType<GameManager>();
        mfindCameras = FindObjectOfType<findCameras>();
        // Both cameras come from the findCameras instance, overwriting these public fields; the
        // arrow must be active at Start for the tag lookup to find it.
        rccCam = mfindCameras.rcc_camera;
        carAction = mfindCameras.carActionCamera;
        arrow = GameObject.FindGameObjectWithTag("arrow");

    }
	
	// Update is called once per frame
	void Update ()
    {
        
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            rccCam.SetActive(false);
            carAction.SetActive(true);
            carAction.GetComponent<AudioListener>().enabled = true;
            arrow.SetActive(false);
            Invoke("complete", 3f);
        }
    }
    void complete()
    {
            mGameManager.levelComplete();
    }
}
