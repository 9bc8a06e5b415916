/*
 * Hides the assigned Helper object three seconds after this component starts.
 */
using UnityEngine;

public class helper : MonoBehaviour
{
    public GameObject Helper;
    void Start ()
    {
        Invoke("activeFalse",3);
    }
	
	void Update ()
    {      	
	}
    void activeFalse()
    {
        Helper.SetActive(false);
    }
}
