using UnityEngine;

public class stairhide : MonoBehaviour
{
    public GameObject stairs;
    void Start ()
    {
        // The stair must be active here, since the tag lookup skips inactive objects.
        stairs = GameObject.FindGameObjectWithTag("stair");
        stairs.SetActive(false);
    }	
	// Update is called once per frame
	void Update ()
    {
    
	}
}
