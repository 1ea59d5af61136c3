/*
 * Turns this object about a pivot while CanRotate is set, and plays m_Audio once when rotation
 * first starts. A trigger tagged Roof stops the turn, and one tagged Egg starts it.
 */
using UnityEngine;


public class BillboardRotate1 : MonoBehaviour

{


    [SerializeField]
    Transform rotate_position;
    [SerializeField]
    AudioClip m_Audio;
    AudioSource m_audioSource;
    bool play;
    public bool CanRotate;
    public bool isElastic;
    // Start is called before the first frame update
    void Start()
    {
        m_audioSource = GetComponent<AudioSource>();

    }

   

    // Update is called once per frame
    void Update()
    {
        // play latches after the first play, so later toggles of CanRotate stay silent.
        if (!play &&CanRotate)
        {
            m_audioSource.PlayOneShot(m_Audio);
            play = true;
        }
    }
    private void FixedUpdate()
    {
        if (CanRotate)
        {
            // Turns 2 degrees per physics step around world Z through the pivot, so the rate
            // follows the fixed timestep rather than the frame rate.
            transform.RotateAround(rotate_position.position, Vector3.forward, 2f);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Roof")
        {
            CanRotate = false;
        }
        if (other.tag == "Egg")
        {
            CanRotate = true;
            other.GetComponent<Rigidbody>().AddForce(0, 0, -1000);
        }
    }
}
