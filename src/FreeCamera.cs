/*
 * Moves a CharacterController in its X/Y plane from the Horizontal and Vertical input axes at
 * speed units per second.
 */
using UnityEngine;

public class FreeCamera : MonoBehaviour
{
    [SerializeField]
    private float speed = 5;
    private float m_horizontalInput;
    private float m_verticalInput; 
    private Vector3 m_movementInput;
    CharacterController characterController;
    // Start is called before the first frame update
    void Start()
    {
        characterController = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        m_horizontalInput = Input.GetAxis("Horizontal");
        m_verticalInput = Input.GetAxis("Vertical");
        // Horizontal input is negated and vertical input drives Y, with no depth movement.
        m_movementInput = new Vector3(-m_horizontalInput, m_verticalInput, 0f);
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
        characterController.Move(m_movementInput * speed * Time.deltaTime);
    }
}
