using UnityEngine;

/// <summary>
/// A trigger zone that kills the player on entry.
/// </summary>
public class DeathDecision : MonoBehaviour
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
        if (other.CompareTag("Player"))
        {
            // Needs the static GameManager instance to exist in the scene.
            GameManager.gameManager.Dead();
        }
    }
}
