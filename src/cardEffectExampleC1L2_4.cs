/*
 * Decides which cards this object accepts and turns a placed card into changes on two serialized
 * objects, Egg and Penguin. CanPutCard checks the type against a six-entry table. MousePut logs
 * the type, maps it and returns false in every case.
 */
using UnityEngine;

public class cardEffectExampleC1L2_4 : CardEffect
{
    bool[] canEffect = { true, false, false, false, false, false };
    [SerializeField]
    float force = 50f;
    [SerializeField]
    GameObject Egg;
    [SerializeField]
    GameObject Penguin;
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
        // Gravity, Fix and Pass run CardEffectGravity, Elastic runs CardEffectElastic, and Rotate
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
        Egg.GetComponent<Rigidbody>().isKinematic = false;
        // With force 50 the Penguin gets (0, -50, 0) here and (0, 50, 0) from CardEffectElastic,
        // while the Egg's Rigidbody is handed to physics.
        Penguin.GetComponent<Rigidbody>().AddForce(0f, -1f * force, 0f);
    }
    void CardEffectElastic()
    {
        Penguin.GetComponent<Rigidbody>().AddForce(0f, force, 0f);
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
