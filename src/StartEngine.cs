using UnityEngine;

/// <summary>
/// Starts the car when the player enters.
/// </summary>
public class StartEngine : MonoBehaviour
{
    [SerializeField]
    GameObject Car;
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
        if(other.tag =="Player")
        {
            // The car must have a Move component; begin is never cleared here.
            Car.GetComponent<Move>().begin = true;
        }
    }
}
