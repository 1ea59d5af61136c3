using UnityEngine;

/// <summary>
/// Switches the active camera and points the player's input at the new one.
/// </summary>
public class C13TurnCameraLogic : MonoBehaviour
{
    [SerializeField]
    public GameObject previousCamera;
    [SerializeField]
    public GameObject newCamera;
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
        // Any collider fires this, not only the player.
        previousCamera.SetActive(false);
        newCamera.SetActive(true);
        // The entering object must have vThirdPersonInput, and the new camera must have
        // vThirdPersonCamera.
        other.gameObject.GetComponent<Invector.CharacterController.vThirdPersonInput>().tpCamera = newCamera.GetComponent<vThirdPersonCamera>();
    }
}
