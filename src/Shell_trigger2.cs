using UnityEngine;

/// <summary>
/// Launch pad that always adds the upward offset, whether or not the shell has rotated.
/// </summary>
public class Shell_trigger2 : MonoBehaviour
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
                    // The force comes from the shell's ElasticForce, so tuning that value changes
                    // both shell triggers.
                    other.GetComponent<Rigidbody>().AddForce((transform.forward+offset) * shell.GetComponent<cardEffectExample1>().ElasticForce);
                
           }
        }
    }

}
