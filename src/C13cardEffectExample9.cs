/*
 * Decides which cards this object accepts and turns a placed card into settings on its Rotate
 * component. CanPutCard checks the type against a six-entry table. MousePut maps the type to an
 * effect method and returns false in every case.
 */
using UnityEngine;
public class C13cardEffectExample9 : CardEffect
{
    bool[] canEffect = { true,false,false,false,false,false};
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

        // Only entry 0 is true, so only the type with integer value 0 passes; None is turned away
        // before the lookup.
        return canEffect[(int)cardType];
    }

    public override bool MousePut(Card.cardType cardType)
    {
        // Rotate and Draw set mass to 30 and Finish on the Rotate component, Elastic logs and sets
        // its isElastic, Fix clears its CanMove, and Gravity and Pass reach an empty method.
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
        GetComponent<Rotate>().mass = 30f;
        GetComponent<Rotate>().Finish = true;
    }
    void CardEffectGravity()
    {

    }
    void CardEffectElastic()
    {
        Debug.Log("kankanyoumeiyoubeitiaoyong");
        GetComponent<Rotate>().isElastic = true;
    }
    void CardEffectFix()
    {
        GetComponent<Rotate>().CanMove = false;
    }
    void CardEffectDraw()
    {
        
    }
    void CardEffectPass()
    {
        
    }
}
