/*
 * Shows the timer elements for mode 1 and hides them for mode 2; any other stored value, including
 * an unset key reading 0, leaves them as placed in the scene.
 */
using UnityEngine;

public class whoMode : MonoBehaviour
{

	public GameObject timeElements;
    Kaizen ads;


    void Awake()
    {
        ads = FindObjectOfType<Kaizen>();
      

    }



    // Use this for initialization
    void Start ()
	{

		if (PlayerPrefs.GetInt ("mode")==1) {
			Debug.Log ("time");
			timeElements.SetActive (true);
		} else if(PlayerPrefs.GetInt ("mode") == 2) {
			Debug.Log ("free");
			timeElements.SetActive (false);
		}

		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

    void adsRepeat()
    {
        ads.ShowAds();
       
    }
}
