/*
 * Keeps only the entry in planes whose index matches the saved selectedVehicle preference,
 * activating it as plane and destroying every other entry.
 */
using UnityEngine;

public class landingPlane : MonoBehaviour
{

    public GameObject[] planes;
    public GameObject plane;
    void Start()
    {
        for ( int i =0; i<planes.Length; i++)
        {
            // If the key was never saved, GetInt returns 0, so the first entry is kept.
            if (i==PlayerPrefs.GetInt("selectedVehicle"))
            {
                plane=planes[i];
                plane.SetActive(true);
            }
            else
            {
                Destroy(planes[i]);
            }
        }
    }

    void Update()
    {
      
    }
}
