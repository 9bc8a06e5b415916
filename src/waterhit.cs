/*
 * Swaps the vehicle's tires for a water set while it stays in a water trigger and back on exit,
 * and flashes a water overlay on entry. originalTires and myTires are indexed together by
 * position, in loops over either array's length.
 */
using UnityEngine;

public class waterhit : MonoBehaviour
{

	public bool inWater;
	public GameObject [] originalTires;
	public GameObject [] myTires;
    public GameObject waterImage;

	// Use this for initialization
	void Start ()
	{

        // A vehicle placed with inWater already true keeps its tires as set in the scene until a
        // trigger event.
        if (!inWater) {
			for(int i=0;i<originalTires.Length;i++)
			{
				originalTires [i].SetActive (true);
				myTires [i].SetActive (false);
			}
		}

	}

	// Update is called once per frame
	void Update ()
	{

	}

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("water"))
        {
            waterImage.SetActive(true);
            // Hides the overlay 2 seconds after the latest entry.
            CancelInvoke("waterHide");
            Invoke("waterHide", 2f);
        }
    }
    void waterHide()
    {
        waterImage.SetActive(false);
    }

    void OnTriggerStay(Collider col)
	{

		if (col.CompareTag ( "water")) {
            
            inWater = true;
			for(int i=0;i<originalTires.Length;i++)
			{
				originalTires [i].SetActive (false);
				myTires [i].SetActive (true);
			}
			Debug.Log ("we are in inWater=" + inWater);
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.CompareTag ( "water")) {
        
            inWater = false;
			for(int i=0;i<myTires.Length;i++)
			{
				originalTires [i].SetActive (true);
				myTires [i].SetActive (false);
			}
			Debug.Log ("we are in inWater=" + inWater);
		}
	}

}
