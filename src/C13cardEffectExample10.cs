/*
 * Decides which cards this object accepts and turns a placed card into a change on its own
 * components. CanPutCard checks the card type against a six-entry table. MousePut maps the type to
 * an effect method and returns false in every case.
 */
using UnityEngine;

public class C13cardEffectExample10 : CardEffect
{
    bool[] canEffect = { true, false, false, false, false, false };
    [SerializeField]
    GameObject pole;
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

        // Only entry 0 is true, so only the type whose integer value is 0 is accepted; None is
        // turned away before the lookup.
        return canEffect[(int)cardType];
    }

    public override bool MousePut(Card.cardType cardType)
    {
        // Gravity and Pass free the Rigidbody, Fix stops BillboardLogic, and Rotate, Elastic and
        // Draw land in CardEffectRotate, which changes nothing.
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
        GetComponent<Rigidbody>().isKinematic = false;
    }
    void CardEffectElastic()
    {
        
    }
    void CardEffectFix()
    {
        GetComponent<BillboardLogic>().CanMove = false;
    }
    void CardEffectDraw()
    {
        
    }
    void CardEffectPass()
    {

    }
}
