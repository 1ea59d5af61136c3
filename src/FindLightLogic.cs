using UnityEngine;

/// <summary>
/// Shows m_object while a "Player" is inside the trigger and hides it when the player leaves.
/// </summary>
public class FindLightLogic : MonoBehaviour
{
    [SerializeField]
    private GameObject m_object;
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
            m_object.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // Only the Player's exit hides it, so other colliders leaving have no effect.
            m_object.SetActive(false);
        }
    }
}
