/*
 * Spins a rigidbody wheel about its local X axis while the up or down arrow is held. It maps the
 * resulting spin rate into a clamped _MotionAmount shader value on an optional renderer.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{

    public float acceleration;
    public Renderer motionVectorRenderer;
    private Rigidbody m_Rigidbody;

    // Use this for initialization
    private void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        // Raised so strong torque is not capped by Unity's lower default limit.
        m_Rigidbody.maxAngularVelocity = 100;
    }

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(-1f * acceleration, 0, 0), ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1f * acceleration, 0, 0), ForceMode.Acceleration);
        }

        // For example, an X angular velocity of -30 rad/s gives 0.3, which the clamp below reduces
        // to 0.25.
        float angularVelocity = -m_Rigidbody.angularVelocity.x / 100f;

        if (motionVectorRenderer)
        {
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(angularVelocity, -0.25f, 0.25f));
        }
    }

    private static class Uniforms
    {
        /// <summary>
        /// The property ID is computed once and reused instead of looking up the string every
        /// frame.
        /// </summary>
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }
}
