/*
 * Card target whose working cards are Elastic, Fix and Gravity. Elastic arms its trigger so an
 * entering "Player" is pushed along the object's up axis, Fix makes the Rigidbody kinematic, and
 * Gravity adds one step of downward force. CardEffectRotate is empty, so the spin in FixedUpdate
 * runs only when is_rotating is set from the inspector.
 */
using UnityEngine;

public class cardEffectExample6 : CardEffect
{
    public float m_gravity = 20;

    public float ElasticForce = 500f;

    /// <summary>
    /// Only index 0 is true; None is rejected first.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;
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
        if (is_rotating) {
            // The Euler angles come from the object's own position, so the spin rate depends on
            // where it stands. At (10,0,0) with a 0.02 s step, it turns 0.2 degrees about local x
            // per step.
            transform.Rotate(this.transform.position * Time.deltaTime);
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
        // This is applied once per Gravity card and acts for one physics step.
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
            other.GetComponent<Rigidbody>().AddForce(transform.up * ElasticForce);
        }
    }

}
