using UnityEngine;

public class fpsincreaser : MonoBehaviour
{
    public int targetRate;
    // Use this for initialization


    void Start ()
    {
        // With vSync on, targetFrameRate would be ignored.
        QualitySettings.vSyncCount = 0;
    }

    // Update is called once per frame
    void Update ()
    {
        // Only raises the target frame rate; a higher value set elsewhere is left as it is.
        if (Application.targetFrameRate < targetRate)
        {
            Application.targetFrameRate = targetRate;
        }
    }

   


}
