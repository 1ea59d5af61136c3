using UnityEngine;

/// <summary>
/// A billboard that spins around Y while both flags are set.
/// </summary>
public class BillboardLogic : MonoBehaviour
{
    public bool CanMove =true;
    public bool CanRotate;
    public bool heavy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void FixedUpdate()
    {
        if (CanMove && CanRotate)
        {
            // Turns 30 degrees per physics step; the Fix card stops it by clearing CanMove.
            transform.Rotate(0,30f , 0f);
        }

    }

}
