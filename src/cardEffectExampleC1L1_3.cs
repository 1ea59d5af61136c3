/*
 * Card target that sets isElastic on the Rotate component of its own object when an Elastic card
 * is dropped. After that, Rotate's OnTriggerEnter pushes a Player upward when the two touch.
 * CanPutCard screens the type through canEffect, and MousePut runs the matching effect method.
 */
using UnityEngine;

public class cardEffectExampleC1L1_3 : CardEffect
{
    // Start is called before the first frame update
    bool[] canEffect = new bool[6] { true, false, false, false, false, false };
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
    /// <summary>
    /// None returns false without indexing. Otherwise only a type whose integer value is 0 is
    /// accepted, and a value outside 0 to 5 throws IndexOutOfRangeException.
    /// </summary>
    public override bool CanPutCard(Card.cardType cardType)
    {
        if (cardType == Card.cardType.None)
        {
            return false;
        }
        return canEffect[(int)cardType];
    }
    /// <summary>
    /// Always returns false. The gravity and rotate effects have empty bodies, so Gravity, Fix,
    /// Pass, Rotate and Draw leave the scene as it is.
    /// </summary>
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

    /// <summary>
    /// Logs a fixed marker string, then sets the flag that Rotate reads on each Player contact.
    /// </summary>
    void CardEffectElastic()
    {
        Debug.Log("kankanyoumeiyoubeitiaoyong");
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
