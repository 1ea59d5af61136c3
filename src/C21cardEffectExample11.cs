/*
 * Decides which cards this object accepts and turns a placed card into a flag on its SeagulLogic,
 * which then drives the motion and sounds. CanPutCard checks the type against a six-entry table.
 * MousePut logs the type, maps it to an effect and returns false in every case.
 */
using UnityEngine;

public class C21cardEffectExample11 : CardEffect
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

        // Only entry 0 is true, so only the type whose integer value is 0 passes.
        return canEffect[(int)cardType];
    }

    public override bool MousePut(Card.cardType cardType)
    {
        Debug.Log(cardType);
        // Rotate and Draw set rotate, Gravity, Fix and Pass set heavy, and Elastic sets isElastic.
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
        GetComponent<SeagulLogic>().rotate = true;
    }
    void CardEffectGravity()
    {
        GetComponent<SeagulLogic>().heavy = true;
    }
    void CardEffectElastic()
    {
        GetComponent<SeagulLogic>().isElastic = true;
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
