using UnityEngine;

/// <summary>
/// Holds no behaviour; it can only act as a marker on its object.
/// </summary>
public class arrowhandler : MonoBehaviour
{
		    

	// Use this for initialization
	void Start ()
	{
       
    }
	
	// Update is called once per frame
	void Update ()
	{

   
    }
}
