using UnityEngine;

public class vinaylmanage : MonoBehaviour
{

    /// <summary>
    /// Holds an array but reads nothing from it.
    /// </summary>
    public GameObject[] vinayl;
    	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
