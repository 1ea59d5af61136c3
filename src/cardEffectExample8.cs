using UnityEngine;

/// <summary>
/// Decides which cards this object accepts. A placed card is logged and routed to an effect method,
/// but every effect method here is empty, so placement changes nothing else. CanPutCard checks the
/// type against a six-entry table, and MousePut returns false in every case.
/// </summary>
public class cardEffectExample8 : CardEffect
{
    bool[] canEffect = { true, false, false, false, false, false };
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override bool CanPutCard(Card.cardType cardType)
    {
        if (cardType == Card.cardType.None)
        {
            return false;
        }

        // Only entry 0 is true, so only the type whose integer value is 0 passes; None is turned
        // away before the lookup.
        return canEffect[(int)cardType];
    }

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
    void CardEffectGravity()
    {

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
