/*
 * Rotate arms a tilt that FixedUpdate plays out at 30 degrees per second around the world negative
 * z axis through rotetatCenter, counting degrees in angle and clearing is_rotating once the count
 * reaches MaxAngle. Elastic arms the trigger to push an entering "Player" along the object's up
 * axis, Fix makes the Rigidbody kinematic, and Gravity adds one step of downward force. Entering a
 * "Stop" trigger plays the assigned sound.
 */
using UnityEngine;

/// <summary>
/// Card target that tips up to MaxAngle degrees around rotetatCenter, then stops.
/// </summary>
public class cardEffectExample4 : CardEffect
{
    public float m_gravity = 20;

    public float ElasticForce = 500f;
    private float m_EulerAngleVelocity = 30;

    [SerializeField]
    private Transform rotetatCenter;
    [SerializeField]
    private AudioClip m_Sound;
    private AudioSource m_audioSource;
    private float MaxAngle = 60;

    /// <summary>
    /// Only index 0 is true; None is rejected before the lookup.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;
    /// <summary>
    /// angle is never reset, so the tilt happens at most once; a later Rotate card sets is_rotating
    /// and the next step clears it.
    /// </summary>
    float angle = 0;

    // Start is called before the first frame update

    void Start()
    {
        // The AudioSource must be on the same object for the "Stop" sound to play.
        m_audioSource = GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    private void FixedUpdate()
    {
        if (is_rotating) {
            if (angle < MaxAngle)
            {
                // 60 degrees at 30 degrees per second takes 2 s, which is 100 steps of 0.3 degrees
                // with a 0.02 s fixed step.
                transform.RotateAround(rotetatCenter.transform.position, -Vector3.forward, m_EulerAngleVelocity * Time.deltaTime);
                angle += m_EulerAngleVelocity * Time.deltaTime;
            }
            else {
                is_rotating = false;
            }
            
        }
       
    }
    public override bool CanPutCard(Card.cardType cardType)
    {
        if (cardType == Card.cardType.None)
        {
            return false;
        }
        return canEffect[(int)cardType];
    }

    public override bool MousePut(Card.cardType cardType)
    {
        switch (cardType)
        {
            case Card.cardType.Rotate:
                CardEffectRotate(); break;
            case Card.cardType.Gravity:
                CardEffectGravity(); break;
            case Card.cardType.Elastic:
                CardEffectElastic(); break;
            case Card.cardType.Fix:
                CardEffectFix(); break;
            case Card.cardType.Draw:
                CardEffectDraw(); break;
            case Card.cardType.Pass:
                CardEffectPass(); break;
            default:
                break;
        }
        return false;
    }

    //use regular function to realize the effect
    //旋转
    private void CardEffectRotate()
    {
        is_rotating = true;
    }
    //重力
    private void CardEffectGravity()
    {
        GetComponent<Rigidbody>().AddForce(new Vector3(0f, -m_gravity, 0));
    }
    //弹力
    private void CardEffectElastic()
    {
        can_elastic = true;
    }
    //固定”
    private void CardEffectFix()
    {
        is_rotating = false;
        this.GetComponent<Rigidbody>().isKinematic = true;
    }
    //复制
    private void CardEffectDraw()
    {
       

    }
    //穿越
    private void CardEffectPass()
    {


    }
    private void OnTriggerEnter(Collider other)
    {
        if (can_elastic && other.tag=="Player") { 
            // A single call in Force mode acts for one step, pushing 500 along local up, which
            // follows the tilt.
            other.GetComponent<Rigidbody>().AddForce(transform.up * ElasticForce);
        }
        if (other.CompareTag("Stop"))
        {
            // Only the sound here; reaching "Stop" does not end the rotation, which stops only at
            // MaxAngle.
            m_audioSource.PlayOneShot(m_Sound);
        }

    }

}
