/*
 * Mode menu: career stores mode 1 and opens level selection; free stores mode 2 and sets level 10,
 * which TimeManager and whoMode read to hide the timer.
 */
using UnityEngine;

public class modeManager : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void backToMain()
    {
        Application.LoadLevel("startMenu");
    }

    public void careerMode()
    {
        PlayerPrefs.SetInt("mode", 1);
        Application.LoadLevel("levelSelection");
    }

    public void freeMode()
    {
        Debug.Log("freeMode");
        PlayerPositionManager.currentLevel = 10;
        PlayerPrefs.SetInt("mode", 2);
        Application.LoadLevel("loading");
    }

}
