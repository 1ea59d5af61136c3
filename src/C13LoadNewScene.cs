using UnityEngine;

public class C13LoadNewScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Start runs once, when the object is first active, so the next level is requested at that
        // moment.
        GameManager.gameManager.LoadNextLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
