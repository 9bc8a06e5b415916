using UnityEngine;

public class starRotate : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Spins at 90 degrees per second around the Y axis.
        transform.Rotate(new Vector3(0, 90, 0) * Time.deltaTime);
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            gameObject.SetActive(false);
        }
    }
}
