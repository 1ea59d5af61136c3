/*
 * Card target that switches on the Elastic component of its own object when an Elastic card is
 * dropped on it. CanPutCard decides whether a card is accepted from the canEffect table, and
 * MousePut then picks an effect method by card type.
 */
using UnityEngine;

public class C11cardEffectExample1 : CardEffect
{
    // Start is called before the first frame update
    bool[] canEffect = new bool[6] { true, false, false, false, false, false };
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
    /// <summary>
    /// None is rejected before the array is read. Any other type's integer value indexes canEffect,
    /// where only slot 0 is true, and a value outside 0 to 5 throws IndexOutOfRangeException.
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
    /// Always returns false. Rotate and Draw run the rotate effect and Gravity, Fix and Pass run
    /// the gravity effect, and both of those are empty, so only Elastic changes state.
    /// </summary>
    public override bool MousePut(Card.cardType cardType)
    {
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

    void CardEffectGravity()
    {

    }

    void CardEffectElastic()
    {
        GetComponent<Elastic>().canElastic = true;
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
