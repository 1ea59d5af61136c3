/*
 * Decides which cards this object accepts and turns a placed card into a change on its own
 * components. CanPutCard checks the type against a six-entry table. MousePut maps the type to an
 * effect method and returns false in every case.
 */
using UnityEngine;

public class C13cardEffectExample11 : CardEffect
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

        // Only entry 0 is true, so only the type with integer value 0 is accepted; None is
        // rejected first.
        return canEffect[(int)cardType];
    }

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
                CardEffectRotate();
                break;

            // Fix is the one case with an effect here: it clears Move.CanMove, which halts the
            // sliding Move does in FixedUpdate.
            case Card.cardType.Fix:
                CardEffectFix();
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
        GetComponent<Move>().CanMove = false;
    }
    void CardEffectDraw()
    {
        
    }
    void CardEffectPass()
    {

    }
}
