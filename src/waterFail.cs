using UnityEngine;

public class waterFail : MonoBehaviour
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

    /// <summary>
    /// Fails the level at once when the player enters.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            mGameManager.levelFailed();
        }
    }
    void levFail()
    {
        mGameManager.levelFailed();
    }
}
