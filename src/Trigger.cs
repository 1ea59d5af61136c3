using UnityEngine;

public class Trigger : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField] GameObject ladder;
    [SerializeField] bool isladder1;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // An instance without isladder1 stops the ladder's slide when it reaches the ground.
        if (other.tag == "ground" && !isladder1)
        {
                ladder.GetComponent<MoveLogic>().CanMove = false;
        }
        // An isladder1 instance starts the ladder's rotation when the player enters. MoveLogic
        // stops the turn at rotation.x = 0.
        if (other.tag == "Player" && isladder1)
        {
            ladder.GetComponent<MoveLogic>().CanRotate = true;
            Debug.Log("ROTATE");
        }
    }
}
