/*
 * Card target whose played cards set flags that FixedUpdate acts on each physics step. Rotate
 * spins it one full turn about its own up axis, Fix makes its Rigidbody kinematic, and Draw plays
 * a sound and lifts it along its local up axis until it enters a "Stop" trigger. Elastic arms its
 * trigger so that an entering "Player" is pushed along the object's up axis with ElasticForce,
 * which is 300 by default. CanPutCard decides which card types are accepted, and MousePut applies
 * them.
 */
using UnityEngine;

public class L2DeskCardEffect : CardEffect
{
    public float rotate_speed = 60f;
    public float m_gravity = 20;

    public float ElasticForce = 300f;
    float MaxAngle = 360;
    [SerializeField]
    private AudioClip m_Sound;
    private AudioSource m_audioSource;
    /// <summary>
    /// Card type values outside 0 to 5 fall outside this array and throw IndexOutOfRangeException.
    /// Only index 0 is true, and None is rejected before the lookup.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    public bool can_elastic;

    public bool is_gravity;
    public bool is_Fixed;
    public bool is_draw;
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
        if (is_gravity)
        {
            CardEffectGravity();
        }
        if (is_Fixed)
        {
            CardEffectFix();
        }
        if (is_draw)
        {
            // Translate moves in local space by default; at 2 units per second with a 0.02 s fixed
            // step, that is 0.04 units per step.
            transform.Translate(Vector3.up * Time.deltaTime*2);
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
        is_draw = true;
        m_audioSource.PlayOneShot(m_Sound);
    }
    //穿越
    private void CardEffectPass()
    {


    }
    private void OnTriggerEnter(Collider other)
    {
        if (can_elastic && other.tag == "Player")
        {
            // This is applied once per entry in the default Force mode, so it acts for one physics
            // step: 300 units along local up.
            other.GetComponent<Rigidbody>().AddForce(transform.up * ElasticForce);
        }
        if (other.CompareTag("Stop"))
        {
            is_draw = false;
        }



    }

}
