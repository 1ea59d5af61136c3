using UnityEngine;

/// <summary>
/// Stops the elephant's nose rotation when the nose reaches one of two objects named in the scene.
/// </summary>
public class NoseTrigger : MonoBehaviour
{
    [SerializeField]
    GameObject elephant;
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
        // Matching is by exact object name, so renaming either scene object turns off that stop.
        if(other.name == ("SM_Bld_OfficeSquare_Roof_09"))
        {
            elephant.GetComponent<NoseLogic>().CanRotate = false;
        }
        if (other.name == ("GameObject (3)"))
        {
            elephant.GetComponent<NoseLogic>().CanRotate = false;
            Debug.Log("Stop");
        }
    }
}
