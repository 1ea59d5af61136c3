/*
 * Card target that starts ladder2 sliding, by setting CanMove on its MoveLogic, and plays a ladder
 * sound when a Gravity, Fix or Pass card is dropped. The AudioSource is cached in Start, so
 * MousePut must not run before Start. CanPutCard checks acceptance through canEffect, and MousePut
 * picks the effect method by card type.
 */
using UnityEngine;

public class C11cardEffectExample6 : CardEffect
{
    // Start is called before the first frame update
    bool[] canEffect = new bool[6] { true, false, false, false, false, false };
    [SerializeField] GameObject ladder1;
    [SerializeField] GameObject ladder2;
    [SerializeField] GameObject m_rotate;

    [SerializeField] AudioClip m_laddersound;
    AudioSource m_AudioSource;
    private void Start()
    {
        m_AudioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    private void Update()
    {

    }

    /// <summary>
    /// None is rejected without reading the array. Other types index canEffect by their integer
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
    /// Always returns false after logging the type. The rotate and elastic effects are empty, so
    /// only Gravity, Fix and Pass do anything.
    /// </summary>
    public override bool MousePut(Card.cardType cardType)
    {
        Debug.Log(cardType);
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

    /// <summary>
    /// MoveLogic then moves the ladder 2 units down and about 3.46 back per second, a 30-degree
    /// slope. Each further card replays the sound even when the ladder is already moving.
    /// </summary>
    void CardEffectGravity()
    {
        ladder2.GetComponent<MoveLogic>().CanMove = true;
        m_AudioSource.PlayOneShot(m_laddersound);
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
