/*
 * Card target that turns one full revolution about its own forward axis after a Rotate card,
 * freezes as kinematic after a Fix card, and after an Elastic card pushes any entering "Player"
 * along its up axis. Card calls only set state; FixedUpdate carries out the rotation, gravity and
 * fixing on each physics step. Entering a "Stop" trigger plays its sound.
 */
using UnityEngine;

public class L2PicCardEffect : CardEffect
{
    public float rotate_speed = 60f;
    public float m_gravity = 20;

    public float ElasticForce = 500f;
    float MaxAngle = 360;
    [SerializeField]
    private AudioClip m_Sound;
    private AudioSource m_audioSource;
    /// <summary>
    /// Only index 0 is true, so CanPutCard accepts only the card type whose integer value is 0,
    /// unless that type is None.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;

    public bool is_gravity;
    public bool is_Fixed;
    float angle = 0;

    // Start is called before the first frame update
    void Start()
    {
        m_audioSource = GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {
        if (is_rotating)
        {
            // The check runs before each step, so the total can pass MaxAngle by up to one step.
            // That is 1.2 degrees at 60 degrees per second and a 0.02 s fixed step.
            if (angle < MaxAngle)
            {
                transform.RotateAround(transform.position, transform.forward, rotate_speed * Time.deltaTime);
                angle += rotate_speed * Time.deltaTime;
            }
            else
            {
                is_rotating = false;
            }
        }
        // Nothing in this class sets is_gravity or is_Fixed. They are public fields that can be
        // set from the inspector, and once set, gravity or kinematic mode is reapplied every step.
        if (is_gravity)
        {
            CardEffectGravity();
        }
        if (is_Fixed)
        {
            CardEffectFix();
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
        GetComponent<Rigidbody>().useGravity = true;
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
        if (can_elastic && other.tag == "Player")
        {
            other.GetComponent<Rigidbody>().AddForce(transform.up * ElasticForce);
        }
        if (other.CompareTag("Stop"))
        {
            m_audioSource.PlayOneShot(m_Sound);
        }


    }

}
