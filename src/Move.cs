/*
 * Moves this object along world X at speed units per second while both begin and CanMove are set.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    [SerializeField]
    float speed = 10f;
    public bool begin;
    public bool CanMove=true;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    private void FixedUpdate()
    {
        if (CanMove && begin)
        {
            // A speed of 10 at a 0.02 s step moves 0.2 units.
            transform.position = new Vector3(transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);
        }
        
    }
}
