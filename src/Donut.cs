/*
 * Holds the Rigidbody kinematic until something sets trigger. This happens in Quake's
 * OnTriggerEnter. On the next physics step the body becomes dynamic and gets one push of (0, 0.5,
 * 1.2) × force, which with the default 20000 is (0, 10000, 24000). Clearing trigger keeps the push
 * to one per request.
 */
using UnityEngine;

public class Donut : MonoBehaviour
{
    // Start is called before the first frame update

    public float force = 20000f;
    public bool trigger;
    Transform m_transform;
    void Start()
    {
        m_transform = transform;
        GetComponent<Rigidbody>().isKinematic = true;
    }


    void FixedUpdate()
    {
        if (trigger)
        {
            GetComponent<Rigidbody>().isKinematic = false;
            GetComponent<Rigidbody>().AddForce(new Vector3(0, 0.5f * force, 1.2f * force));
            trigger = false;
        }
    }



}
