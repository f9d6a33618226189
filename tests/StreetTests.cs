/*
 * Checks what fills the street during a run. It covers emitters spawning cars, road blocks and
 * pickups, holders that ride ahead of the player, objects snapping to lanes, coins with the
 * multiplier and magnet, the turbo bonus and readouts, fuel, and city segments. Emitter puts an
 * emitter at a fixed spot with its prefab named after its type, and Spawned counts that prefab's
 * clones, so counts and spawn places can be checked per type. Behaviour is gated through
 * Controller's canPlay, playerCrashed and fuel statics.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class StreetTests : City
{
    /// <summary>
    /// Types in again resume spawning when fuel returns; types in once stay at zero afterwards in
    /// SpawnsStopWhileCrashedOrOutOfFuel.
    /// </summary>
    static readonly Type[] again = { typeof(CarsEmitterBAA), typeof(CarsEmitterBBA), typeof(CarsEmitterBBAA), typeof(RoadBlocksEmitterAAA) };
    static readonly Type[] once = { typeof(MoneyEmitter), typeof(TimesEmitter), typeof(MagnetEmitter), typeof(TunnelEmitter) };

    /// <summary>An emitter at x 0.3, z 40 whose prefab (or each of 40) is named after it.</summary>
    static Component Emitter(Type type)
    {
        // Every spawn is expected to appear at this spot, (0.3, 0, 40).
        Component emitter = At(Make(type.Name, type), 0.3f, 0, 40).GetComponent(type);
        GameObject prefab = Prefab(type.Name + "Spawn");
        // The first GameObject or GameObject[] field is taken as the prefab slot. An array gets 40
        // copies of one prefab, so whichever entry is used, the clone has the same name.
        FieldInfo f = type.GetFields().First(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(GameObject[]));
        f.SetValue(emitter, f.FieldType.IsArray ? Enumerable.Repeat(prefab, 40).ToArray() : prefab);
        return emitter;
    }
    static int Spawned(Type type) => Engine.clones.Count(c => c.name == type.Name + "Spawn(Clone)");

    [Fact]
    public void EmittersSpawnAtTheirPlaceAndInterval()
    {
        Controller.canPlay = true;
        foreach (Type t in again.Concat(once).Append(typeof(CarEmitter))) Emitter(t);
        Engine.Run(0.2f);
        // The car emitter spawns within the first 0.2 s.
        Assert.Equal(1, Spawned(typeof(CarEmitter)));
        Engine.Run(20f);
        // After 20.2 s the three car emitters have spawned six each, and times, magnet, tunnel and
        // car one each. The order is the first three of again, once without MoneyEmitter, then
        // CarEmitter.
        Assert.Equal(new[] { 6, 6, 6, 1, 1, 1, 1 }, again.Take(3).Concat(once.Skip(1)).Append(typeof(CarEmitter)).Select(Spawned));
        // Road block and coin counts are only known within a range.
        Assert.InRange(Spawned(typeof(RoadBlocksEmitterAAA)), 16, 20);
        Assert.InRange(Spawned(typeof(MoneyEmitter)), 19, 20);
        // Positions are compared as Vector3 text, which rounds each component.
        Assert.All(Engine.clones.Where(c => c.name.Contains("Spawn")), c => Assert.Equal(new Vector3(0.3f, 0, 40).ToString(), c.transform.position.ToString()));
    }

    [Fact]
    public void SpawnsStopWhileCrashedOrOutOfFuel()
    {
        foreach (Type t in again.Concat(once)) Emitter(t);
        (Controller.canPlay, Controller.playerCrashed) = (true, true);
        // Twenty seconds crashed and then twenty out of fuel must produce no spawn at all.
        Engine.Run(20f);
        (Controller.playerCrashed, Controller.fuel) = (false, false);
        Engine.Run(20f);
        Assert.DoesNotContain(Engine.clones, c => c.name.Contains("Spawn"));
        Controller.fuel = true;
        Engine.Run(20f);
        Assert.All(again, t => Assert.NotEqual(0, Spawned(t)));
        Assert.All(once, t => Assert.Equal(0, Spawned(t)));
    }

    [Fact]
    public void PressAndReleaseChangeTheIntervals()
    {
        var cars = (CarsEmitterBBA)Emitter(typeof(CarsEmitterBBA));
        var coins = (MoneyEmitter)Emitter(typeof(MoneyEmitter));
        Input.PressMouse(1, 1);
        Engine.Frame(0.1f);
        // While the mouse is held, the car interval falls to 0.4-0.8 and the coin interval is 1.
        // Release moves them to 0.7-1.2 and 2-3.
        Assert.InRange(cars.interval, 0.4f, 0.8f);
        Assert.Equal(1, coins.interval);
        Input.ReleaseMouse(1, 1);
        Engine.Frame(0.1f);
        Assert.InRange(cars.interval, 0.7f, 1.2f);
        Assert.InRange(coins.interval, 2, 3);
    }

    [Fact]
    public void HoldersKeepAheadAndRerollTheirLane()
    {
        float[] three = { -0.21f, 0.52f, 1.18f };
        var holders = new (Type, float, float[])[]
        {
            (typeof(CarsEmitterHolderBAA), 30, new[] { -0.56f, 0.25f, 0.92f }), (typeof(CarsEmitterHolderBBA), 30, new[] { -0.56f, 0.1f, 0.92f }),
            (typeof(CarsEmitterHolderBBAA), 30, new[] { -0.9920501f, -0.2295544f, 0.6151857f, 1.424365f }),
            (typeof(MagnetEmitterHolder), 30, three), (typeof(MoneyEmitterHolder), 20, three),
            (typeof(RoadBlocksEmitterHolderAAA), 20, three), (typeof(TimesEmitterHolderCity01), 20, three),
        }.Select(h => (Make(h.Item1.Name, h.Item1).transform, h.Item2, h.Item3, new System.Collections.Generic.HashSet<float>())).ToList();
        // Over 40 frames each holder stays its set distance ahead of the player and on one of its
        // listed lanes. The HashSet must end with more than one x, so the lane is rerolled.
        for (int i = 0; i < 40; i++)
        {
            Engine.Frame(0.1f);
            foreach (var (holder, ahead, lanes, seen) in holders)
            {
                Assert.Equal(player.transform.position.z + ahead, holder.position.z, 3);
                Assert.Contains(holder.position.x, lanes);
                seen.Add(holder.position.x);
            }
        }
        Assert.All(holders, h => Assert.True(h.Item4.Count > 1));
    }

    [Fact]
    public void LaneObjectsTakeTheirLaneAndMirroring()
    {
        foreach (var (type, lanes, flips) in new (Type, float[], bool)[]
                 {
                     (typeof(Center2Lanes), new[] { -0.42f, 0.19f }, false), (typeof(CenterObject), new[] { 0.19f }, false),
                     (typeof(CenterObjectLane010203), new[] { -0.69f, 0, 0.68f }, false), (typeof(CenterObjectflip), new[] { 0.19f }, true),
                     (typeof(Container02), new[] { 0.1979978f }, false), (typeof(Container03), new[] { -0.15f, 0.53f }, true),
                     (typeof(Container04), new[] { 0.19f }, true),
                 })
            for (int i = 0; i < 10; i++)
            {
                // Placed off-lane at x 5 with scale 3, so both the lane snap and any mirroring are
                // visible after a frame.
                GameObject lane = Thing(type.Name, type, 5, player.transform.position.z + 10);
                lane.transform.localScale = new Vector3(3, 1, 1);
                Engine.Frame(0.1f);
                Assert.Contains(lane.transform.position.x, lanes);
                // Mirroring types set scale x to 1 or -1; the others keep the 3.
                Assert.Contains(lane.transform.localScale.x, flips ? new[] { -1f, 1f } : new[] { 3f });
                Object.Destroy(lane);
            }
        // DestroyHolder keeps an object 18 behind the player and removes one 21 behind.
        GameObject near = At(Make("Near", typeof(DestroyHolder)), 0, 0, player.transform.position.z - 18);
        GameObject far = At(Make("Far", typeof(DestroyHolder)), 0, 0, player.transform.position.z - 21);
        Engine.Frame(0.1f);
        Assert.Equal((true, false), ((bool)near, (bool)far));
    }

    GameObject MagnetPickup(float z)
    {
        // The timer prefab holds a MagnetController child named Countdown. The pickup refers to
        // this prefab, and taking the pickup makes MagnetTimer(Clone).
        GameObject timer = Prefab("MagnetTimer");
        Add<MagnetController>("Countdown", typeof(GUIText)).transform.parent = timer.transform;
        GameObject magnet = Thing("Magnet", typeof(Magnet), 0, z);
        magnet.GetComponent<Magnet>().magnetController = timer;
        return magnet;
    }

    [Fact]
    public void CoinsMultiplierAndMagnetPay()
    {
        Controller.speed = 0;
        var money = Add<MoneyController>("MoneyController", typeof(GUIText));
        var times = Add<TimesController>("TimesController", typeof(GUIText));
        float z = player.transform.position.z;
        // The multiplier pickup is taken a frame before the coin, so the coin pays 20 while the
        // multiplier shows 2.
        Thing("Times", typeof(Times), 0, z + 0.5f);
        Engine.Frame(0.1f);
        Thing("Coin", typeof(Money), 0, z + 0.5f);
        Engine.Run(0.2f);
        Assert.Equal(("$ 20", "2", "money"), (money.guiText.text, times.guiText.text, rider.audio.lastClip.name));
        GameObject magnet = MagnetPickup(z + 0.5f);
        // The near coin is 5.5 ahead and half a unit to the side, the far coin 7 ahead, and the
        // last 1.5 behind.
        GameObject near = Thing("Coin", typeof(Money), 0.5f, z + 5.5f), far = Thing("Coin", typeof(Money), 0.5f, z + 7),
            behind = Thing("Coin", typeof(Money), 0.5f, z - 1.5f);
        Engine.Run(0.2f);
        // Taking the magnet destroys the pickup, sets the flag, starts the countdown at 10 and
        // plays the magnet clip.
        Assert.Equal((false, true, "10", "magnet"), ((bool)magnet, Controller.magnet, GameObject.Find("Countdown").guiText.text, rider.audio.lastClip.name));
        Engine.Run(1.1f);
        // Within 1.1 s the magnet pulls in the near coin, taking money from 20 to 40. It leaves
        // the far coin in place and the one behind untouched, and the countdown reads 9.
        Assert.Equal((40, false, true, true), (Controller.money, (bool)near, (bool)far, (bool)behind));
        Assert.Equal(z + 7, far.transform.position.z);
        Assert.Equal("9", GameObject.Find("Countdown").guiText.text);
        // After about ten seconds in all, the flag is off and the timer clone is gone.
        Engine.Run(9f);
        Assert.Equal((false, false), (Controller.magnet, (bool)GameObject.Find("MagnetTimer(Clone)")));
    }

    [Fact]
    public void SecondMagnetAndLateCoinsAreIgnored()
    {
        Controller.speed = 0;
        // With the magnet already on, a second pickup is not taken.
        Controller.magnet = true;
        float z = player.transform.position.z;
        GameObject magnet = MagnetPickup(z + 0.5f);
        Engine.Run(0.2f);
        Assert.True(magnet);
        (Controller.playerCrashed, Controller.times) = (true, 3);
        GameObject coin = Thing("Coin", typeof(Money), 0, z + 0.5f);
        Engine.Run(0.2f);
        Assert.Equal((true, 0), ((bool)coin, Controller.money));
        Assert.Empty(Engine.clones.Skip(1));
    }

    [Fact]
    public void TurboBonusIsBankedOnReleaseAndReadoutsShow()
    {
        var turbo = Add<TurboMoney>("Turbo", typeof(GUIText), typeof(Animation));
        (turbo.tMoneyShow, turbo.tMoneyHide) = (new AnimationClip { name = "show" }, new AnimationClip { name = "hide" });
        var distance = Add<DistanceController>("Distance", typeof(GUIText));
        var speed = Add<VariableTester>("Speed", typeof(GUIText));
        var fps = Add<FPSshow>("FPS", typeof(GUIText));
        var blind = Add<FPSshow>("FPS without text");
        (Controller.canPlay, Controller.money, Controller.fuel) = (true, 5, false);
        // Without fuel, holding the mouse earns no turbo money.
        Input.PressMouse(1, 1);
        Engine.Run(0.5f);
        Assert.Equal(0, Controller.turboMoney);
        Controller.fuel = true;
        // With fuel the bonus shows "+$ 10" and plays the show clip.
        Engine.Run(1.2f);
        Assert.Equal(("+$ 10", "show"), (turbo.guiText.text, turbo.animation.playing));
        // Release banks the bonus: money goes from 5 to 14, turboMoney returns to 0 and hide
        // plays.
        Input.ReleaseMouse(1, 1);
        Engine.Frame(0.1f);
        Assert.Equal((14, 0f, "hide"), (Controller.money, Controller.turboMoney, turbo.animation.playing));
        // FPS reads 10.00 because each frame is 0.1 s. An FPSshow without a GUIText disables
        // itself.
        Assert.Equal(("36.0", Controller.speed.ToString(), "10.00", false), (distance.guiText.text, speed.guiText.text, fps.guiText.text, blind.enabled));
        Controller.playerCrashed = true;
        Engine.Run(1f);
        // After the crash the distance readout stays at 36.0.
        Assert.Equal("36.0", distance.guiText.text);
    }

    [Fact]
    public void FuelDrainsWarnsAndEndsTheRun()
    {
        Controller.canPlay = true;
        // The marker's x is the fuel gauge; after 1 s it reads 0.285 - 0.006 = 0.279, while the
        // warning waits at x -0.32.
        GameObject marker = At(Make("Marker", typeof(TimesController2)), 0.4f, 0, 0);
        GameObject warning = Make("LowFuel", typeof(MessageLowFuel));
        Engine.Run(1f);
        Assert.Equal(0.285f - 0.006f, marker.transform.position.x, 4);
        Assert.Equal((true, false, -0.32f), (Controller.fuel, Controller.lowFuel, warning.transform.position.x));
        // At 0.1 the low-fuel flag is set and the warning moves to x 0.5.
        At(marker, 0.1f, 0, 0);
        Engine.Frame(0.1f);
        Assert.Equal((true, true, 0.5f), (Controller.fuel, Controller.lowFuel, warning.transform.position.x));
        // At 0.0601 the fuel runs out within 0.2 s. The run ends between 4.0 and 4.1 s after that,
        // with no fall animation and one score table.
        At(marker, 0.0601f, 0, 0);
        Engine.Run(0.2f);
        Assert.False(Controller.fuel);
        Engine.Run(3.8f);
        Assert.False(Controller.playerCrashed);
        Engine.Run(0.1f);
        Assert.Equal((true, null), (Controller.playerCrashed, rider.animation.playing));
        Assert.Single(Engine.clones, c => c.name == "ScoreTable(Clone)");
    }

    [Fact]
    public void SegmentsFollowOneAnotherAndGo()
    {
        // Starting from pitch 1 lets the check show a single 0.02 step.
        controller.audio.pitch = 1;
        GameObject segment = Prefab("Segment");
        // The segment prefab carries its own creator, so each clone can make the next segment.
        Add<CityCreator>("Creator", typeof(Collider)).transform.parent = segment.transform;
        GameObject first = Make("First");
        var creator = Add<CityCreator>("Creator", typeof(Collider));
        creator.location = segment;
        creator.transform.parent = first.transform;
        // The creator is 3 ahead of the player, the destructor 1 ahead, and the tunnel 79 behind.
        At(creator.gameObject, 0, 0, player.transform.position.z + 3);
        GameObject leaving = At(Make("Destructor", typeof(CityDestructor), typeof(Collider)), 0, 0, player.transform.position.z + 1);
        leaving.transform.parent = first.transform;
        GameObject tunnel = At(Make("Tunnel", typeof(CenterTunnel)), 3, 0, player.transform.position.z - 79);
        Engine.Run(0.5f);
        GameObject next = Engine.clones.Last();
        // Within 0.5 s a segment clone appears 69.4 past the creator and the creator is destroyed.
        // Pitch rises from 1 to 1.02, and the tunnel snaps to x 0.19.
        Assert.Equal(("Segment(Clone)", false), (next.name, (bool)creator));
        Assert.Equal(creator.transform.position.z + 69.4f, next.transform.position.z, 1);
        Assert.Equal(1.02f, controller.audio.pitch, 4);
        Assert.Equal(0.19f, tunnel.transform.position.x);
        Engine.Run(0.5f);
        // At 1 s the first segment is still there but the tunnel is gone; the first segment is
        // gone by 1.6 s.
        Assert.Equal((true, false), ((bool)first, (bool)tunnel));
        Engine.Run(0.6f);
        Assert.False(first);
    }
}
