/*
 * Covers player-side behaviour: the ledge check that decides a jump, camera switching on a
 * trigger, a free-moving camera and a camera shake, a wheel driven by the up arrow, and animator
 * flags set by a kill switch and an animation helper. Keys and axes are set through Host before
 * stepping. Results are read from velocities, positions and animator parameters.
 */
using Invector.CharacterController;
using UnityEngine;
using Xunit;

public class PlayerTests : World
{
    [Fact]
    public void JumpsAtALedgeButNotAtAWall()
    {
        Rigidbody player = Body("Player");
        player.gameObject.AddComponent<vThirdPersonInput>();
        JumpLogic jump = player.gameObject.AddComponent<JumpLogic>();
        Transform detect = Make("Detect").transform;
        detect.position = new Vector3(0f, 1f, 0f);
        Transform limit = Make("Limit").transform;
        limit.position = new Vector3(0f, 2f, 0f);
        Host.Set(jump, "RayDetectPos", detect);
        Host.Set(jump, "RayLimitPos", limit);
        player.transform.position = new Vector3(0f, 1.5f, -5f);
        // The lower ray point sits at y 1 and the upper at y 2. A wall scaled 4 high around y 1
        // spans -1 to 3 and meets both, so there is no jump. Scaled to 1 high, it spans 0.5 to 1.5
        // and meets only the lower one, so the player jumps.
        Collider wall = Make<Collider>("Wall");
        wall.transform.position = new Vector3(0f, 1f, 0.7f);
        wall.transform.localScale = new Vector3(1f, 4f, 0.5f);

        Host.Step(3);
        Assert.Equal(0f, player.velocity.y);

        wall.transform.localScale = new Vector3(1f, 1f, 0.5f);
        Host.Step(2);
        Assert.Equal(4f, player.velocity.y);
    }

    [Fact]
    public void CameraTriggerSwitchesToTheNewCameraForThePlayer()
    {
        GameObject previous = Make("CameraA");
        GameObject next = Make("CameraB");
        vThirdPersonCamera follow = next.AddComponent<vThirdPersonCamera>();
        next.SetActive(false);
        C13TurnCameraLogic turn = Make<C13TurnCameraLogic>("Turn");
        turn.previousCamera = previous;
        turn.newCamera = next;
        vThirdPersonInput input = Body("Player").gameObject.AddComponent<vThirdPersonInput>();

        // The entry turns the old camera off and the new one on, and hands the new
        // vThirdPersonCamera to the player's input.
        Enter(turn, input);
        Assert.False(previous.activeSelf);
        Assert.True(next.activeSelf);
        Assert.Same(follow, input.tpCamera);
    }

    [Fact]
    public void FreeCameraMovesByTheAxesAndShakeReturnsTheCamera()
    {
        CharacterController free = Make<CharacterController>("FreeCamera");
        free.gameObject.AddComponent<FreeCamera>();
        Host.SetAxis("Horizontal", 1f);
        Host.SetAxis("Vertical", 0.5f);
        Host.Step(2);
        // Horizontal 1 and Vertical 0.5 over two steps give x -0.10 and y 0.05. Both axes move
        // 0.05 per unit per step, with x in the opposite direction.
        Assert.Equal("(-0.10, 0.05, 0.00)", free.transform.position.ToString());

        Camera camera = Make<Camera>("Main Camera", "MainCamera");
        camera.transform.position = new Vector3(5f, 5f, -10f);
        PeriodicShake shake = camera.gameObject.AddComponent<PeriodicShake>();
        shake.PlayShake();
        Host.Step(10);
        // Mid-shake, the camera is off its start by less than 0.1 on x and y, while z stays
        // untouched.
        Assert.NotEqual(5f, camera.transform.position.x);
        Assert.InRange(camera.transform.position.x, 4.9f, 5.1f);
        Assert.InRange(camera.transform.position.y, 4.9f, 5.1f);
        Assert.Equal(-10f, camera.transform.position.z);
        shake.PlayShake();
        Host.Step(30);
        // Once the second shake has run out, the camera is back exactly at its start.
        Assert.Equal("(5.00, 5.00, -10.00)", camera.transform.position.ToString());
    }

    [Fact]
    public void WheelSpinsWithTheUpArrowAndSetsItsMotionAmount()
    {
        Rigidbody wheel = Body("Wheel", "Untagged");
        ExampleWheelController controller = wheel.gameObject.AddComponent<ExampleWheelController>();
        controller.acceleration = 100f;
        controller.motionVectorRenderer = Make<Renderer>("Blur");
        int motion = Shader.PropertyToID("_MotionAmount");
        Host.SetKey(KeyCode.UpArrow, true);
        Host.Step(6);
        // Holding Up spins the wheel about -x. The motion amount is 0.1 at -10 but 0.25, not 1.0,
        // at -100, so it doesn't scale with the spin.
        Assert.Equal(-10f, wheel.angularVelocity.x, 3);
        Assert.Equal(0.1f, controller.motionVectorRenderer.material.GetFloat(motion), 3);
        Host.Step(60);
        Assert.Equal(-100f, wheel.angularVelocity.x, 3);
        Assert.Equal(0.25f, controller.motionVectorRenderer.material.GetFloat(motion), 3);
    }

    [Fact]
    public void AnimatorBoolsFollowTheKillSwitchAndSetAnimation()
    {
        Animator animator = Make<Animator>("Character");
        animator.gameObject.AddComponent<KillSwitch>();
        AnimationControl control = animator.gameObject.AddComponent<AnimationControl>();
        Host.Step();
        Assert.False(animator.GetBool("isDead"));
        Host.SetKey(KeyCode.Alpha1, true);
        Host.Step();
        // Pressing 1 sets isDead through the KillSwitch.
        Assert.True(animator.GetBool("isDead"));

        control.SetAnimation("Run");
        control.SetAnimation("Jump");
        // Setting a new animation clears the previous bool, and idle clears the current one.
        Assert.False(animator.GetBool("Run"));
        Assert.True(animator.GetBool("Jump"));
        control.SetAnimationIdle();
        Assert.False(animator.GetBool("Jump"));
        control.SetDeathAnimation(3);
        // With a count of 3, the chosen death index falls in 0..2.
        Assert.InRange(animator.GetInteger("Death"), 0, 2);
    }
}
