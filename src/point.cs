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
        // Counts any collider that enters, not just the player.
        RingCollectionOfLevels.count++;
        if (col.CompareTag("Player"))
        {
            // Shows the next ring in the chain and removes this one.
            nextPoint.SetActive(true);
            Destroy(gameObject);
        }
    }
}
