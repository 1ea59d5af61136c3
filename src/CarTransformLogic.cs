using UnityEngine;

public class CarTransformLogic : MonoBehaviour
{
    float m_destroytime = 10f;
    // Start is called before the first frame update
    void Start()
    {
        // Faces -z, the same direction FixedUpdate moves the car.
        transform.forward = -Vector3.forward;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void FixedUpdate()
    {
        // Moves 50 units per second along -z and keeps y at 0. Over its 10-second life a car
        // travels 500 units.
        this.transform.position = new Vector3(this.transform.position.x, 0, this.transform.position.z - 50 * Time.deltaTime);
        m_destroytime -= Time.deltaTime;
        if (m_destroytime < 0)
        {
            Destroy(gameObject);
        }


    }
}
