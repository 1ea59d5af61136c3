using UnityEngine;

/// <summary>
/// One-use trigger: it removes the first "flower" that enters, plays a sound through the manager's
/// AudioManager, then disables itself.
/// </summary>
public class deleteLogic : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    private AudioClip m_Sound;
    [SerializeField]
    GameObject m_manager;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "flower")
        {
            // The sound is played by m_manager, not this object, so it is not cut off when this
            // object is deactivated.
            Destroy(other.gameObject);
            m_manager.GetComponent<AudioManager>().PlayAudio(m_Sound);
            this.gameObject.SetActive(false);
        }
    }
}
