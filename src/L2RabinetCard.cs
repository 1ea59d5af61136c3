/*
 * Card target whose working effects are Elastic, Fix and Gravity. Elastic arms its trigger to
 * launch an entering "Player" forward and upward, Fix makes its Rigidbody kinematic, and Gravity
 * adds a downward force. CardEffectRotate is empty, so the rotation branch in FixedUpdate runs
 * only if is_rotating is set from the inspector.
 */
using UnityEngine;

public class L2RabinetCard : CardEffect
{
    public float rotate_speed = 60f;
    public float m_gravity = 20;

    public float ElasticForce = 500f;
    float MaxAngle = 360;

    /// <summary>
    /// This offset is added to the forward axis before scaling. With forward (0,0,1) and
    /// ElasticForce 500, the push is (0,250,500).
    /// </summary>
    public Vector3 offset = new Vector3(0, 0.5f, 0);
    /// <summary>
    /// The array is indexed by the card type's integer value. Only index 0 is true, and None is
    /// rejected first.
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
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {
        if (is_rotating)
        {
            if (angle < MaxAngle)
            {
                transform.RotateAround(transform.position, transform.up, rotate_speed * Time.deltaTime);
                angle += rotate_speed * Time.deltaTime;
            }
            else
            {
                is_rotating = false;
            }
        }
        // On every step while is_gravity holds, a 20-unit downward force is added on top of any
        // built-in gravity.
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
    }
    //重力
    private void CardEffectGravity()
    {
        // A single Force-mode call lasts one physics step; the force is held over time only when
        // is_gravity is true.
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
        if (can_elastic && other.tag == "Player")
        {
            other.GetComponent<Rigidbody>().AddForce((transform.forward + offset) * ElasticForce);
        }
    }

}
