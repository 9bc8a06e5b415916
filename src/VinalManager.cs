/*
 * Applies the chosen body color and the chosen entry of vinals when the scene starts, reading
 * static values so a choice made before the scene load carries over.
 */
using UnityEngine;

public class VinalManager : MonoBehaviour
{
	public static Color SELECTED_COLOR;
	public static int SELECTED_VINAL=0;
	public Material CarBodyMateril;
	public GameObject[] vinals;

	// Use this for initialization
	void Start ()
	{
		CarBodyMateril.color = SELECTED_COLOR;
		applyVinals (SELECTED_VINAL);

	}

	void applyVinals(int number)
	{
		for (int i = 0; i < vinals.Length; i++) {
			if (i == number) {
				vinals [i].SetActive (true);
			} else {
				vinals [i].SetActive (false);

			}
		}
	}
}
