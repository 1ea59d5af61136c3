/*
 * Card target that sets the mass of the referenced pole's Rotate component to 30 when a Gravity,
 * Fix or Pass card is dropped. CanPutCard checks the type against canEffect, and MousePut chooses
 * the effect method for it.
 */
using UnityEngine;

public class cardEffectExampleC1L1_4 : CardEffect
{
    // Start is called before the first frame update
    bool[] canEffect = new bool[6] { true, false, false, false, false, false };
    [SerializeField] GameObject pole;
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
    /// <summary>
    /// None is rejected before the array is read. Other types index canEffect by their integer
    /// value, where only slot 0 is true, and a value outside 0 to 5 throws
    /// IndexOutOfRangeException.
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
    /// Always returns false. Elastic, Rotate and Draw all run the empty rotate effect.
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
            default:
                break;
        }

        return false;
    }

    void CardEffectRotate()
    {
    }

    /// <summary>
    /// Once mass is above 20, the pole tilts left on each physics step, as long as its canRotate
    /// and moved_left are both set.
    /// </summary>
    void CardEffectGravity()
    {
        pole.GetComponent<Rotate>().mass = 30.0f;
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
