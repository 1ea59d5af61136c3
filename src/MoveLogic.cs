using UnityEngine;

public class MoveLogic : MonoBehaviour
{
    public bool CanMove;
    public bool CanRotate;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void FixedUpdate()
    {
        if (CanMove)
        {
            // Moves 2 down and 3.4641 back per second: a 30° slope (2 / 3.4641 = tan 30°) at 4
            // units per second along it.
            transform.position = new Vector3(transform.position.x, transform.position.y - 2 * Time.deltaTime, transform.position.z - 3.4641016f * Time.deltaTime);
        }
        if(CanRotate)
        {
            // rotation.x is a quaternion component, not an angle. Turning stops once it reaches 0.
            if(transform.rotation.x<0)
            {
                transform.Rotate(30*Time.deltaTime,0,0);
            }
        }
    }
}
