using UnityEngine;

/// <summary>
/// Finds the main camera for levelComplete and hides the action camera at start.
/// </summary>
public class findCameras : MonoBehaviour
{

    public GameObject rcc_camera;
    public GameObject carActionCamera;
    levelComplete mlevelComplete;

    // Use this for initialization
    void Start()
    {
        mlevelComplete = FindObjectOfType<levelComplete>();
        // Replaces any inspector value with the object tagged MainCamera.
        rcc_camera = GameObject.FindGameObjectWithTag("MainCamera");
        carActionCamera.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {

    }


}
