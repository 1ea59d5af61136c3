using UnityEngine;

/// <summary>
/// Plays one-shot clips through a shared AudioSource.
/// </summary>
public class AudioManager : MonoBehaviour
{
    AudioSource m_audioSource;
    // Start is called before the first frame update
    void Start()
    {
        m_audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PlayAudio(AudioClip m_Sound)
    {
        // Clips overlap rather than cut each other off; the source is only found in Start.
        m_audioSource.PlayOneShot(m_Sound);
    }
}
