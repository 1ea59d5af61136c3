/*
 * Applies cards to effect objects, steps the simulation, and checks the motion, sounds and
 * launches that each card type produces. Each test builds its targets with Target, fills private
 * fields through Host.Set and steps once before applying cards with MousePut. It then steps a
 * fixed number of times before asserting, so the positions and angles it checks are per-step rates
 * made concrete. Launch checks create a new Player body for each entry, so an earlier entry's
 * velocity can't leak into a later assertion.
 */
using System;
using UnityEngine;
using Xunit;

public class EffectTests : World
{
    private static T Target<T>(string name) where T : CardEffect
    {
        // Gives each effect object an AudioSource, whose played list the sound checks read, and a
        // Rigidbody that starts kinematic.
        T target = Make<T>(name);
        target.gameObject.AddComponent<AudioSource>();
        target.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        return target;
    }

    private static float Degrees(float radians)
    {
        return radians * Mathf.Rad2Deg;
    }

    [Fact]
    public void PlankTurnsToItsLimitFixesAndBouncesOnlyThePlayer()
    {
        cardEffectExample4 plank = Target<cardEffectExample4>("Plank");
        plank.transform.position = new Vector3(2f, 0f, 0f);
        Host.Set(plank, "rotetatCenter", Make("Hinge").transform);
        Host.Step();

        plank.MousePut(Card.cardType.Rotate);
        Host.Step(150);
        Assert.False(plank.is_rotating);
        // Asin of up.x gives the plank's tilt, and the band allows for the limit being reached by
        // stepping. Turning a point two units from the hinge by 60° drops it by 2·sin 60° ≈ 1.732,
        // which sets the y band.
        Assert.InRange(Degrees(MathF.Asin(plank.transform.up.x)), 59.9f, 60.7f);
        Assert.InRange(plank.transform.position.y, -1.75f, -1.72f);

        plank.MousePut(Card.cardType.Fix);
        Assert.True(plank.GetComponent<Rigidbody>().isKinematic);

        plank.MousePut(Card.cardType.Elastic);
        Rigidbody player = Body("Player");
        Rigidbody crate = Body("Crate", "Untagged");
        // Only the Player-tagged body is launched, with velocity equal to the plank's up axis
        // times 10. The untagged crate stays at rest.
        Enter(plank, player);
        Enter(plank, crate);
        Host.Step();
        Assert.Equal(plank.transform.up.x * 10f, player.velocity.x, 3);
        Assert.Equal(plank.transform.up.y * 10f, player.velocity.y, 3);
        Assert.Equal(0f, crate.velocity.magnitude);
    }

    [Fact]
    public void DeskDrawnUpRisesUntilStop()
    {
        L2DeskCardEffect desk = Target<L2DeskCardEffect>("Desk");
        AudioClip sound = Clip("draw");
        Host.Set(desk, "m_Sound", sound);
        // Tilted 30° about z, the desk's up axis is (-0.5, 0.866). Fifty steps of drawing carry
        // the desk two units along it, to (-1, 1.73).
        desk.transform.rotation = Quaternion.Euler(0f, 0f, 30f);
        Host.Step();

        desk.MousePut(Card.cardType.Draw);
        Assert.Equal(new[] { sound }, desk.GetComponent<AudioSource>().played);
        Host.Step(50);
        Assert.Equal("(-1.00, 1.73, 0.00)", desk.transform.position.ToString());
        // Once a Stop-tagged body has entered, ten more steps leave y at 1.732, so the rise has
        // halted.
        Enter(desk, Body("Shelf", "Stop"));
        Host.Step(10);
        Assert.Equal(1.732f, desk.transform.position.y, 3);
    }

