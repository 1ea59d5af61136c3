using UnityEngine;
using Xunit;

/// <summary>
/// Checks city-level behaviours end to end. Each test builds objects with Make and Body, fills
/// private fields by name with Host.Set, plays cards with MousePut, brings bodies in with Enter and
/// advances frames with Host.Step. It then asserts on positions, directions, velocities and the
/// clips an AudioSource played. Velocities are compared as Vector3.ToString text, so they must
/// match to two decimals.
/// </summary>
public class CityTests : World
{
    [Fact]
    public void RoofSinksToItsFloorAndThrowsEggsOnceElastic()
    {
        RoofLogic roof = Make<RoofLogic>("Roof");
        roof.transform.position = new Vector3(0f, 100f, 0f);
        AudioSource source = roof.gameObject.AddComponent<AudioSource>();
        AudioClip spring = Clip("spring");
        AudioClip shine = Clip("shine");
        Host.Set(roof, "m_Tanhuang", spring);
        Host.Set(roof, "m_shifa", shine);
        cardEffectExampleC1L2_5 card = roof.gameObject.AddComponent<cardEffectExampleC1L2_5>();
        Host.Step();

        // Under the Gravity card the roof sinks from y = 100 to between 96.9 and 97 over 100
        // steps.
        card.MousePut(Card.cardType.Gravity);
        Host.Step(100);
        Assert.InRange(roof.transform.position.y, 96.9f, 97f);

        // An egg that arrives before the Elastic card is left at rest. One that arrives after it
        // leaves at (0, 12, 16), a speed of √(144 + 256) = 20, and the spring clip plays before
        // the shine clip.
        Rigidbody early = Body("Egg", "Egg");
        Enter(roof, early);
        card.MousePut(Card.cardType.Elastic);
        Rigidbody egg = Body("Egg", "Egg");
        Enter(roof, egg);
        Host.Step(2);
        Assert.Equal(0f, early.velocity.magnitude);
        Assert.Equal("(0.00, 12.00, 16.00)", egg.velocity.ToString());
        Assert.Equal(new[] { spring, shine }, source.played);
    }

    [Fact]
    public void BillboardsTipUntilTheRoofAndTheQuakeLaunchesTheDonut()
    {
        BillboardRotate1 board = Make<BillboardRotate1>("Billboard");
        board.transform.position = new Vector3(0f, 1f, 0f);
        AudioSource source = board.gameObject.AddComponent<AudioSource>();
        AudioClip creak = Clip("creak");
        Host.Set(board, "m_Audio", creak);
        Host.Set(board, "rotate_position", Make("Foot").transform);
        cardEffectExampleC1L2_9 card = board.gameObject.AddComponent<cardEffectExampleC1L2_9>();
        BillboardRotate other = Make<BillboardRotate>("Billboard2");
        other.gameObject.AddComponent<AudioSource>();
        Host.Set(other, "rotate_position", Make("Foot2").transform);
        Host.Step();

        // Foot is never moved, so a board 1 unit above it that has tipped 30 degrees about z sits
        // at x = −sin 30° = −0.5. It stays there once the roof touches it and creaks only once.
        card.MousePut(Card.cardType.Rotate);
        Host.Step(15);
        Assert.Equal(-0.5f, board.transform.position.x, 3);
        Enter(board, Body("Roof", "Roof"));
        Host.Step(5);
        Assert.Equal(-0.5f, board.transform.position.x, 3);
        Assert.Equal(new[] { creak }, source.played);

        // An egg reaching the second board lets that board rotate and leaves the egg moving at −20
        // along z.
        Rigidbody egg = Body("Egg", "Egg");
        Enter(other, egg);
        Host.Step();
        Assert.True(other.CanRotate);
        Assert.Equal(-20f, egg.velocity.z, 3);

        // The donut starts kinematic. A sign tagged Bilboard entering the quake switches the
        // trigger off at once, and the next step leaves the donut at (0, 200, 480), speed 520,
        // with the barrier moving.
        Quake quake = Make<Quake>("Quake");
        Rigidbody barrier = Body("Barrier", "Untagged");
        Donut donut = Body("Donut", "Untagged").gameObject.AddComponent<Donut>();
        GameObject trigger = Make("QuakeTrigger");
        Host.Set(quake, "barriers", new[] { barrier.gameObject });
        Host.Set(quake, "Donut", donut.gameObject);
        Host.Set(quake, "Trigger", trigger);
        Host.Set(quake, "force", 100f);
        Host.Step();
        Assert.True(donut.GetComponent<Rigidbody>().isKinematic);

        Enter(quake, Body("Sign", "Bilboard"));
        Assert.False(trigger.activeSelf);
        Host.Step();
        Assert.Equal("(0.00, 200.00, 480.00)", donut.GetComponent<Rigidbody>().velocity.ToString());
        Assert.NotEqual(0f, barrier.velocity.magnitude);
    }

