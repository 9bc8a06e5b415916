/*
 * A hold-to-arrive zone: while the player stays inside, a fill image grows, and when it is full
 * the zone is removed and the finish line appears; leaving resets the fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class nextDestination : MonoBehaviour
{

    public Image fillimg;
    private double fillInc;
    public GameObject parentFill;
    public GameObject FinishLine;
    public GameObject thisBox;
	// Use this for initialization
	void Start ()
    {
        fillimg.fillAmount = 0;
        fillInc = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerStay(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            fillInc = fillInc + 0.1;
            fillimg.fillAmount += 0.01f;
            // fillAmount is clamped to 1, so after about 100 physics steps inside, this check
            // passes exactly.
            if(fillimg.fillAmount == 1)
            {
                parentFill.SetActive(false);
                Destroy(thisBox);
                FinishLine.SetActive(true);
            }
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            fillimg.fillAmount = 0;
        }
    }
}
