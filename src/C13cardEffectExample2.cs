/*
 * Decides which cards this object accepts and turns a placed card into a change on its own
 * components. CanPutCard checks the type against a six-entry table. MousePut maps the type to an
 * effect method and returns false in every case.
 */
using UnityEngine;

public class C13cardEffectExample2 : CardEffect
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

        // Only entry 0 is true, so only the type whose integer value is 0 passes; the value must
        // lie in 0 to 5, and None is rejected first.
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

            // Fix, like Gravity and Pass, calls CardEffectGravity and frees the Rigidbody; Rotate,
            // Elastic and Draw reach the empty CardEffectRotate.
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
        GetComponent<Rigidbody>().isKinematic = false;
    }
    void CardEffectElastic()
    {
        GetComponent<Rotate>().isElastic = true;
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
