// Stand-in for the Invector third-person controller, written from its callers in src/: the camera
// component that the input follows, and the input component's jump.
using UnityEngine;

public class vThirdPersonCamera : MonoBehaviour
{
}

namespace Invector.CharacterController
{
    public class vThirdPersonInput : MonoBehaviour
    {
        public vThirdPersonCamera tpCamera;
        public float jumpHeight = 4f;

        public void JumpNow()
        {
            GetComponent<Rigidbody>().AddForce(Vector3.up * jumpHeight, ForceMode.VelocityChange);
        }
    }
}
