/*
 * Each frame casts two forward rays of length detectDis. It triggers a jump on the
 * vThirdPersonInput component only when the RayDetectPos ray hits something and the RayLimitPos
 * ray hits nothing.
 */
using UnityEngine;

public class JumpLogic : MonoBehaviour
{
    public float detectDis = 0.5f;
    [SerializeField]
    Transform RayDetectPos;
    [SerializeField]
    Transform RayLimitPos;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Ray ray1 = new Ray(RayDetectPos.transform.position, RayDetectPos.transform.forward);
        Ray ray2 = new Ray(RayLimitPos.transform.position, RayLimitPos.transform.forward);
        if (Physics.Raycast(ray1, out RaycastHit hitInfo1, detectDis))
        {
            if (!Physics.Raycast(ray2, out RaycastHit hitInfo2, detectDis))
            {
                GetComponent<Invector.CharacterController.vThirdPersonInput>().JumpNow();
            }
        }
    }
}
