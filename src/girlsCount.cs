/*
 * Counts the girl-tagged colliders that enter this trigger and deactivates each one, so it is not
 * counted again while it stays inactive.
 */
using UnityEngine;

public class girlsCount : MonoBehaviour
{
    public static int howManyGirls;
    public int countgirl;

    void Start()
    {
        countgirl = 0;
    }

    void Update()
    {
      
    }
    void OnTriggerEnter(Collider col)
    {
            if (col.CompareTag("girl"))
            {
                countgirl = countgirl+1;
                col.gameObject.SetActive(false);
            }
    }
}
