/*
 * Casts a ray of length detectDis along RayDetectPos's forward axis, tested against only this
 * object's own collider.
 */
using UnityEngine;

public class AlwaysJump : MonoBehaviour
{
    public float detectDis = 1.0f;
    [SerializeField]
    Transform RayDetectPos;

    void autoJump()
    {
        Ray ray1 = new Ray(RayDetectPos.transform.position, RayDetectPos.transform.forward);
        GetComponent<Collider>().Raycast(ray1, out RaycastHit hitInfo1, detectDis);
    }
}
