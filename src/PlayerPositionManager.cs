using UnityEngine;

/// <summary>
/// Holds the level being played: 0 to 9 are the career levels, 10 is free mode.
/// </summary>
public class PlayerPositionManager : MonoBehaviour
{
	public static int currentLevel;
}
