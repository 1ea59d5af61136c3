using UnityEngine;

/// <summary>
/// Level exit: a "Player" entering this trigger loads the next level through the static
/// GameManager.
/// </summary>
public class NextSceneLogic : MonoBehaviour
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
        if (other.CompareTag("Player")) {
            // Needs GameManager.gameManager set before any Player arrives.
            GameManager.gameManager.LoadNextLevel();
        }
    }
}
