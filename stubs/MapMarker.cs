// Stand-in for the minimap's marker component that coinDestinationMission removes from a
// collected coin; there is no minimap here, so it holds nothing.
using UnityEngine;

public class MapMarker : MonoBehaviour { }
