/*
 * When the player-tagged object enters this trigger, it is swapped for a landing dummy plane, and
 * the dummy's distance to the finish line is shown as text. The level completes once that distance
 * drops below a threshold set per level.
 */
using UnityEngine;
using UnityEngine.UI;

public class planeLanding : MonoBehaviour
{
    public GameObject landingDummyPlane;
    float distance;
    public Text dummyPlanetext;
    public GameObject originalPlaneDistance;
    public GameObject finishline;
    /// <summary>
    /// Set after the first levelComplete call, so the call happens only once while the dummy stays
    /// within range.
    /// </summary>
    bool complete;
    GameManager mGameManager;

   void Start ()
    {
        landingDummyPlane.SetActive(false);
        dummyPlanetext.enabled = false;
        mGameManager = GameObject.FindObjectOfType<GameManager>();
    }	
	void Update ()
    {
         // Measured every frame from the start, including while the dummy is still inactive.
         distance = Vector3.Distance(finishline.transform.position,landingDummyPlane.transform.position);  
         dummyPlanetext.text = distance.ToString();
        // The thresholds are 5 units for levels 0 and 3 and 7 units for levels 1, 2 and 4; other
        // levels never complete here. For example, a distance of 6 completes level 1 but not level
        // 3.
        if (PlayerPositionManager.currentLevel == 0&& distance < 5f   &&   !complete)
        {
            mGameManager.levelComplete();
            complete = true;
        }
        if (PlayerPositionManager.currentLevel == 1 && distance < 7f  &&   !complete)
        {
            mGameManager.levelComplete();
            complete = true;
        }
        if(PlayerPositionManager.currentLevel == 2 && distance <7f  &&   !complete)
        {
            mGameManager.levelComplete();
            complete = true;
        }
        if (PlayerPositionManager.currentLevel == 3 && distance < 5f  &&   !complete)
        {
            mGameManager.levelComplete();
            complete = true;
        }
        if (PlayerPositionManager.currentLevel == 4 && distance < 7f &&   !complete)
        {
            mGameManager.levelComplete();
            complete = true;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // Deactivates the entering player object itself, so the dummy stands in for it from
            // here on.
            col.gameObject.SetActive(false);
            landingDummyPlane.SetActive(true);
            originalPlaneDistance.SetActive(false);
            dummyPlanetext.enabled = true;
        }
    }
}
