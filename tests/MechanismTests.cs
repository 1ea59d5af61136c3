/*
 * Exercises a tipping pole, springs and ladders that cards and trigger entries set moving. Pole()
 * builds a Rotate pole two units above a hinge, with its mass object four units up, and stores
 * both in fields that Tilt() and the tests read. Cards are applied with MousePut and contacts are
 * made with Enter. Each phase is checked after a fixed number of Host.Step calls, so the asserted
 * angles and distances encode per-step rates.
 */
using System;
using UnityEngine;
using Xunit;

public class MechanismTests : World
{
    private Rotate pole;
    private GameObject weight;

    /// <summary>
    /// A pole two units above its hinge, its mass object above it and its three back triggers.
    /// </summary>
    private void Pole()
    {
        pole = Make<Rotate>("Pole");
        pole.gameObject.AddComponent<Collider>();
        pole.transform.position = new Vector3(0f, 2f, 0f);
        weight = Make("Mass");
        weight.transform.position = new Vector3(0f, 4f, 0f);
        Host.Set(pole, "rotation_position", Make("Hinge").transform);
        Host.Set(pole, "mass_object", weight);
        Host.Set(pole, "trigger_back", Make("Back").transform);
        Host.Set(pole, "trigger_back2", Make("Back2").transform);
        Host.Set(pole, "trigger_back3", Make("Back3").transform);
    }

    private float Tilt()
    {
        // Measures the lean about x from +y toward -z: 0 for the upright pole at (0, 2, 0). A 10°
        // lean puts the pole at about (0, 1.970, -0.347).
        return MathF.Atan2(-pole.transform.position.z, pole.transform.position.y) * Mathf.Rad2Deg;
    }

    [Fact]
    public void GravityTipsThePoleUntilGroundAndPlayerReArmsItUntilFixed()
    {
        Pole();
        cardEffectExampleC1L1_4 load = Make<cardEffectExampleC1L1_4>("Load");
        Host.Set(load, "pole", pole.gameObject);
        Host.Step(5);
        // Without a card, the pole stays upright.
        Assert.Equal(0f, Tilt());

        load.MousePut(Card.cardType.Gravity);
        // Gravity sets the pole's mass to 30, and ten steps tip it 10°, one degree per step. The
        // mass object, four units out, follows to z = -4·sin 10° ≈ -0.69.
        Assert.Equal(30f, pole.mass);
        Host.Step(10);
        Assert.Equal(10f, Tilt(), 3);
        Assert.Equal(-4f * MathF.Sin(10f * Mathf.Deg2Rad), weight.transform.position.z, 3);

        // Ground contact halts the tipping: five more steps leave the pole at 10°.
        Enter(pole, Body("Floor", "ground"));
        Host.Step(5);
        Assert.Equal(10f, Tilt(), 3);

        RotateBack back = Make<RotateBack>("ReArm");
        Host.Set(back, "pole", pole.gameObject);
        // A Player entering RotateBack lets the pole tip again, so five more steps reach 15°.
        Enter(back, Body("Player"));
        Host.Step(5);
        Assert.Equal(15f, Tilt(), 3);

        cardEffectExample10 lever = Make<cardEffectExample10>("Lever");
        Host.Set(lever, "pole", pole.gameObject);
        // Fix on the lever freezes the pole at 15°.
        lever.MousePut(Card.cardType.Fix);
        Host.Step(5);
        Assert.Equal(15f, Tilt(), 3);
    }

