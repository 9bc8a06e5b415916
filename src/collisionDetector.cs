/*
 * On entering a hill-tagged trigger, shows the explosion object and calls GameManager.levelFailed
 * one second later.
 */
using UnityEngine;

public class collisionDetector : MonoBehaviour
{
    GameManager mGameManager;
    public GameObject explosion;

    void Start()
    {
        mGameManager = GameObject.FindObjectOfType<GameManager>();
        explosion.SetActive(false);
    }

    void Update()
    {
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("hill"))
        {
            explosion.SetActive(true);
            // Invoke finds the method by its name string, so renaming levFailed breaks this call.
            Invoke("levFailed",1);
        }
    }
    void levFailed()
    {
        mGameManager.levelFailed();
    }
}
