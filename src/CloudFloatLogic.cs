using UnityEngine;

/// <summary>
/// Moves the cloud in a loop around its starting local position.
/// </summary>
public class CloudFloatLogic : MonoBehaviour
{
    public float speed = 1f;
    public Vector3 offsetXYZ = new Vector3(1f, 1f, 1f);
    private Vector3 originalPos;


    // Start is called before the first frame update
    void Start()
    {
        // A speed of zero or less is reset to 1 so the motion never stalls or runs backward.
        if (speed <= 0)
            speed = 1f;
        originalPos = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // With offset (1,1,1), X and Z trace a unit circle, and Y swings at twice the rate with
        // amplitude 0.5, because sin times cos equals half of sin 2t.
        transform.localPosition = originalPos + new Vector3(offsetXYZ.x * Mathf.Sin(Time.time * speed),
            offsetXYZ.y * Mathf.Cos(Time.time * speed) * Mathf.Sin(Time.time * speed),
            offsetXYZ.z * Mathf.Cos(Time.time * speed));


    }
}
