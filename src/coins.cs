using UnityEngine;
using UnityEngine.UI;

public class coins : MonoBehaviour
{

    public GameObject countText;
    // Use this for initialization
    void Start ()
    {
        // Shows the saved coin total; it is 0 if nothing has been stored.
        countText.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("count").ToString();
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
