using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour
{

    // Use this for initialization
    void Start ()
	{

		// The splash stays on screen for 4 seconds, then the start menu loads.
		Invoke ("startGame", 4f);
	
	}

	void startGame()
	{
		SceneManager.LoadScene ("startMenu");
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
