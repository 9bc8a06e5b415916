/*
 * Plays one clip from sounds at start and steps to the next on each changeMus call, wrapping to
 * the first; with three clips the order is 0, 1, 2, 0.
 */
using UnityEngine;

public class changeMusic : MonoBehaviour
{

    public AudioClip[] sounds;
    public AudioClip song;
    public AudioSource currentmus;
    int i;
    // Use this for initialization
    void Start ()
    {

        // i is 0 here, so sounds must not be empty.
        song = sounds[i];
        currentmus.clip = song;
        currentmus.Play();

	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void changeMus()
    {
        if (i == sounds.Length - 1)
        {
            i = 0;
            currentmus.clip = sounds[i];
            currentmus.Play();
            
        }
        else
        {
            i = i + 1;
            song = sounds[i];
            currentmus.clip = sounds[i];
            currentmus.Play();
         
        }
        
    }


}
