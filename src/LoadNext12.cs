using UnityEngine;

/// <summary>
/// A trigger zone that loads the next level when the player enters.
/// </summary>
public class LoadNext12 : MonoBehaviour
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
        if (other.tag == "Player")
        {
            // Any object tagged Player fires it, and each entry calls it again.
            GameManager.gameManager.LoadNextLevel();
        }
    }
}
