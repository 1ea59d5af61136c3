/*
 * Card target that swings about a pivot object after a Rotate card, turning around the pivot's
 * negative right axis at 30 degrees per second with no angle limit. It keeps swinging until it
 * enters a "Stop" trigger, which halts it and plays a sound. Shell_trigger1 reads its is_rotated,
 * can_elastic and ElasticForce to launch the player, so this class only stores the elastic state
 * and applies no force itself.
 */
using UnityEngine;

public class cardEffectExample1 : CardEffect
{
    public float m_gravity = 20;
    [SerializeField]
    GameObject m_object;

    public float ElasticForce = 200f;

    [SerializeField]
    private AudioClip m_Sound;
    private AudioSource m_audioSource;
    private float detectDis = 0.5f;

    /// <summary>
    /// Only index 0 is true; CanPutCard rejects None before indexing.
    /// </summary>
    private bool[] canEffect = new bool[] {
        true,false,false,false,false,false
    };

    public bool is_rotating;

    /// <summary>
    /// This stays true after the rotation stops. Shell_trigger1 uses it to drop the upward offset
    /// from its launch direction.
    /// </summary>
    public bool is_rotated;

    public bool can_elastic;
    // Start is called before the first frame update

    void Start()
    {
        m_audioSource = GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate() {
        if (is_rotating) {
            // The pivot and axis are read fresh each step, so moving m_object moves the swing with
            // it.
            transform.RotateAround(m_object.transform.position, -m_object.transform.right, 30 * Time.deltaTime);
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
        is_rotated = true;
    }
    //重力
    private void CardEffectGravity()
    {
        // One call adds a 20-unit downward force for a single physics step.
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

        if (other.gameObject.CompareTag("Stop"))
        {
            is_rotating = false;
            m_audioSource.PlayOneShot(m_Sound);
        }
    }

}
