/*
 * When a Player enters this trigger, it hides the canvas, the old camera and the player object. It
 * then shows the dialogue, the other camera and the director object.
 */
using UnityEngine;

public class End : MonoBehaviour
{
    [SerializeField]
    GameObject m_canvas;
    [SerializeField]
    GameObject m_dialogue;
    [SerializeField]
    GameObject m_director;
    [SerializeField]
    GameObject m_camera;
    [SerializeField]
    GameObject m_cameraold;
    [SerializeField]
    GameObject m_player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Only a collider tagged Player causes the switch; anything else passes through with no
        // effect.
        if(other.tag == "Player")
        {
            
            m_canvas.SetActive(false);
            m_dialogue.SetActive(true);
            m_camera.SetActive(true);
            m_cameraold.SetActive(false);
            m_director.SetActive(true);
            m_player.SetActive(false);
        }
    }
}
