using UnityEngine;

/// <summary>
/// Overrides the saved vehicle choice with this scene's fixed car as soon as it loads.
/// </summary>
public class WHATcAR : MonoBehaviour
{
	public int carNumber;

	// Use this for initialization
	void Awake ()
	{
		PlayerPrefs.SetInt ("selectedVehicle",carNumber);
	}
	
}
