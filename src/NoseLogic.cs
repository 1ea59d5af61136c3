/*
 * Flags set from outside drive this object. While CanRotate holds, the rotate points turn and the
 * colliders switch on. While heavy holds, it sinks together with building. When isElastic is set,
 * it launches an entering Player upward. The elephant sound plays once, when rotation first
 * starts.
 */
using UnityEngine;
public class NoseLogic : MonoBehaviour
{
    [SerializeField]
    GameObject[] RotatePoints;
    [SerializeField]
    GameObject[] Colliders;
    [SerializeField]
    GameObject building;
    [SerializeField]
    AudioClip m_ElephantSound;
    AudioSource m_AudioSource;
    public bool isElastic;
    public bool CanRotate;
    public bool heavy;
    bool play;
    [SerializeField]
    float force=4000;
    // Start is called before the first frame update
    void Start()
    {
        m_AudioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // play latches, so the clip sounds only on the first frame CanRotate is seen true.
        if (CanRotate&&!play)
        {
            m_AudioSource.PlayOneShot(m_ElephantSound);
            play = true;
        }
    }
    private void FixedUpdate()
    {
        if (CanRotate)
        {
            for (int i = 0; i < RotatePoints.Length; i++)
            {
                // Each point turns -30 degrees per second about its local Z.
                RotatePoints[i].transform.Rotate(0, 0, -30f * Time.deltaTime);
            }
            for(int i = 0; i < Colliders.Length; i++)
            {
                Colliders[i].SetActive(true);
            }
        }

        // Sinks 1 unit per second, dragging building along, until y is no longer above 8.
        if (heavy && transform.position.y > 8f)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime, transform.position.z);
            building.transform.position = new Vector3(building.transform.position.x, building.transform.position.y - Time.deltaTime, building.transform.position.z);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && isElastic)
        {
            other.GetComponent<Rigidbody>().AddForce( new Vector3(0, force, 0));
        }
    }

}
