/*
 * Checks the riding part of a run on the city scene that City builds before each test. It covers
 * the start countdown, the character emitter, forward motion and steering, jumps and crouches, the
 * objects that follow the player, collisions with the crash sequence, and pausing. Tests set
 * Controller's static fields directly, feed keys, touches and clicks through Input, and advance
 * the clock with Engine.Frame and Engine.Run, so each expected time is the sum of the steps taken
 * before it. Results are read from Controller statics, component state and the names of clones the
 * engine has made.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RideTests : City
{
    /// <summary>
    /// Joins, with commas, the names of clones that still exist and still end in "(Clone)". The c
    /// &amp;&amp; test drops destroyed objects, so an empty string means every countdown message is
    /// gone.
    /// </summary>
    static string Countdown() => string.Join(",", Engine.clones.Where(c => c && c.name.EndsWith("(Clone)")).Select(c => c.name));

    [Fact]
    public void RunStartResetsStateAndCountsDown()
    {
        (Controller.money, Controller.times, Controller.playerCrashed, Controller.magnet) = (50, 3, true, true);
        // These values and the ones set on the line above differ from a fresh run. The check after
        // the first frame can then show that starting a run sets pitch to 1, money to 0 and times
        // to 1, and clears the crash and magnet flags.
        controller.audio.pitch = 2;
        // Its first frame is expected to load an interstitial ad, which is checked right after.
        Add<GamePlayController>("GamePlayController");
        var countdown = Add<Message321GO>("Message321GO");
        (countdown.three, countdown.two, countdown.one, countdown.go) = (Prefab("three"), Prefab("two"), Prefab("one"), Prefab("go"));
        Engine.Frame(0.1f);
        Assert.True(AdmobAd.Instance().interstitialLoaded);
        Assert.Equal((1f, 0, 1, false, false), (controller.audio.pitch, Controller.money, Controller.times, Controller.playerCrashed, Controller.magnet));
        Assert.Equal("three(Clone)", Countdown());
        // Counting from the first frame: three is still shown at 2.0 s and replaced by two at 2.1
        // s. One shows at 3.1 s. canPlay is still false at 4.0 s, and go appears with canPlay true
        // at 4.1 s. By 6.1 s no message is left, so each message replaces the one before.
        Engine.Run(1.9f);
        Assert.Equal("three(Clone)", Countdown());
        Engine.Run(0.1f);
        Assert.Equal("two(Clone)", Countdown());
        Engine.Run(1f);
        Assert.Equal("one(Clone)", Countdown());
        Engine.Run(0.9f);
        Assert.False(Controller.canPlay);
        Engine.Run(0.1f);
        Assert.Equal("go(Clone)", Countdown());
        Assert.True(Controller.canPlay);
        Engine.Run(2f);
        Assert.Equal("", Countdown());
    }

    [Fact]
    public void EmitterMakesTheSelectedCharacterOnly()
    {
        // City's emitter is expected to put the character under the Player object.
        Assert.Equal(player.transform, rider.transform.parent);
        // Selects the second character, so only player02 may be instantiated.
        Controller.player = 2;
        var emitter = Add<PlayerEmitter>("Emitter");
        (emitter.player01, emitter.player02) = (Prefab("One"), Prefab("Two"));
        Engine.Frame(0.1f);
        Assert.Equal("Two(Clone)", Engine.clones.Last().name);
        // There are two clones in all: the rider from City's emitter and Two. A clone of One would
        // make three.
        Assert.Equal(2, Engine.clones.Count);
    }

    [Fact]
    public void PlayerRidesSteersAndStops()
    {
        Controller.canPlay = true;
        float start = player.transform.position.z;
        Engine.Run(1f);
        // One second of play moves the player about 8 units forward, in line with the reported
        // speed of 8.04.
        Assert.Equal(8, player.transform.position.z - start, 1);
        Assert.Equal(8.04f, Controller.speed, 2);
        // Holding right for 0.3 s moves x from 0 to 0.6, about 2 units per second.
        Input.PressKey("right");
        Engine.Run(0.3f);
        Input.ReleaseKey("right");
        Assert.Equal(0.6f, player.transform.position.x, 3);
        // A device tilt with y 0.1 steers left: x goes from 0.6 to 0.2 in 0.5 s and the rider yaws
        // a few degrees below 360. The tilt stays set for the rest of the test.
        Input.acceleration = new Vector3(0, 0.1f, 0);
        Engine.Run(0.5f);
        Assert.Equal(0.2f, player.transform.position.x, 3);
        Assert.InRange(rider.transform.eulerAngles.y, 354, 359.9f);
        Engine.Run(1.5f);
        // At that rate another 1.5 s would reach -1.0, so x stopping at -0.79 shows the left
        // limit.
        Assert.Equal(-0.79f, player.transform.position.x, 3);
        // Once crashed, the player's z no longer changes.
        Controller.playerCrashed = true;
        float z = player.transform.position.z;
        Engine.Run(1f);
        Assert.Equal(z, player.transform.position.z);
    }

    [Fact]
    public void SteeringIsClampedAlsoWhenNotPlaying()
    {
        Input.PressKey("right");
        Engine.Run(1f);
        // canPlay is still false from the reset statics, yet holding right for a second ends at
        // the 1.07 right-hand limit.
        Assert.Equal(1.07f, player.transform.position.x, 3);
    }

    [Fact]
    public void JumpAndCrouchLastSixTenths()
    {
        Controller.canPlay = true;
        // The sound is started so the test can see the jump stop it and the landing restart it.
        player.audio.Play();
        Input.PressKey("up");
        Engine.Frame(0.1f);
        Input.ReleaseKey("up");
        Assert.True(Controller.isJumping);
        Assert.StartsWith("jump", rider.animation.playing);
        Assert.Equal(("PlayerShadow", "skateUp", false), (shadow.animation.playing, rider.audio.lastClip.name, player.audio.isPlaying));
        // After 0.6 s the jump is over, and the run animation, the skateDown clip and the player's
        // sound return.
        Engine.Run(0.6f);
        Assert.False(Controller.isJumping);
        Assert.Equal(("run", "skateDown", true), (rider.animation.playing, rider.audio.lastClip.name, player.audio.isPlaying));

        // A mostly vertical swipe from y 500 down to 100 crouches and cancels any jump. Swipe
        // itself takes 0.5 s, so the crouch is still on when checked.
        Swipe(200, 500, 220, 100);
        Assert.Equal((true, false, "crouch"), (Controller.isCrouch, Controller.isJumping, rider.animation.playing));
        // The crouch ends within the next 0.6 s, and an upward swipe then starts a jump.
        Engine.Run(0.6f);
        Assert.False(Controller.isCrouch);
        Swipe(200, 100, 220, 500);
        Assert.True(Controller.isJumping);
    }

    [Fact]
    public void CameraShadowAndBackdropFollowThePlayer()
    {
        // The tilted shadow is expected to come back to zero rotation.
        shadow.transform.rotation = Quaternion.Euler(10, 20, 30);
        GameObject point = At(Make("CameraPoint"), 0, 1, 10);
        GameObject follow = Make("MainCamera", typeof(SmoothFollow));
        GameObject camera = Make("Camera", typeof(Camera));
        GameObject city = Make("BackGroundCity", typeof(BackGroundCity));
        var lane = Add<LaneSet>("Lane");
        lane.laneSet = point;
        // Five seconds lets each follower settle. The shadow's rotation is zeroed, the backdrop
        // sits 28 ahead of the player, and the lane takes the z of its laneSet point, 10.
        Engine.Run(5f);
        Assert.Equal(Vector3.zero.ToString(), shadow.transform.eulerAngles.ToString());
        Assert.Equal(new Vector3(0, 6, 0).ToString(), follow.transform.position.ToString());
        Assert.Equal(50, camera.transform.position.z, 3);
        Assert.Equal(player.transform.position.z + 28, city.transform.position.z, 3);
        Assert.Equal(10, lane.transform.position.z);
    }

    [Fact]
    public void ObstacleAheadCrashesTheRun()
    {
        Controller.canPlay = true;
        player.audio.Play();
        // A CollisionDown 3 units ahead is reached within 0.5 s at about 8 units per second while
        // standing.
        Thing("Block", typeof(CollisionDown), 0, 3);
        Engine.Run(0.5f);
        // Crashed also requires that the shadow was destroyed and that the rider plays playerFall.
        Assert.True(Crashed);
        Assert.Equal(("crash", false, false), (rider.audio.lastClip.name, player.audio.isPlaying, Controller.canPlay));
        // The score table comes after a delay: it is absent at 0.5 s and present by 1.5 s.
        Assert.Null(GameObject.Find("ScoreTable(Clone)"));
        Engine.Run(1f);
        Assert.True(GameObject.Find("ScoreTable(Clone)"));
    }

    [Fact]
    public void JumpsAndCrouchesClearOnlyTheirObstacles()
    {
        // Each row gives the jump and crouch flags and whether a hit must crash. CollisionDown and
        // CarSlowCollisionDown are cleared by jumping, and CollisionUp only by crouching. The
        // UpDown types crash even when jumping, Grids even when crouching, Cars when doing
        // neither, and CollisionDown when crouching.
        foreach (var (type, jumping, crouching, crash) in new[]
                 {
                     (typeof(CollisionDown), true, false, false), (typeof(CarSlowCollisionDown), true, false, false),
                     (typeof(CollisionUp), false, true, false), (typeof(CollisionUp), true, false, true),
                     (typeof(CollisionUpDown), true, false, true), (typeof(CarSlowCollisionUpDown), true, false, true),
                     (typeof(Grids), false, true, true), (typeof(Cars), false, false, true), (typeof(CollisionDown), false, true, true),
                 })
        {
            (Controller.canPlay, Controller.playerCrashed, Controller.isJumping, Controller.isCrouch) = (true, false, jumping, crouching);
            // Half a unit ahead, so the hit happens in the next frame.
            GameObject obstacle = Thing("Obstacle", type, 0, player.transform.position.z + 0.5f);
            Engine.Frame(0.1f);
            Assert.True(crash == Controller.playerCrashed, type.Name);
            // Destroying the obstacle and taking one more frame keeps it away from the next row.
            // The flags are set again at the top of each row because a crash clears canPlay.
            Object.Destroy(obstacle);
            Engine.Frame(0.1f);
        }
    }

    [Fact]
    public void NothingHitsBeforePlayOrTwice()
    {
        // A hit while canPlay is false does not crash.
        Thing("Block", typeof(CollisionUpDown), 0, player.transform.position.z + 0.5f);
        Engine.Frame(0.1f);
        Assert.False(Controller.playerCrashed);
        Controller.canPlay = true;
        // The grid hit crashes. canPlay is set again so the car hit could count, but with
        // playerCrashed still true it must not, which leaves a single score table.
        Thing("Grid", typeof(Grids), 0, player.transform.position.z + 0.5f);
        Engine.Frame(0.1f);
        Controller.canPlay = true;
        Thing("Car", typeof(Cars), 0, player.transform.position.z);
        Engine.Run(2f);
        Assert.True(Crashed);
        Assert.Single(Engine.clones, c => c.name == "ScoreTable(Clone)");
    }

    [Fact]
    public void CarsDriveAndObstaclesGoFiveBehind()
    {
        GameObject car = Thing("Car", typeof(Cars), 0, 50);
        // Turned 90 degrees, the car drives along x, moving 2 units in one second.
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        GameObject slow = Thing("Slow", typeof(CarSlowCollisionUpDown), 0, 50);
        Controller.playerCrashed = true;
        Engine.Run(1f);
        Assert.Equal(new Vector3(2, 0, 50).ToString(), car.transform.position.ToString());
        // The slow obstacle moves 2 units toward the player, from z 50 to 48.
        Assert.Equal(48, slow.transform.position.z, 3);
        float z = player.transform.position.z;
        // Near objects sit 4.7 behind the player and far ones 5.2 behind, with x 5 keeping them
        // out of the player's path. One frame later every far object is destroyed and every near
        // one kept.
        var near = new[] { typeof(CollisionDown), typeof(CollisionUp), typeof(Grids), typeof(CarSlowCollisionDown), typeof(Cars) }
            .Select(t => Thing("Near", t, 5, z - 4.7f)).ToList();
        var far = new[] { typeof(CollisionDown), typeof(CollisionUp), typeof(CollisionUpDown), typeof(Grids), typeof(Cars),
            typeof(CarSlowCollisionDown), typeof(CarSlowCollisionUpDown) }.Select(t => Thing("Far", t, 5, z - 5.2f)).ToList();
        Engine.Frame(0.1f);
        Assert.All(far, o => Assert.False(o));
        Assert.All(near, o => Assert.True(o));
    }

    [Fact]
    public void PauseStopsTimeAndSoundUntilContinueOrMenu()
    {
        // Pause needs a GUITexture. Make gives it a 100x50 inset at screen 0,0, so Tap's point at
        // (10,10) lands on it.
        var pause = Add<Pause>("Pause", typeof(GUITexture));
        pause.ShowAds = Prefab("ShowAds", typeof(ShowAds));
        (pause.positionXMenu, pause.positionYMenu, pause.positionXContinue, pause.positionYContinue) = (0, 0, 0, 300);
        Make("Volume", typeof(ButtonVolumeController));
        Controller.canPlay = true;
        Tap(pause.gameObject);
        Engine.Frame(0.1f);
        float z = player.transform.position.z;
        Engine.Run(1f);
        // While paused, the time scale and both volumes are 0 and the player does not move.
        Assert.Equal((0f, 0, 0f, z), (Time.timeScale, Controller.volume, AudioListener.volume, player.transform.position.z));
        // GuiClick measures y from the top. The point (100, 400) picks continue, which restores
        // time, sets the volume to 5 and clears isPaused.
        GuiClick(100, 400);
        Engine.Frame(0.1f);
        Assert.Equal((1f, 5, 1f, false), (Time.timeScale, Controller.volume, AudioListener.volume, Controller.isPaused));
        // Clicking the collider pauses again within the same step.
        Click(pause.gameObject);
        Assert.Equal(0, Time.timeScale);
        // The point (100, 100) picks the menu: time resumes, MenuMain loads and a ShowAds clone is
        // the last one made.
        GuiClick(100, 100);
        Assert.Equal((1f, 5, "MenuMain"), (Time.timeScale, Controller.volume, Application.loadedLevelName));
        Assert.Equal("ShowAds(Clone)", Engine.clones.Last().name);
    }
}
