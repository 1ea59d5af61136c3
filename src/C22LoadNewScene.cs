using UnityEngine;

public class C22LoadNewScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Only colliders tagged Player advance the level. Each such entry calls LoadNextLevel
        // again.
        if (other.tag == "Player")
        {
            GameManager.gameManager.LoadNextLevel();
        }    
    }
}
