/*
 * Fails the level 2 seconds after this object touches anything tagged terrain; each such contact
 * schedules its own call.
 */
using UnityEngine;

public class levelObjects : MonoBehaviour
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


    void OnCollisionEnter(Collision collision)
    {      
        if (collision.gameObject.CompareTag("terrain"))
        {
            Debug.Log("gir gya");
            Invoke("objectdropFail", 2f);
        }
    }
    private void objectdropFail()
    {
        mGameManager.levelFailed();
    }
}
