// Stand-in for the Kaizen ad manager that whoMode looks up; no ad service runs here, so showing
// ads only writes a line.
using UnityEngine;

public class Kaizen : MonoBehaviour
{
    public void ShowAds() => Debug.Log("Kaizen.ShowAds");
}
