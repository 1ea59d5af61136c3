/*
 * Moves the object up and down between the heights of two marker transforms by rewriting its
 * Rigidbody velocity every physics step. It turns around whenever it passes a bound and starts out
 * heading down.
 */
using UnityEngine;

public class FlowerMovement : MonoBehaviour
{
    [SerializeField]
    Transform highest;
    [SerializeField]
    Transform lowest;

    bool is_lift=false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void FixedUpdate()
    {
       
            if (is_lift == true)
            {
                if (transform.position.y < highest.transform.position.y)
                {
                    // The whole velocity is replaced, so any horizontal motion is zeroed too; this
                    // one moves at 2 units per second upward.
                    GetComponent<Rigidbody>().velocity = Vector3.up * 2;
                }
                else
                {
                    is_lift = false;
                }
            }
            else
            {
                
                if (transform.position.y > lowest.transform.position.y) {
                GetComponent<Rigidbody>().velocity = -Vector3.up * 2;
            }
                else {
                is_lift = true;
            }
            }
        
    }
}
