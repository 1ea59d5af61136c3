/*
 * When something tagged Bilboard enters this trigger, it gives each barrier one random push, sets
 * the Donut component's trigger so the donut launches, and turns off the Trigger object.
 */
using UnityEngine;

public class Quake : MonoBehaviour
{
    [SerializeField] GameObject[] barriers;
    [SerializeField] GameObject Donut;
    [SerializeField] GameObject Trigger;
    [SerializeField] float force;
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
        if (other.tag == "Bilboard")
        {
            for(int i = 0; i < barriers.Length;i++)
            {
                // The X push is a random value in ±10 scaled by force. The upward part is a random
                // value from 0 to 10 and is not scaled by force.
                barriers[i].GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-10.0f,10.0f) * force, Random.Range(0.0f, 10.0f), 0));
                Debug.Log(i);
            }
            this.Donut.GetComponent<Donut>().trigger = true;
            this.Trigger.SetActive(false);
        }
    }
}
