/*
 * Moves, spins and bounces this object according to flags set from outside. heavy makes it descend
 * and back away along Z, rotate spins it in bursts, and isElastic launches an entering Player. One
 * sound plays for the first flag seen.
 */
using UnityEngine;

public class SeagulLogic : MonoBehaviour
{
    [SerializeField]
    float force = 40000;
    public bool heavy;
    public bool isElastic;
    public bool rotate;
    int count;
    float cooldown;
    [SerializeField]
    AudioClip m_TanhuangSound;
    [SerializeField]
    AudioClip m_FlyingSound;
    [SerializeField]
    AudioClip m_shifa;
    AudioSource m_Audiosource;
    bool play;
    // Start is called before the first frame update
    void Start()
    {
        m_Audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Both checks share play, so only the first of heavy or isElastic to be seen plays its
        // clip.
        if (heavy&&!play)
        {
            
            m_Audiosource.PlayOneShot(m_FlyingSound);
            play = true;
        }
        if(isElastic && !play)
        {
            play = true;
            m_Audiosource.PlayOneShot(m_shifa);
        }
    }
    private void FixedUpdate()
    {
        if (heavy)
            transform.position = new Vector3(transform.position.x, transform.position.y - 15f * Time.deltaTime, transform.position.z - 10 * Time.deltaTime);

        cooldown -= Time.deltaTime;
        // Turns 30 degrees per step; after 360 steps it rests 5 seconds before the next burst.
        if (rotate && cooldown <= 0)
        {
            count++;
            transform.Rotate(0, 0, 30);
            if (count == 360)
            {
                cooldown = 5f;
                count = 0;
            }
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && isElastic)
        {
            other.GetComponent<Rigidbody>().AddForce(0, 1.5f * force, -3 * force);
            m_Audiosource.PlayOneShot(m_TanhuangSound);
        }
    }

}
