/*
 * Card target that makes its own Rigidbody dynamic and pushes it along world X when a Gravity, Fix
 * or Pass card is dropped. CanPutCard accepts or rejects the type through canEffect. MousePut logs
 * the type and then runs the effect method for it.
 */
using UnityEngine;

public class cardEffectExampleC1L1_5 : CardEffect
{
    // Start is called before the first frame update
    bool[] canEffect = new bool[6] { true, false, false, false, false, false };
    [SerializeField] float force = 40000f;
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
    /// <summary>
    /// None returns false before indexing. Any other type is looked up by its integer value, where
    /// only slot 0 is true, and a value outside 0 to 5 throws IndexOutOfRangeException.
    /// </summary>
    public override bool CanPutCard(Card.cardType cardType)
    {
        if (cardType == Card.cardType.None)
        {
            return false;
        }
        return canEffect[(int)cardType];
    }
    /// <summary>
    /// Returns false in every case. The rotate and elastic effects are empty, so Rotate, Draw and
    /// Elastic cards only produce the log line.
    /// </summary>
    public override bool MousePut(Card.cardType cardType)
    {
        Debug.Log(cardType);
        switch (cardType)
        {
            case Card.cardType.Rotate:
                CardEffectRotate();
                break;
            case Card.cardType.Gravity:
                CardEffectGravity();
                break;
            case Card.cardType.Elastic:
                CardEffectElastic();
                break;
            case Card.cardType.Fix:
                CardEffectGravity();
                break;
            case Card.cardType.Draw:
                CardEffectRotate();
                break;
            case Card.cardType.Pass:
                CardEffectGravity();
                break;
            default:
                break;
        }

        return false;
    }

    void CardEffectRotate()
    {
    }

    /// <summary>
    /// isKinematic must be cleared before AddForce, because a kinematic body ignores forces. The
    /// push is a single step in the default Force mode, 40000 along +X by default, so the resulting
    /// speed depends on the body's mass.
    /// </summary>
    void CardEffectGravity()
    {
        GetComponent<Rigidbody>().isKinematic = false;
        GetComponent<Rigidbody>().AddForce(new Vector3(force, 0f, 0f));
        Debug.Log("CardEffectElastic");
    }

    void CardEffectElastic()
    {

    }

    void CardEffectFix()
    {
    }

    void CardEffectDraw()
    {
    }

    void CardEffectPass()
    {
    }
}
