using UnityEngine;

public class stairhide : MonoBehaviour
{
    public GameObject stairs;
    void Start ()
    {
        // The stair must be active here, since the tag lookup skips inactive objects.
        // Another stairhide may have hidden it already.
        stairs = GameObject.FindGameObjectWithTag("stair");
        if (stairs != null) stairs.SetActive(false);
    }	
	// Update is called once per frame
	void Update ()
    {
    
	}
}
