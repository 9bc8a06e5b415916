/*
 * Vehicle selection screen: arrow buttons cycle an index through 0 to 4, showing the matching
 * vehicle and description, and the select button stores that index in PlayerPrefs under
 * selectedVehicle before loading levelName.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionManager : MonoBehaviour {
	public static int carIndex = 0;
	public GameObject[] vehicles;
	public GameObject[] descriptions;


	private int index;
	public string levelName;
    
	// Use this for initialization
	void Awake()
	{
		// Restores normal time in case the previous scene left the game paused.
		Time.timeScale = 1f;

	}
	void Start () {

		carIndex = 0;



    }
	public void backToMain()
	{
		Application.LoadLevel ("StartMenu");
	}


	public void vehiclesSelection()
	{
		PlayerPrefs.SetInt ("selectedVehicle", carIndex);
		Application.LoadLevel (levelName);
	}



	public void changeDiscription(int number)
	{
		for (int i = 0; i < descriptions.Length; i++) {
			if (number == i) {
				descriptions [i].SetActive (true);
			} else {
				descriptions [i].SetActive (false);

			}
		}
	}
	void showAndHide(int number)
	{
		for (int i = 0; i < vehicles.Length; i++) {
			if (number == i) {
				vehicles [i].SetActive (true);
			} else {


				vehicles [i].SetActive (false);

			}
		}

	}


	public void moveLeft()
	{
		carIndex--;
		// Wraps from 0 back to 4, so the last entry follows the first.
		if (index <= 0) {
			index = 4;

		} else {
			index--;
		}
		carIndex = index;
		showAndHide (index);
		changeDiscription (index);
	}



	public void moveRight()
	{

		// Wraps from 4 to 0: index becomes -1 and then 0.
		if (index >= 4) {
			index = -1;
			index++;
		} else {
			index++;
		}
		carIndex = index;
		showAndHide (index);
		changeDiscription (index);
	}




}
