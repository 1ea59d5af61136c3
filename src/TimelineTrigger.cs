/*
 * Plays the PlayableDirector on the TimeLine object each time a Player enters this trigger. The
 * director is looked up once in Start and reused after that.
 */
using UnityEngine;
using UnityEngine.Playables;
public class TimelineTrigger : MonoBehaviour
{
    [SerializeField] private GameObject TimeLine;
    private PlayableDirector playableDirector;
    // Start is called before the first frame update
    void Start()
    {
        playableDirector = TimeLine.GetComponent<PlayableDirector>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            playableDirector.Play();
        }
    }
}
