/*
 * Sample card target that accepts only Rotate cards, per canEffect. Its MousePut sends Rotate,
 * Elastic and Draw to the highlighting effect, and sends Gravity, Fix and Pass to an empty method.
 * It returns false in every case.
 */
using UnityEngine;
using HighlightingSystem;

public class cardEffectExample : CardEffect
{
   

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Indexed by the card type value, so only index 0 (Rotate) is true.
    /// </summary>
    private bool[] canEffect = new bool[6] { true, false, false, false, false, false };


    public override bool CanPutCard(Card.cardType cardType)
    {
        // Guards the -1 value of None, which would fall outside the array.
        if (cardType == Card.cardType.None)
            return false;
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
            case Card.cardType.Fix:
                CardEffectGravity();
                break;
            case Card.cardType.Draw:
                CardEffectRotate();
                break;
            case Card.cardType.Pass:
                CardEffectGravity();
                break;
        }
        return false;
    }

    void CardEffectRotate()
    {

        GetComponent<Highlighter>().ConstantOn();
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
