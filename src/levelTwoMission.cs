/*
 * Holds the player aircraft kinematic until the girl count on the target-tagged object reaches the
 * quota for the current level: 1, 3, 5 or 6 for levels 1 to 4. It then releases the aircraft to
 * physics, hides the passenger camera and stairs, and shows the helper for three seconds. Objects
 * are found by tag in Start, which only finds active objects.
 */
using UnityEngine;

public class levelTwoMission : MonoBehaviour
{
    public GameObject stairs;
    public GameObject aeroplane;
    public GameObject helper;

    Rigidbody plane;
    public GameObject target;
    public GameObject passangerCamera;
    public girlsCount mGirlsCount;
   
    /// <summary>
    /// Starts true and is cleared after the first release, so ready() and its Invoke run at most
    /// once rather than every frame while the count stays at the quota.
    /// </summary>
    bool Ready;
	void Start ()
    {
        Ready = true;
        target = GameObject.FindGameObjectWithTag("target");
        mGirlsCount = target.GetComponent<girlsCount>();
        helper.SetActive(false);
        passangerCamera = GameObject.FindGameObjectWithTag("passangerCamera");
        aeroplane = GameObject.FindGameObjectWithTag("Player");
        stairs = GameObject.FindGameObjectWithTag("stair");
        plane = aeroplane.GetComponent<Rigidbody>();
        plane.isKinematic = true;
	}	
	void Update ()
    {
       if(PlayerPositionManager.currentLevel ==1 && mGirlsCount.countgirl == 1 && Ready)
        {
            ready();
            Ready = false;
        }
        if (PlayerPositionManager.currentLevel == 2 && mGirlsCount.countgirl == 3 && Ready)
        {
            ready();
            Ready = false;
        }
        if (PlayerPositionManager.currentLevel == 3 && mGirlsCount.countgirl == 5 && Ready)
        {
            ready();
            Ready = false;
        }
        if (PlayerPositionManager.currentLevel == 4 && mGirlsCount.countgirl == 6 && Ready)
        {
            ready();
            Ready = false;
        }
    }
    void ready()
    {
        passangerCamera.SetActive(false);
        plane.isKinematic = false;
        helper.SetActive(true);
        stairs.SetActive(false);
        Invoke("destroyHelp", 3);
    }
    void destroyHelp()
    {
        helper.SetActive(false);
    }
}