    [Fact]
    public void EggCardDropsTheEggAndPushesThePenguin()
    {
        Rigidbody egg = Body("Egg", "Egg");
        egg.isKinematic = true;
        Rigidbody penguin = Body("Penguin", "Untagged");
        cardEffectExampleC1L2_4 card = Make<cardEffectExampleC1L2_4>("Nest");
        Host.Set(card, "Egg", egg.gameObject);
        Host.Set(card, "Penguin", penguin.gameObject);

        // Gravity frees the egg and gives the penguin a y velocity of −1. Elastic then brings that
        // y velocity back to 0.
        card.MousePut(Card.cardType.Gravity);
        Host.Step();
        Assert.False(egg.isKinematic);
        Assert.Equal(-1f, penguin.velocity.y, 3);
        card.MousePut(Card.cardType.Elastic);
        Host.Step();
        Assert.Equal(0f, penguin.velocity.y, 3);
    }

    [Fact]
    public void PlayerStartsTheCarFixStopsItAndTheSpinningBillboard()
    {
        Move car = Make<Move>("Car");
        C13cardEffectExample11 carCard = car.gameObject.AddComponent<C13cardEffectExample11>();
        StartEngine key = Make<StartEngine>("Key");
        Host.Set(key, "Car", car.gameObject);
        BillboardLogic board = Make<BillboardLogic>("Sign");
        board.CanRotate = true;
        C13cardEffectExample10 boardCard = board.gameObject.AddComponent<C13cardEffectExample10>();

        // Before the player reaches the key, the car stays at x = 0 while the spinning sign faces
        // 60 degrees off z (forward.z = cos 60° = 0.5).
        Host.Step(2);
        Assert.Equal(0f, car.transform.position.x);
        Assert.Equal(0.5f, board.transform.forward.z, 3);
        Enter(key, Body("Player"));
        Host.Step(10);
        Assert.Equal(2f, car.transform.position.x, 3);

        // Fix holds the car at x = 2 and turns the sign back to face z (forward.z = 1).
        carCard.MousePut(Card.cardType.Fix);
        boardCard.MousePut(Card.cardType.Fix);
        Host.Step(3);
        Assert.Equal(2f, car.transform.position.x, 3);
        Assert.Equal(1f, board.transform.forward.z, 3);
    }

    [Fact]
    public void NoseTurnsUntilItMeetsTheRoofAndSinksWithItsBuilding()
    {
        NoseLogic nose = Make<NoseLogic>("Elephant");
        nose.transform.position = new Vector3(0f, 10f, 0f);
        AudioSource source = nose.gameObject.AddComponent<AudioSource>();
        GameObject point = Make("Trunk");
        GameObject collider = Make("TrunkCollider");
        collider.SetActive(false);
        GameObject building = Make("Building");
        building.transform.position = new Vector3(0f, 20f, 0f);
        Host.Set(nose, "RotatePoints", new[] { point });
        Host.Set(nose, "Colliders", new[] { collider });
        Host.Set(nose, "building", building);
        Host.Set(nose, "m_ElephantSound", Clip("trumpet"));
        C21cardEffectExample7 card = nose.gameObject.AddComponent<C21cardEffectExample7>();
        NoseTrigger tip = Make<NoseTrigger>("Tip");
        Host.Set(tip, "elephant", nose.gameObject);
        Host.Step();

        // Rotate tilts the trunk point until its right axis has y = −0.5 (30 degrees) after 50
        // steps, and switches the trunk collider on. After the roof touch it ends at −0.588, about
        // 36 degrees, and stays there while a single sound plays.
        card.MousePut(Card.cardType.Rotate);
        Host.Step(50);
        Assert.Equal(-0.5f, point.transform.right.y, 3);
        Assert.True(collider.activeSelf);
        Enter(tip, Make<Collider>("Roof"));
        Host.Step(10);
        Assert.Equal(-0.588f, point.transform.right.y, 3);
        Enter(tip, Make<Collider>("GameObject (3)"));
        Host.Step(10);
        Assert.Single(source.played);
        Assert.Equal(-0.588f, point.transform.right.y, 3);

        // Gravity sinks the elephant from y = 10 to just under 8 in 150 steps. The building, which
        // began 10 higher, keeps that 10 unit gap.
        card.MousePut(Card.cardType.Gravity);
        Host.Step(150);
        Assert.InRange(nose.transform.position.y, 7.98f, 8f);
        Assert.Equal(nose.transform.position.y + 10f, building.transform.position.y, 3);
    }

    [Fact]
    public void SeagullBouncesThePlayerOnceElasticAndSinksUnderGravity()
    {
        SeagulLogic gull = Make<SeagulLogic>("Seagull");
        gull.gameObject.AddComponent<AudioSource>();
        C21cardEffectExample11 card = gull.gameObject.AddComponent<C21cardEffectExample11>();
        Host.Step();

        // The player bounced under Elastic leaves at (0, 1200, −2400), speed √(1200² + 2400²) ≈
        // 2683. Gravity and Rotate then move the gull to y −0.6, z −0.4 and tilt it so that up.y =
        // cos 60° = 0.5.
        card.MousePut(Card.cardType.Elastic);
        Rigidbody player = Body("Player");
        Enter(gull, player);
        card.MousePut(Card.cardType.Gravity);
        card.MousePut(Card.cardType.Rotate);
        Host.Step(2);
        Assert.Equal("(0.00, 1200.00, -2400.00)", player.velocity.ToString());
        Assert.Equal(-0.6f, gull.transform.position.y, 3);
        Assert.Equal(-0.4f, gull.transform.position.z, 3);
        Assert.Equal(0.5f, gull.transform.up.y, 3);
    }
}
