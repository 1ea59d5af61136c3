/*
 * When a Player enters this trigger, it turns the pole's rotation back on and sets its direction.
 * The right field chooses moved_right, otherwise moved_left is chosen, and the other flag is
 * always cleared so Rotate tilts one way only.
 */
using UnityEngine;

public class RotateBack : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField] GameObject pole;
    [SerializeField] bool right;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            pole.GetComponent<Rotate>().canRotate = true;
            if(right)
            {
                pole.GetComponent<Rotate>().moved_right = true;
                pole.GetComponent<Rotate>().moved_left = false;
            }
            else
            {
                pole.GetComponent<Rotate>().moved_left = true;
                pole.GetComponent<Rotate>().moved_right = false;
            }
        }
    }
}
