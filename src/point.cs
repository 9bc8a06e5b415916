using UnityEngine;

public class point : MonoBehaviour
{
    public GameObject nextPoint;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        // Only the player collects a ring.
        if (col.CompareTag("Player"))
        {
            RingCollectionOfLevels.count++;
            // Shows the next ring in the chain and removes this one.
            nextPoint.SetActive(true);
            Destroy(gameObject);
        }
    }
}
