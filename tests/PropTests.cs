/*
 * Tests props that react to the player or to time. These include trigger zones that show hints,
 * lights, cutscenes and timelines; UI panels; pickups and timed destruction; a bobbing flower and
 * its remover; and spawners for cars and eggs. Spawners copy templates made by Prefab, and Copies
 * finds the copies by the "(Clone)" suffix that Unity's Instantiate adds to names. Tests step the
 * host a set number of times, so counts and positions reflect per-step movement and spawn
 * intervals.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using Xunit;

public class PropTests : World
{
    /// <summary>
    /// A template under an inactive holder, which like a prefab doesn't run but can be copied.
    /// </summary>
    private static GameObject Prefab(string name)
    {
        GameObject holder = Make("Prefabs");
        holder.SetActive(false);
        GameObject prefab = Make(name);
        prefab.transform.SetParent(holder.transform);
        return prefab;
    }

    private static GameObject[] Copies(string name)
    {
        // Matches the exact clone name, so the template itself is never counted.
        return Host.Objects.Where(o => o.name == name + "(Clone)").ToArray();
    }

    [Fact]
    public void HintsAndLightsShowWhileThePlayerIsInside()
    {
        TipsLogic tips = Make<TipsLogic>("TipZone");
        GameObject hint = Make("Hint");
        hint.SetActive(false);
        Host.Set(tips, "m_text", hint);
        FindLightLogic lamp = Make<FindLightLogic>("LightZone");
        GameObject light = Make("Light");
        light.SetActive(false);
        Host.Set(lamp, "m_object", light);
        Collider player = Body("Player").GetComponent<Collider>();
        Collider crate = Body("Crate", "Untagged").GetComponent<Collider>();

        // An untagged crate entering leaves the hint hidden; only the Player-tagged collider shows
        // it.
        Enter(tips, crate);
        Assert.False(hint.activeSelf);
        Enter(tips, player);
        Enter(lamp, player);
        Assert.True(hint.activeSelf && light.activeSelf);
        // A crate leaving doesn't turn off the light; only the player's exit hides both the light
        // and the hint.
        lamp.gameObject.SendMessage("OnTriggerExit", crate);
        Assert.True(light.activeSelf);
        lamp.gameObject.SendMessage("OnTriggerExit", player);
        tips.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(hint.activeSelf || light.activeSelf);
    }

    [Fact]
    public void PanelTogglesAndDeathButtonsStackUpward()
    {
        PanelControll panel = Make<PanelControll>("Panel");
        // The panel starts active, so the first toggle hides it.
        panel.PanelToggle();
        Assert.False(panel.gameObject.activeSelf);
        panel.PanelToggle();
        Assert.True(panel.gameObject.activeSelf);

        Button button = Make<Button>("DeathButton");
        button.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(160f, 40f);
        DeathButtonControl deaths = panel.gameObject.AddComponent<DeathButtonControl>();
        deaths.countOfAnimations = 3;
        deaths.button = button;
        Host.Step();
        GameObject[] copies = Copies("DeathButton");
        // The three copies sit 40 apart, the button's own height, starting at 115, and each is
        // parented to the panel.
        Assert.Equal(new[] { 115f, 155f, 195f }, copies.Select(c => c.GetComponent<RectTransform>().anchoredPosition.y));
        Assert.All(copies, c => Assert.Same(panel.transform, c.transform.parent));
    }

    [Fact]
    public void EndingAndTimelinesPlayWhenThePlayerEnters()
    {
        End end = Make<End>("End");
        string[] fields = { "m_canvas", "m_dialogue", "m_director", "m_camera", "m_cameraold", "m_player" };
        GameObject[] parts = fields.Select(f => Make(f)).ToArray();
        for (int i = 0; i < fields.Length; i++)
        {
            Host.Set(end, fields[i], parts[i]);
        }
        parts[2].SetActive(false);
        PlayableDirector cutscene = parts[2].AddComponent<PlayableDirector>();
        Enter(end, Body("Player"));
        // On the player's entry, the canvas, old camera and player turn off, while the dialogue,
        // director and camera turn on. The cutscene plays even though its object started inactive.
        Assert.Equal(new[] { false, true, true, true, false, false }, parts.Select(p => p.activeSelf));
        Assert.Equal(PlayState.Playing, cutscene.state);

        // Builds a director that is active but stopped. playOnAwake is cleared before activation,
        // so any later Playing state comes from a trigger.
        PlayableDirector Timeline(string name)
        {
            GameObject timeline = Make(name);
            timeline.SetActive(false);
            PlayableDirector stopped = timeline.AddComponent<PlayableDirector>();
            stopped.playOnAwake = false;
            timeline.SetActive(true);
            return stopped;
        }

        PlayableDirector director = Timeline("Timeline");
        PlayableDirector spin = Timeline("SpinTimeline");
        TimelineTrigger trigger = Make<TimelineTrigger>("TimelineZone");
        Host.Set(trigger, "TimeLine", director.gameObject);
        RotationLogic rotation = Make<RotationLogic>("SpinZone");
        Host.Set(rotation, "m_timeline", spin.gameObject);
        Host.Step();
        Enter(trigger, Body("Player"));
        Enter(rotation, Body("Player"));
        // Both zones start their timeline when the player enters.
        Assert.Equal(PlayState.Playing, director.state);
        Assert.Equal(PlayState.Playing, spin.state);
    }

    [Fact]
    public void PickupsAndTimedObjectsGoAfterTheirTime()
    {
        vPickupItem pickup = Make<vPickupItem>("Coin");
        pickup.gameObject.AddComponent<Collider>();
        AudioSource source = pickup.gameObject.AddComponent<AudioSource>();
        Renderer mesh = Make<Renderer>("Mesh");
        mesh.transform.SetParent(pickup.transform);
        pickup._audioClip = Clip("ding", 0.5f);
        vDestroyGameObject smoke = Make<vDestroyGameObject>("Smoke");
        smoke.delay = 1f;
        Host.Step();

        Enter(pickup, Body("Player"));
        // The pickup hides its mesh at once and plays its clip.
        Assert.False(mesh.enabled);
        Assert.Equal(new[] { pickup._audioClip }, source.played);
        Host.Step(20);
        // The coin and its child mesh last 20 steps and are gone by step 30. The smoke, with its
        // 1-second delay, outlasts step 30 and is gone by step 55.
        Assert.True(pickup && smoke);
        Host.Step(10);
        Assert.False(pickup || mesh);
        Assert.True(smoke);
        Host.Step(25);
        Assert.False(smoke);
    }

    [Fact]
    public void FlowerBobsAndIsRemovedWithASound()
    {
        Rigidbody flower = Body("Flower", "flower");
        FlowerMovement bob = flower.gameObject.AddComponent<FlowerMovement>();
        Transform high = Make("High").transform;
        high.position = new Vector3(0f, 1f, 0f);
        Transform low = Make("Low").transform;
        low.position = new Vector3(0f, -1f, 0f);
        Host.Set(bob, "highest", high);
        Host.Set(bob, "lowest", low);
        float lowest = 0f;
        float highest = 0f;
        for (int i = 0; i < 100; i++)
        {
            Host.Step();
            lowest = System.Math.Min(lowest, flower.transform.position.y);
            highest = System.Math.Max(highest, flower.transform.position.y);
            // Over 100 steps, the flower moves at a steady speed of 2 and turns at the high and
            // low markers, passing them by at most 0.05.
            Assert.Equal(2f, flower.velocity.magnitude, 3);
        }
        Assert.InRange(lowest, -1.05f, -0.99f);
        Assert.InRange(highest, 0.99f, 1.05f);

        GameObject manager = Make("Manager");
        AudioSource source = manager.AddComponent<AudioSource>();
        manager.AddComponent<AudioManager>();
        deleteLogic remover = Make<deleteLogic>("Remover");
        AudioClip pop = Clip("pop");
        Host.Set(remover, "m_Sound", pop);
        Host.Set(remover, "m_manager", manager);
        Host.Step();
        Enter(remover, flower);
        // The remover deactivates itself at once and plays its clip through the manager's
        // AudioSource. The flower is gone one step later.
        Assert.False(remover.gameObject.activeSelf);
        Assert.Equal(new[] { pop }, source.played);
        Host.Step();
        Assert.False(flower);
    }

    [Fact]
    public void StreetSpawnsCarsThatDriveByAndExpire()
    {
        // A fixed seed makes the random spawn choices repeatable, so the counts below hold.
        Random.InitState(3);
        GameObject prefab = Prefab("Car");
        prefab.AddComponent<Renderer>();
        prefab.AddComponent<CarTransformLogic>();
        Material[] paints = { new Material(), new Material() };
        CarLogic street = Make<CarLogic>("Street");
        street.transform.position = new Vector3(5f, 3f, 7f);
        Host.Set(street, "m_Cars", new[] { prefab });
        Host.Set(street, "m_Materials", paints);

        Host.Step();
        GameObject first = Assert.Single(Copies("Car"));
        // The first car appears at the street's x and z but at y 0, faces -z and uses one of the
        // two materials.
        Assert.Equal("(5.00, 0.00, 7.00)", first.transform.position.ToString());
        Assert.Equal(-1f, first.transform.forward.z, 3);
        Assert.Contains(first.GetComponent<Renderer>().material, paints);
        Host.Step(49);
        // Forty-nine steps carry the car from z 7 to -42, one unit per step.
        Assert.Equal(-42f, first.transform.position.z, 2);
        Host.Step(105);
        // There are two cars by step 155 and three by step 515, by which time the first has
        // expired.
        Assert.Equal(2, Copies("Car").Length);
        Host.Step(360);
        Assert.False(first);
        Assert.Equal(3, Copies("Car").Length);
    }

    [Fact]
    public void CloudFloatsAndDropsAnEggEveryThreeSeconds()
    {
        GameObject cloud = Make("Cloud");
        cloud.AddComponent<CloudFloatLogic>();
        CloudLogic drop = cloud.AddComponent<CloudLogic>();
        GameObject egg = Prefab("Egg");
        egg.transform.position = new Vector3(5f, 5f, 5f);
        Host.Set(drop, "Egg", egg);
        Host.Step(51);
        // After 51 steps the cloud has floated to (0.84, 0.45, 0.54). The first egg's copy sits at
        // the origin, not at the template's (5, 5, 5).
        Assert.Equal("(0.84, 0.45, 0.54)", cloud.transform.position.ToString());
        Assert.Equal(Vector3.zero, Assert.Single(Copies("Egg")).transform.position);

        Vector3 cloudAtDrop = cloud.transform.position;
        // Keeps the cloud's position from just before each step, so when the second egg appears
        // the test holds the spot where it should land. The template stays at (5, 5, 5)
        // throughout.
        for (int i = 0; i < 105 && Copies("Egg").Length < 2; i++)
        {
            cloudAtDrop = cloud.transform.position;
            Host.Step();
        }
        Assert.Equal(2, Copies("Egg").Length);
        Assert.Equal(cloudAtDrop, Copies("Egg")[1].transform.position);
        Assert.Equal(new Vector3(5f, 5f, 5f), egg.transform.position);
    }
}
