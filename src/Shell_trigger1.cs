/*
 * Launches a "Player" that enters this trigger, but only once the referenced shell's
 * cardEffectExample1 has been given an Elastic card. It uses that component's ElasticForce and
 * picks the direction by whether the shell has been rotated.
 */
using UnityEngine;

public class Shell_trigger1 : MonoBehaviour
{
    [SerializeField]
    GameObject shell;

    public Vector3 offset = new Vector3(0, 1, 0);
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
        if(other.gameObject.tag == "Player")
        {
            if(shell.GetComponent<cardEffectExample1>().can_elastic == true)
            {
                if(shell.GetComponent<cardEffectExample1>().is_rotated)
                {
                    other.GetComponent<Rigidbody>().AddForce(transform.forward * shell.GetComponent<cardEffectExample1>().ElasticForce);
                }
                else
                {
                    // The unrotated case adds lift: forward (0,0,1) with ElasticForce 200 gives a
                    // push of (0,200,200).
                    other.GetComponent<Rigidbody>().AddForce((transform.forward+offset) * shell.GetComponent<cardEffectExample1>().ElasticForce);
                }
                
            }
        }
    }

}
