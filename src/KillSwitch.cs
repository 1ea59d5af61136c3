using UnityEngine;

public class KillSwitch : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing 1 sets isDead. Nothing here clears it again.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            anim.SetBool("isDead", true);
        }
    }
}
