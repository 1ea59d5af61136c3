/*
 * Decides which cards this object accepts and turns a placed card into a flag on its RoofLogic,
 * which then lowers the roof or bounces eggs. CanPutCard checks the type against a six-entry
 * table. MousePut logs the type, maps it and returns false in every case.
 */
using UnityEngine;

public class cardEffectExampleC1L2_5 : CardEffect
{
    bool[] canEffect = { true, false, false, false, false, false };
    [SerializeField]
    GameObject Egg;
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

        // Only entry 0 is true, so only the type whose integer value is 0 passes; None is rejected
        // first.
        return canEffect[(int)cardType];
    }

    public override bool MousePut(Card.cardType cardType)
    {
        Debug.Log(cardType);
        // Gravity, Fix and Pass set heavy, Elastic sets isElastic, and Rotate and Draw reach an
        // empty method.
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
        GetComponent<RoofLogic>().heavy = true;
    }
    void CardEffectElastic()    
    {
        GetComponent<RoofLogic>().isElastic = true;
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
