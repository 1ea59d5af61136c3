using UnityEngine;

/// <summary>
/// Kills the player when the car's trigger is entered.
/// </summary>
public class CarHitLogic : MonoBehaviour
{
    [SerializeField]
    GameObject m_object;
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
            GameManager.gameManager.Dead();
        }
    }
}
