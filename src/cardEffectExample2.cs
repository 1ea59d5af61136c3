/*
 * Card target that spins about its local up axis by a fixed 1 degree per physics step after a
 * Rotate card. After an Elastic card, it launches an entering "Player" upward along its own up
 * axis and plays a sound. Fix makes the Rigidbody kinematic and ends the spin. When is_gravity or
 * isFixed is set from the inspector, its effect is reapplied every step.
 */
using UnityEngine;

public class cardEffectExample2 : CardEffect
{
    public float m_gravity = 20;

    public float ElasticForce = 500f;

    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;

    public bool is_gravity;
    public bool isFixed;
    [SerializeField]
    private AudioClip m_Sound;
    private AudioSource m_audioSource;

    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // The AudioSource is looked up on every Update rather than in Start, so m_audioSource
        // stays null until the first Update has run.
        m_audioSource = GetComponent<AudioSource>();
    }

    private void FixedUpdate()
    {
        if (is_rotating) {
            // The turn is not scaled by time: at a 0.02 s fixed step this is 50 degrees per
            // second, and it never stops on its own.
            transform.Rotate(Vector3.up, 1f);
        }
        
        if (is_gravity)
        {
            CardEffectGravity();
        }

        if(isFixed) { CardEffectFix(); }
       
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
        if (can_elastic && other.tag == "Player") {
                // A single call in Force mode acts for one step, giving a push of 500 along local
                // up.
                other.GetComponent<Rigidbody>().AddForce(transform.up * ElasticForce);
                m_audioSource.PlayOneShot(m_Sound);
        }
    }

}
