using UnityEngine;

/// <summary>
/// Ends a level for every level rule: shows the complete or failed panel and pauses the game.
/// </summary>
public class GameManager : MonoBehaviour
{
	public GameObject levelCompletePanel;
	public GameObject levelFailedPanel;

	void Start ()
	{
		levelCompletePanel.SetActive (false);
		levelFailedPanel.SetActive (false);
	}

	public void levelComplete ()
	{
		levelCompletePanel.SetActive (true);
		Time.timeScale = 0;
	}

	public void levelFailed ()
	{
		levelFailedPanel.SetActive (true);
		Time.timeScale = 0;
	}
}
