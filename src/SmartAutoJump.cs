/*
 * Tests a ray from RayDetectPos against this object's own collider. Only when it hits within
 * detectDis does it test a second ray from RayLimitPos against the same collider.
 */
using UnityEngine;

public class SmartAutoJump : MonoBehaviour
{
    public float detectDis = 1.0f;
    [SerializeField]
    Transform RayDetectPos;
    [SerializeField]
    Transform RayLimitPos;

    void autoJump()
    {
        Ray ray1 = new Ray(RayDetectPos.transform.position, RayDetectPos.transform.forward);
        Ray ray2 = new Ray(RayLimitPos.transform.position, RayLimitPos.transform.forward);
        if (GetComponent<Collider>().Raycast(ray1, out RaycastHit hitInfo1, detectDis) )
        {
            GetComponent<Collider>().Raycast(ray2, out RaycastHit hitInfo2, detectDis);
        }
    }
}
