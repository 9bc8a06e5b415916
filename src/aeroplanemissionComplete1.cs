/*
 * Tracks the player's distance to this target, pauses the game once with a helper panel when the
 * player first comes within distanceEngineOff, resumes when the scrollbar reads 0, and reports
 * level complete when the player enters the trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class aeroplanemissionComplete1 : MonoBehaviour
{
	GameManager mGameManager;
	public GameObject player;
	float distance;
	public Text distanceTxt;
    public GameObject stopHelper;
    public float distanceEngineOff=1550;
    public Scrollbar scrollbar;
    bool near;
    bool stopEngine;
	// Use this for initialization
	void Start ()
	{
		
		 mGameManager = FindObjectOfType<GameManager> ();
		player = GameObject.FindGameObjectWithTag ("Player");
        stopHelper.SetActive(false);
        near = false;

	}
	
	// Update is called once per frame
	void Update ()
	{

		distance = Vector3.Distance (transform.position, player.transform.position);
		distanceTxt.text = distance.ToString ();

        // stopEngine latches so the pause happens only the first time; near then triggers the
        // block below in the same frame.
        if (distance<=distanceEngineOff && !stopEngine)
        {
            near = true;
            stopEngine = true;
        }

        if (distance<=distanceEngineOff && near)
        {
            stopHelper.SetActive(true);
            Time.timeScale = 0;
            near = false;
        }
        if(scrollbar.value==0)
        {
            Time.timeScale = 1;
            stopHelper.SetActive(false);
        }
	}

	void OnTriggerEnter(Collider col)
	{	
		if (col.tag == "Player") {
			
			mGameManager.levelComplete ();
        }
	}


}
