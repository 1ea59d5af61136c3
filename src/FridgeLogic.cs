using UnityEngine;

/// <summary>
/// Plays a sound when a "Stop"-tagged collider enters; it needs an AudioSource on the same object.
/// </summary>
public class FridgeLogic : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private AudioClip m_Sound;
    private AudioSource m_audioSource;
    void Start()
    {
        m_audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Stop"))
        {
            // Plays each time a "Stop" collider enters, so repeated contacts repeat the sound.
            m_audioSource.PlayOneShot(m_Sound);
        }
    }

}
