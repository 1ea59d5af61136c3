/*
 * When this box's trigger touches something tagged ground, it plays a sound, stops the pole's
 * Rotate from turning, turns trig1 on and trig2 off. If the pole's Rotate already has Finish set,
 * its CanMove is also cleared, which stops all of Rotate's FixedUpdate motion.
 */
using UnityEngine;

public class Box : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField]
    GameObject pole;
    [SerializeField]
    GameObject trig1;
    [SerializeField]
    GameObject trig2;
    [SerializeField]
    AudioClip boxsound;
    AudioSource m_audiosource;
    void Start()
    {
        m_audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ground")
        {
            m_audiosource.PlayOneShot(boxsound);
            pole.GetComponent<Rotate>().canRotate = false;
            if(pole.GetComponent<Rotate>().Finish)
            {
                pole.GetComponent<Rotate>().CanMove = false;
            }
            trig1.SetActive(true);
            trig2.SetActive(false);
        }
    }
}
