/*
 * Decides which cards this object accepts and applies a placed card's effect to the Rotate
 * component of the serialized pole object rather than to itself. CanPutCard checks the type
 * against a six-entry table. MousePut maps the type and returns false in every case.
 */
using UnityEngine;

public class cardEffectExample10 : CardEffect
{
    bool[] canEffect = { true,false,false,false,false,false};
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

        // Only entry 0 is true, so only the type whose integer value is 0 passes.
        return canEffect[(int)cardType];
    }

    public override bool MousePut(Card.cardType cardType)
    {
        // Gravity and Pass set the pole's mass to 30, Fix clears its CanMove, and Rotate, Elastic
        // and Draw reach an empty method.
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
        pole.GetComponent<Rotate>().mass = 30f;
    }
    void CardEffectElastic()
    {
        
    }
    void CardEffectFix()
    {
        pole.GetComponent<Rotate>().CanMove = false;
    }
    void CardEffectDraw()
    {
        
    }
    void CardEffectPass()
    {

    }
}