    [Fact]
    public void ElasticPolesAndSpringsBounceThePlayer()
    {
        Pole();
        pole.gameObject.AddComponent<cardEffectExampleC1L1_3>().MousePut(Card.cardType.Elastic);
        Elastic spring = Make<Elastic>("Spring");
        AudioSource source = spring.gameObject.AddComponent<AudioSource>();
        AudioClip jump = Clip("jump");
        AudioClip shine = Clip("shine");
        Host.Set(spring, "m_jumpsound", jump);
        Host.Set(spring, "m_shifa", shine);
        spring.gameObject.AddComponent<C11cardEffectExample1>();
        Host.Step();

        // This body enters before the spring has Elastic and stays at rest, so the card only
        // affects entries made afterwards.
        Rigidbody early = Body("Player");
        Enter(spring, early);
        spring.GetComponent<CardEffect>().MousePut(Card.cardType.Elastic);
        Rigidbody onPole = Body("Player");
        Rigidbody onSpring = Body("Player");
        Enter(pole, onPole);
        Enter(spring, onSpring);
        Host.Step(2);
        Assert.Equal(0f, early.velocity.magnitude);
        // The elastic pole launches upward at 80 and the spring at 800. The spring plays its jump
        // clip and then its shine clip on the same AudioSource.
        Assert.Equal(80f, onPole.velocity.y, 3);
        Assert.Equal(800f, onSpring.velocity.y, 3);
        Assert.Equal(new[] { jump, shine }, source.played);
    }

    [Fact]
    public void FinishedPoleStopsForGoodWhenItsBoxLands()
    {
        Pole();
        pole.gameObject.AddComponent<C13cardEffectExample9>().MousePut(Card.cardType.Rotate);
        Box box = weight.AddComponent<Box>();
        weight.AddComponent<AudioSource>();
        GameObject up = Make("Up");
        up.SetActive(false);
        GameObject down = Make("Down");
        Host.Set(box, "pole", pole.gameObject);
        Host.Set(box, "trig1", up);
        Host.Set(box, "trig2", down);
        Host.Step(3);

        // Landing the box switches the triggers, turning up on and down off. Setting canRotate
        // afterwards doesn't restart the pole: three more steps leave the tilt at the 3° from the
        // first three steps.
        Enter(box, Body("Floor", "ground"));
        Assert.True(up.activeSelf);
        Assert.False(down.activeSelf);
        pole.canRotate = true;
        Host.Step(3);
        Assert.Equal(3f, Tilt(), 3);
    }

    [Fact]
    public void LadderSlidesDownItsSlopeUntilGroundAndThePlayerRaisesTheOther()
    {
        MoveLogic ladder1 = Make<MoveLogic>("Ladder1");
        // ladder1 starts pitched -30° about x, and the player stepping on it later turns it back
        // until its quaternion x is near zero.
        ladder1.transform.rotation = Quaternion.Euler(-30f, 0f, 0f);
        MoveLogic ladder2 = Make<MoveLogic>("Ladder2");
        ladder2.transform.position = new Vector3(0f, 10f, 0f);
        C11cardEffectExample6 card = Make<C11cardEffectExample6>("LadderCard");
        AudioSource source = card.gameObject.AddComponent<AudioSource>();
        AudioClip slide = Clip("ladder");
        Host.Set(card, "ladder2", ladder2.gameObject);
        Host.Set(card, "m_laddersound", slide);
        Trigger foot = Make<Trigger>("Foot");
        Host.Set(foot, "ladder", ladder2.gameObject);
        Trigger step = Make<Trigger>("Step");
        Host.Set(step, "ladder", ladder1.gameObject);
        Host.Set(step, "isladder1", true);
        Host.Step();

        card.MousePut(Card.cardType.Gravity);
        Assert.Equal(new[] { slide }, source.played);
        Host.Step(50);
        // Gravity moves ladder2 four units along a 30° slope in 50 steps: 4·sin 30° = 2 down to y
        // 8, and 4·cos 30° ≈ 3.464 along -z. Ground contact at its foot then stops it.
        Assert.Equal(8f, ladder2.transform.position.y, 3);
        Assert.Equal(-3.4641f, ladder2.transform.position.z, 3);
        Enter(foot, Body("Floor", "ground"));
        Host.Step(5);
        Assert.Equal(8f, ladder2.transform.position.y, 3);

        Enter(step, Body("Player"));
        Host.Step(80);
        Assert.InRange(ladder1.transform.rotation.x, 0f, 0.006f);
    }
}
