using UnityEngine;

/// <summary>
/// Shows a hint while the player is inside the trigger.
/// </summary>
public class TipsLogic : MonoBehaviour
{
    [SerializeField]
    GameObject m_text;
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
            m_text.SetActive(true);
        }

    }
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            m_text.SetActive(false);
        }

    }
}
