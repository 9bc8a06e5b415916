/*
 * Level-specific mission objects. In level 4 each coin adds to a count shared by all coins, and
 * ten pickups complete the level after 2 seconds; in level 5 an object tagged lion plays its death
 * animation on any collision, then is destroyed and the level completed after 2 seconds.
 */
using UnityEngine;

public class coinDestinationMission : MonoBehaviour
{

    GameManager mGameManager;
    /// <summary>
    /// Static, so all coins add to one total; level 4 resets it in Start.
    /// </summary>
    static int coinPicked;
    bool picked;

    void Awake()
    {
    mGameManager = FindObjectOfType<GameManager>();
    }
    // Use this for initialization
    void Start ()
    {

        if (PlayerPositionManager.currentLevel == 4)
        {
                coinPicked = 0;
        }

        if (PlayerPositionManager.currentLevel == 5)
        {
        }


	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    void OnCollisionEnter(Collision collision)
    {

        if (PlayerPositionManager.currentLevel == 5 && gameObject.CompareTag("lion"))
        {
            gameObject.GetComponent<Animation>().Play("death");
            Invoke("finishObject", 2f);
            Invoke("LeveComplete", 2f);
        }
        
    }
    void finishObject()
    {
        Destroy(gameObject);
    }
    void LeveComplete()
    {
        mGameManager.levelComplete();
    }
    void OnTriggerEnter(Collider col)
    {
        // Each coin counts once, and only for the player.
        if (PlayerPositionManager.currentLevel == 4 && !picked && col.CompareTag("Player"))
        {
            picked = true;
            coinPicked++;
            Debug.Log("coinPicked" + coinPicked);
            
        }
        if (PlayerPositionManager.currentLevel == 5)
        {
        }
        // Runs on contact with any collider in any level.
        Destroy(gameObject.GetComponent<MapMarker>());
        if (PlayerPositionManager.currentLevel == 4 && coinPicked >= 10)
        {      
            // Reset before scheduling, so no further completion is scheduled until ten more coins
            // are taken.
            coinPicked = 0;
            Invoke("LeveComplete", 2f);     
        }
    }



}
