/*
 * Swings this object around a pivot once something tagged Egg enters its trigger, and stops it
 * when it meets something tagged Roof. OnTriggerEnter sets CanRotate, FixedUpdate turns the object
 * while it is set, and Update plays the audio clip the first time it finds it set.
 */
using UnityEngine;

public class BillboardRotate : MonoBehaviour
{
    // Start is called before the first frame update
    public bool CanRotate;
    [SerializeField] Transform rotate_position;
    [SerializeField] AudioClip m_Audio;
    AudioSource m_audioSource;
    bool play;
    public bool isElastic;

    void Start()
    {
        m_audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // The play flag is never cleared, so the clip plays only once even if rotation stops and
        // starts again.
        if(!play&&CanRotate)
        {
            m_audioSource.PlayOneShot(m_Audio);
            play = true;
        }
    }

    void FixedUpdate()
    {
        if (CanRotate)
        {
            // Turns 2 degrees per physics step around the world X axis through rotate_position, so
            // the speed follows the fixed timestep, not the frame rate.
            transform.RotateAround(rotate_position.position, Vector3.right, 2);
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Roof")
        {
            CanRotate = false;
        }
        if(other.tag=="Egg")
        {
            CanRotate = true;
            other.GetComponent<Rigidbody>().AddForce(0, 0, -1000);
        }
      
    }
}
