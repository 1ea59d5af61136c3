/*
 * Plays the PlayableDirector on m_timeline when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class RotationLogic : MonoBehaviour
{
    [SerializeField]
    GameObject m_timeline;
    
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            m_timeline.GetComponent<UnityEngine.Playables.PlayableDirector>().Play();
        }
    }
}
