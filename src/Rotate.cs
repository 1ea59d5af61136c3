/*
 * Tilts this pole about rotation_position by 1 degree per physics step. mass_object and the three
 * trigger_back transforms turn with it so they stay in place on the pole. Other scripts steer it
 * through its public fields: RotateBack sets canRotate and the direction flags, Box and ground
 * contact clear canRotate, card effects raise mass or set isElastic, and CanMove gates all of the
 * motion.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField] Transform rotation_position;
    [SerializeField] Transform pole;
    [SerializeField] GameObject mass_object;
    [SerializeField] Transform trigger_back;
    [SerializeField] Transform trigger_back2;
    [SerializeField] Transform trigger_back3;
    /// <summary>
    /// Compared with 20 in FixedUpdate. The gravity card effects set it to 30, which is above that
    /// threshold.
    /// </summary>
    [SerializeField] public float mass;
    [SerializeField] GameObject player;
    [SerializeField] float pole_weight = 10f;
    [SerializeField] float force = 4000f;
    public bool canRotate = true;
    public bool moved_left = true;
    public bool moved_right = false;
    [SerializeField] bool isDifficult;
    public bool isElastic = false;
    public bool CanMove = true;
    public bool Finish;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    void FixedUpdate()
    {
        if (CanMove)
        {
            // A left tilt needs mass above 20, canRotate and moved_left all to hold. RotateBack
            // always sets moved_left and moved_right opposite to each other, so after it runs only
            // one branch can apply.
            if (mass > 20 && canRotate && moved_left)
            {
                transform.RotateAround(rotation_position.position, Vector3.left, 1);
                mass_object.transform.RotateAround(rotation_position.position, Vector3.left, 1);
                trigger_back.transform.RotateAround(rotation_position.position, Vector3.left, 1);
                trigger_back2.transform.RotateAround(rotation_position.position, Vector3.left, 1);
                trigger_back3.transform.RotateAround(rotation_position.position, Vector3.left, 1);

            }
            // A right tilt ignores mass and runs only when isDifficult is set. Vector3.right is
            // the opposite axis to Vector3.left, so this branch turns back the way the other one
            // came.
            if (moved_right && canRotate && isDifficult)
            {
                transform.RotateAround(rotation_position.position, Vector3.right, 1);
                mass_object.transform.RotateAround(rotation_position.position, Vector3.right, 1);
                trigger_back.transform.RotateAround(rotation_position.position, Vector3.right, 1);
                trigger_back2.transform.RotateAround(rotation_position.position, Vector3.right, 1);
                trigger_back3.transform.RotateAround(rotation_position.position, Vector3.right, 1);
            }

        }

    }

    /// <summary>
    /// Touching ground stops rotation until a RotateBack trigger turns it on again. When isElastic
    /// is set, each Player contact adds one upward push of force, 4000 by default.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ground")
        {
            canRotate = false;
            Debug.Log("OnTriggerEnter");
        }
        if (other.tag == "Player" && isElastic)
        {
            other.GetComponent<Rigidbody>().AddForce(new Vector3(0, force, 0));
            Debug.Log("elastic");
        }
    }

}
