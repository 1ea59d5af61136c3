/*
 * Its cards alter its motion: Rotate spins it at 30 degrees per second about its local up axis,
 * and Fix freezes it as kinematic. Gravity turns off the FlowerMovement component on the same
 * object, which stops its up-and-down velocity loop. While the matching flags hold, FixedUpdate
 * applies the rotation, a 2-unit downward force and the fix on every step.
 */
using UnityEngine;

/// <summary>
/// Deadly obstacle: any "Player" entering its trigger calls GameManager.gameManager.Dead(),
/// whatever cards were played on it.
/// </summary>
public class cardEffectExample3 : CardEffect
{
    public float m_gravity = 2;

    public float ElasticForce = 500f;
    private float m_EulerAngleVelocity = 30;
    [SerializeField]
    GameManager m_manager;
    /// <summary>
    /// Only index 0 is true. None is rejected first, and values past 5 are out of range.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;

    public bool is_gravity;
    public bool is_fixed;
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
            // Rotate defaults to local space; with a 0.02 s step, each turn is 0.6 degrees and the
            // spin has no limit.
            transform.Rotate(Vector3.up, m_EulerAngleVelocity * Time.deltaTime);
        }
        
        if (is_gravity)
        {
            // The force here comes straight from m_gravity (2), not from CardEffectGravity, so the
            // is_gravity flag and the Gravity card do different things.
            GetComponent<Rigidbody>().AddForce(new Vector3(0f, -m_gravity, 0));
        }
        if(is_fixed) { CardEffectFix(); }
       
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
        // This only disables the up-and-down movement; it adds no force and does not set
        // is_gravity.
        GetComponent<FlowerMovement>().enabled = false;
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
        if (other.tag=="Player") { 
            GameManager.gameManager.Dead();
        }
    }


}
