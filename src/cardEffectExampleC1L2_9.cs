/*
 * Decides which cards this object accepts and turns a placed card into a flag on its
 * BillboardRotate1, which then turns the billboard about its pivot. CanPutCard checks the type
 * against a six-entry table. MousePut logs the type, maps it and returns false in every case.
 */
using UnityEngine;
public class cardEffectExampleC1L2_9 : CardEffect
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
        // Rotate and Draw set CanRotate, which starts the pivot turn and its one-time sound.
        // Elastic sets isElastic. Gravity, Fix and Pass reach an empty method.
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
        GetComponent<BillboardRotate1>().CanRotate = true;
    }
    void CardEffectGravity()
    {
        
    }
    void CardEffectElastic()
    {
        GetComponent<BillboardRotate1>().isElastic = true;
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
