/*
 * Card target that swings 135 degrees around rotate_center about the world negative y axis after a
 * Rotate card, then stops. Elastic arms its trigger to push an entering "Player" along its up
 * axis, and Fix makes the Rigidbody kinematic and ends the swing. Gravity adds one step of
 * downward force.
 */
using UnityEngine;

public class cardEffectExample5 : CardEffect
{
    public float rotate_speed = 60f;
    public float m_gravity = 20;

    public float ElasticForce = 500f;
    float MaxAngle = 135;
    [SerializeField]
    GameObject rotate_center;

    /// <summary>
    /// Only index 0 is true; None is rejected before indexing.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;
    /// <summary>
    /// angle is never reset, so the swing happens only once.
    /// </summary>
    float angle = 0;

    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate() {
        if (is_rotating)
        {
            // At 60 degrees per second and a 0.02 s step, each step adds 1.2 degrees. Since 135 is
            // not a multiple of that, the swing ends after 113 steps at about 135.6 degrees.
            if (angle < MaxAngle)
            {
                transform.RotateAround(rotate_center.transform.position, -Vector3.up, rotate_speed * Time.deltaTime);
                angle += rotate_speed * Time.deltaTime;
            }
            else
            {
                is_rotating = false;
            }

        }
    }
    public override bool CanPutCard(Card.cardType cardType)
    {
        if(cardType == Card.cardType.None)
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
        if (can_elastic && other.tag == "Player") { 
            // This is applied once in Force mode, so it acts for one physics step.
            other.GetComponent<Rigidbody>().AddForce(transform.up * ElasticForce);
        }

    }

}