    [Fact]
    public void BedSlidesForwardUntilStopAndPictureSpinsOneTurn()
    {
        L2BedCardExample bed = Target<L2BedCardExample>("Bed");
        // A 90° yaw points the bed's forward along +x, so its slide shows up on x: three units by
        // step 50.
        bed.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        L2PicCardEffect picture = Target<L2PicCardEffect>("Picture");
        Host.Step();
        bed.MousePut(Card.cardType.Draw);
        picture.MousePut(Card.cardType.Rotate);
        Host.Step(50);
        Assert.Equal("(3.00, 0.00, 0.00)", bed.transform.position.ToString());
        // An up.x of about -sin 60° shows the picture partway through its turn at step 50.
        Assert.InRange(picture.transform.up.x, -0.867f, -0.865f);
        Enter(bed, Body("Wall", "Stop"));
        Host.Step(350);
        Assert.Equal(3f, bed.transform.position.x, 3);
        // After 400 steps in all, the picture has stopped with up back near +y, one full turn.
        Assert.False(picture.is_rotating);
        Assert.InRange(picture.transform.up.y, 0.99f, 1f);
    }

    [Fact]
    public void ShellLaunchesThePlayerOnlyWhenElasticAndFlatOnceRotated()
    {
        cardEffectExample1 shell = Target<cardEffectExample1>("Shell");
        Host.Set(shell, "m_object", Make("Pivot"));
        Shell_trigger1 pad = Make<Shell_trigger1>("Pad");
        Host.Set(pad, "shell", shell.gameObject);
        Shell_trigger2 pad2 = Make<Shell_trigger2>("Pad2");
        Host.Set(pad2, "shell", shell.gameObject);
        Host.Step();

        Vector3 Launch(Component launcher)
        {
            Rigidbody player = Body("Player");
            Enter(launcher, player);
            Host.Step();
            return player.velocity;
        }

        // Before Elastic the pad gives nothing, and after it the pad gives (0, 4, 4). Once the
        // shell is rotated, the first pad loses the upward part, while the second pad still gives
        // the full (0, 4, 4).
        Assert.Equal(0f, Launch(pad).magnitude);
        shell.MousePut(Card.cardType.Elastic);
        Assert.Equal("(0.00, 4.00, 4.00)", Launch(pad).ToString());
        shell.MousePut(Card.cardType.Rotate);
        Assert.Equal("(0.00, 0.00, 4.00)", Launch(pad).ToString());
        Assert.Equal("(0.00, 4.00, 4.00)", Launch(pad2).ToString());
    }

    [Fact]
    public void OtherTargetsSpinSwitchOffLaunchAndSound()
    {
        cardEffectExample2 top = Target<cardEffectExample2>("Top");
        cardEffectExample3 flower = Target<cardEffectExample3>("Flower");
        FlowerMovement bob = flower.gameObject.AddComponent<FlowerMovement>();
        Host.Set(bob, "highest", Make("High").transform);
        Host.Set(bob, "lowest", Make("Low").transform);
        L2RabinetCard cabinet = Target<L2RabinetCard>("Cabinet");
        FridgeLogic fridge = Make<FridgeLogic>("Fridge");
        fridge.gameObject.AddComponent<AudioSource>();
        AudioClip hum = Clip("hum");
        Host.Set(fridge, "m_Sound", hum);
        Host.Step();

        // Ninety steps of Rotate swing the top's forward from +z to +x, a quarter turn. Gravity on
        // the flower switches off its FlowerMovement.
        top.MousePut(Card.cardType.Rotate);
        flower.MousePut(Card.cardType.Gravity);
        cabinet.MousePut(Card.cardType.Elastic);
        Host.Step(90);
        Assert.InRange(top.transform.forward.x, 0.9999f, 1.0001f);
        Assert.False(bob.enabled);
        Rigidbody player = Body("Player");
        Enter(cabinet, player);
        // A Stop-tagged body entering the fridge is what plays the hum, exactly once.
        Enter(fridge, Body("Door", "Stop"));
        Host.Step();
        Assert.Equal("(0.00, 5.00, 10.00)", player.velocity.ToString());
        Assert.Equal(new[] { hum }, fridge.GetComponent<AudioSource>().played);
    }
}
