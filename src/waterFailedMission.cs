using UnityEngine;
using UnityEngine.SceneManagement;

public class waterFailedMission : MonoBehaviour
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
        if(col.CompareTag("Player"))
        {
            // Waits one second before failing; each entry schedules another fail.
            Invoke("levFailed", 1f);
        }
    }
    void levFailed()
    {
        mGameManager.levelFailed();
    }
}
