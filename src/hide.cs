using UnityEngine;

public class hide : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        // Removes this object after 5 seconds.
        Invoke("Hide", 5f);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void Hide()
    {
        Destroy(gameObject);
    }
}
