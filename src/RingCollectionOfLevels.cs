/*
 * Shows the ring target for the current level and a live count of rings taken. Start picks one of
 * ten inspector strings by PlayerPositionManager.currentLevel and resets the shared count; ring
 * triggers such as point increment it, and Update copies it to the on-screen text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RingCollectionOfLevels : MonoBehaviour
{

	public string level1Collections;
	public string level2Collections;
	public string level3Collections;
	public string level4Collections;
	public string level5Collections;
	public string level6Collections;
	public string level7Collections;
	public string level8Collections;
	public string level9Collections;
	public string level10Collections;
	public Text howManyItemstext;
	public Text itemsCounttext;
	/// <summary>
	/// Static, so ring triggers can increment it without a reference; each load of a scene with
	/// this component resets it to 0 in Start.
	/// </summary>
	public static int count;



    void Start()
	{
		count = 0;
		// Levels 0 to 9 map to level1Collections through level10Collections; any other level, such
		// as 10, leaves the target text as set in the scene.
		if (PlayerPositionManager.currentLevel == 0) {
			howManyItemstext.text = level1Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 1) {
			howManyItemstext.text = level2Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 2) {
			howManyItemstext.text = level3Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 3) {
			howManyItemstext.text = level4Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 4) {
			howManyItemstext.text = level5Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 5) {
			howManyItemstext.text = level6Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 6) {
			howManyItemstext.text = level7Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 7) {
			howManyItemstext.text = level8Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 8) {
			howManyItemstext.text = level9Collections.ToString ();
		}
		if (PlayerPositionManager.currentLevel == 9) {
			howManyItemstext.text = level10Collections.ToString ();
		}
	}


	void Update()
	{
		itemsCounttext.text = count.ToString ();
	}


}
