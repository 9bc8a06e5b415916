/*
 * Counts down the current level's time limit and shows it as a clock. Awake loads the limit from
 * times by PlayerPositionManager.currentLevel, Update subtracts frame time while the shared static
 * isTimerStoped is false, and in mode 1 reaching zero calls GameManager.levelFailed once and stops
 * the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour
{

    public Text timerText;
    public float[] times;
    private float startTime;
    /// <summary>
    /// Static and public, so it can be set without a reference to this component; Start clears it
    /// for each new scene.
    /// </summary>
    public static bool isTimerStoped = false;

    public GameManager mGameManager;
    void Awake()
    {
        timeSetter(PlayerPositionManager.currentLevel);

    }
    // Use this for initialization
    void Start()
    {
        isTimerStoped = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isTimerStoped)
        {
            startTime -= Time.deltaTime;
            // Example: 95.4 s rounds to 95, which gives minutes 1 and seconds 35, shown as
            // "00:01:35"; 59.6 s shows "00:01:00".
            float minutes = Mathf.Floor(Mathf.Round(startTime) / 60);
            float seconds = Mathf.Round(startTime) % 60;
            // Level 10 gets no clock text.
            if (PlayerPositionManager.currentLevel != 10)
            {
                timerText.text = ("00:") + string.Format("{0:00}:{1:00}", minutes, seconds);

            }

            if (startTime <= 0 && PlayerPrefs.GetInt("mode") == 1)
            {
                mGameManager.levelFailed();
                Debug.Log("Inside Timer Class");
                // Stopping here keeps levelFailed from being called again on later frames.
                isTimerStoped = true;
            }
        }
    }



    private void timeSetter(int number)
    {

        // Same as startTime = times[number] for levels 0 to 9, so times needs an entry for each of
        // those levels; any other level leaves startTime at 0.
        switch (number)
        {
            case 0:
                startTime = times[0];
                break;
            case 1:
                startTime = times[1];
                break;
            case 2:
                startTime = times[2];
                break;
            case 3:
                startTime = times[3];
                break;
            case 4:
                startTime = times[4];
                break;
            case 5:
                startTime = times[5];
                break;
            case 6:
                startTime = times[6];
                break;
            case 7:
                startTime = times[7];
                break;
            case 8:
                startTime = times[8];
                break;
            case 9:
                startTime = times[9];
                break;
            default:
                break;
        }

    }
}
