/*
 * Lowers this object while heavy holds. Once isElastic is set, it plays m_shifa once and throws
 * any entering Egg up and along Z through its Rigidbody.
 */
using UnityEngine;

public class RoofLogic : MonoBehaviour
{
    [SerializeField]
    float force = 400f;
    public bool heavy;
    public bool isElastic;
    [SerializeField]
    AudioClip m_Tanhuang;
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
        if (!play && isElastic)
        {
            m_Audiosource.PlayOneShot(m_shifa);
            play = true;
        }
    }
    private void FixedUpdate()
    {
        
        // Descends 5 units per second and stops once y is 97 or below.
        if (heavy && transform.position.y > 97f)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - 5f * Time.deltaTime, transform.position.z);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Egg" && isElastic)
        {
            m_Audiosource.PlayOneShot(m_Tanhuang);
            // With force 400 the push is (0, 600, 800).
            other.GetComponent<Rigidbody>().AddForce(0, 1.5f * force, 2f * force);
        }
    }

}
