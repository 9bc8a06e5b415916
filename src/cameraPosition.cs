/*
 * Each frame, places this object 24 units along world z from the assigned plane.
 */
using UnityEngine;

public class cameraPosition : MonoBehaviour
{
    public GameObject plane;
	void Start ()
    {
      
    }	
	void Update ()
    {
        transform.position = plane.transform.position+new Vector3(0,0,24);
    }
}
