/*
 * Drops a copy of Egg at this object's position every 3 seconds.
 */
using UnityEngine;

public class CloudLogic : MonoBehaviour
{
    [SerializeField]
    GameObject Egg;
    /// <summary>
    /// Starts at 0, so the first egg appears on the first physics step.
    /// </summary>
    float cooldown;
    // Start is called before the first frame update
    void Start()
    {
       
    }

   
    private void FixedUpdate()
    {
        cooldown -= Time.deltaTime;
        if (cooldown <= 0)
        {
            cooldown = 3f;
            GameObject clone = Instantiate(Egg);
            clone.transform.position = transform.position;
        }
    }
    

}
