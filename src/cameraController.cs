/*
 * Switches between five views, each made of one camera object and one indicator image; every
 * public switch method activates one camera and its image and deactivates the other four of each.
 * Start finds three of the cameras by tag, while RccCam and right come from the inspector, and it
 * starts on the back indicator without touching RccCam.
 */
using UnityEngine;

public class cameraController : MonoBehaviour
{

    public GameObject RccCam;
    public GameObject upCam;
    public GameObject left;
    public GameObject right;
    public GameObject innerView;

    public GameObject topviewImg;
    public GameObject leftviewImg;
    public GameObject rightviewImg;
    public GameObject backviewImg;
    public GameObject innerviewImg;

	// Use this for initialization
	void Start ()
    {
        // Tag lookup finds only active objects, so these must be active when Start runs; Start
        // then deactivates them, so a later lookup would not find them. The object tagged backCam
        // is stored in left.
        upCam = GameObject.FindGameObjectWithTag("upCam");
        left = GameObject.FindGameObjectWithTag("backCam");
        innerView = GameObject.FindGameObjectWithTag("innerView");
        upCam.SetActive(false);
        left.SetActive(false);
        right.SetActive(false);
        innerView.SetActive(false);
        backviewImg.SetActive(true);
        topviewImg.SetActive(false);
        leftviewImg.SetActive(false);
        rightviewImg.SetActive(false);
        innerviewImg.SetActive(false);

	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// The back view pairs RccCam with backviewImg; a new view has to be added to the deactivation
    /// list of every method here.
    /// </summary>
    public void back()
    {
        upCam.SetActive(false);
        left.SetActive(false);
        right.SetActive(false);
        RccCam.SetActive(true);
        innerView.SetActive(false);

        topviewImg.SetActive(false);
        leftviewImg.SetActive(false);
        rightviewImg.SetActive(false);
        backviewImg.SetActive(true);
        innerviewImg.SetActive(false);

    }

    public void Left()
    {
        upCam.SetActive(false);
        left.SetActive(true);
        right.SetActive(false);
        innerView.SetActive(false);
        RccCam.SetActive(false);

        topviewImg.SetActive(false);
        leftviewImg.SetActive(true);
        rightviewImg.SetActive(false);
        backviewImg.SetActive(false);
        innerviewImg.SetActive(false);

    }

    public void Right()
    {
        RccCam.SetActive(false);
        upCam.SetActive(false);
        left.SetActive(false);
        right.SetActive(true);
        innerView.SetActive(false);

        topviewImg.SetActive(false);
        leftviewImg.SetActive(false);
        rightviewImg.SetActive(true);
        backviewImg.SetActive(false);
        innerviewImg.SetActive(false);



    }

    /// <summary>
    /// The top view pairs upCam with topviewImg.
    /// </summary>
    public void UpCam()
    {
        RccCam.SetActive(false);
        upCam.SetActive(true);
        left.SetActive(false);
        right.SetActive(false);
        innerView.SetActive(false);

        topviewImg.SetActive(true);
        leftviewImg.SetActive(false);
        rightviewImg.SetActive(false);
        backviewImg.SetActive(false);
        innerviewImg.SetActive(false);



    }

    /// <summary>
    /// The inner view pairs innerView with innerviewImg.
    /// </summary>
    public void innview()
    {

        RccCam.SetActive(false);
        upCam.SetActive(false);
        left.SetActive(false);
        right.SetActive(false);
        innerView.SetActive(true);

        topviewImg.SetActive(false);
        leftviewImg.SetActive(false);
        rightviewImg.SetActive(false);
        backviewImg.SetActive(false);
        innerviewImg.SetActive(true);
    }
}
