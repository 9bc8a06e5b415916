/*
 * Two-page scroll view: Update shows next on the first half of the scrollbar and back on the
 * second, and the buttons jump the bar to 0.99 or 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class nextview : MonoBehaviour
{

    public Scrollbar mScrollbar;
    public GameObject nextbtn;
    public GameObject backbtn;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (mScrollbar.value < 0.5f)
        {
             nextbtn.SetActive(true);
            backbtn.SetActive(false);
        }
        else
        {
            nextbtn.SetActive(false);
            backbtn.SetActive(true);
        }
	}

    public void next()
    {
        mScrollbar.value = 0.99f;

    }
    public void back()
    {
        mScrollbar.value = 0f;
    }
}
