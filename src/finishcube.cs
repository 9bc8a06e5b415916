using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Completes the level when a destination object tagged DestinationGirl2 or DestinationGirl5
/// reaches this trigger.
/// </summary>
public class finishcube : MonoBehaviour
{
    GameManager mGameManager;
    // Use this for initialization
    void Start ()
    {
        mGameManager = FindObjectOfType<GameManager>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("DestinationGirl2")|| col.CompareTag("DestinationGirl5"))
        {
            mGameManager.levelComplete();
        }
    }
}
