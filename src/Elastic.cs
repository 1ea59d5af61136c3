/*
 * Once canElastic is set, Update plays m_shifa one time. From then on, each Player that enters the
 * trigger hears the jump sound and gets pushed straight up once by force, 40000 by default.
 */
using UnityEngine;

public class Elastic : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField] float force = 40000f;
    public bool canElastic;
    [SerializeField] AudioClip m_jumpsound;
    [SerializeField] AudioClip m_shifa;
    AudioSource m_Audiosource;
    bool play;
    void Start()
    {
        m_Audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(!play&&canElastic)
        {
            play = true;
            m_Audiosource.PlayOneShot(m_shifa);

        }
    }
    /// <summary>
    /// Nothing happens while canElastic is false, even if a Player enters.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"&& canElastic)
        {
            m_Audiosource.PlayOneShot(m_jumpsound);
            other.GetComponent<Rigidbody>().AddForce(new Vector3(0f, force, 0f));
        }
    }
}
