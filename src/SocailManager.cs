/*
 * Menu buttons for opening a link, loading a scene behind a loading image, and quitting; Start
 * resets the time scale, which carries across scene loads.
 */
using UnityEngine;

public class SocailManager : MonoBehaviour
{
	public GameObject loadingImg;


	void Start()
	{
		loadingImg.SetActive (false);
		Time.timeScale = 1f;

	}

	void Update()
	{

	}

	public void openThisLink(string link)
	{

		Application.OpenURL (link);
	}


	public void gotoLevel(string levelName)
	{

		loadingImg.SetActive (true);
		Application.LoadLevel (levelName);


	}
		
	public void quitGame()
	{
		Application.Quit ();
	}



}
