/*
 * Sets the scrollbar position at start from the entry in values that matches the current level.
 */
using UnityEngine;
using UnityEngine.UI;
public class scrollValue : MonoBehaviour
{

    /// <summary>
    /// Indexed by level number, so values must hold an entry for each level from 0 up to the
    /// highest one used; a Scrollbar value runs from 0 to 1.
    /// </summary>
    public float[] values;
    public Scrollbar mScrollbar;
	void Start ()
    {
        // Levels 0 to 9 each read the entry at their own index, so level 3 reads values[3]. Any
        // other level leaves the scrollbar at its editor value.
        switch (PlayerPositionManager.currentLevel)
        {
            case (0):
                mScrollbar.value = values[0];
                break;
            case (1):
                mScrollbar.value = values[1];
                break;
            case (2):
                mScrollbar.value = values[2];
                break;
            case (3):
                mScrollbar.value = values[3];
                break;
            case (4):
                mScrollbar.value = values[4];
                break;
            case (5):
                mScrollbar.value = values[5];
                break;
            case (6):
                mScrollbar.value = values[6];
                break;
            case (7):
                mScrollbar.value = values[7];
                break;
            case (8):
                mScrollbar.value = values[8];
                break;
            case (9):
                mScrollbar.value = values[9];
                break;
         }	
	}
	
	// Update is called once per frame
	void Update ()
    {   	
	}
}
