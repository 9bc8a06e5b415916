using UnityEngine;

public class vehiclesRotate : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Turns at -10 degrees per second around the up axis.
        transform.Rotate(Vector3.up, -10 * Time.deltaTime);
    }
}
