/*
 * Drives the crash handling of five vehicle scripts through collisions, triggers and simulated
 * time, and checks lives, controls, helpers and the end dialogs. Car<T> loads a level, keeps its
 * camera in the static field and adds the vehicle, and Level.Begin then wires the fields and runs
 * the first frame before any Runner.Collide, Runner.Trigger or Runner.Step. Each timed rule is
 * pinned by two steps, one just before the expected moment and one just after it. Scene and field
 * are static, so each test rebuilds everything it uses.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

public class CrashTests
{
    /// <summary>
    /// Reassigned by every Car&lt;T&gt; call, so a test reads it only after building its vehicle.
    /// </summary>
    static GameObject camera;

    /// <summary>
    /// The new() constraint lets AddComponent&lt;T&gt; create the vehicle script; the Rigidbody and
    /// AudioSource go on first, so the script finds them when the level is wired.
    /// </summary>
    static GameObject Car<T>(int level = 3) where T : Component, new()
    {
        camera = Level.Load(level);
        GameObject car = new GameObject("car");
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        car.AddComponent<T>();
        return car;
    }

    /// <summary>
    /// Tagged "walkers", with a CharterScript and an Animation, so tests can see it stop walking
    /// and play "death".
    /// </summary>
    static GameObject Walker()
    {
        GameObject walker = Level.Thing("Walker", "walkers");
        walker.AddComponent<CharterScript>();
        walker.AddComponent<Animation>();
        return walker;
    }

    [Fact]
    public void PizzaCarHidesAnIconPerCrashAndFailsAtFive()
    {
        // Two things follow from the loop below. Each crash hides the last icon still shown: crash
        // 1 hides lives[4] and crash 5 hides lives[0]. The failure dialog opens between 3.96 and
        // 4.06 seconds after the fifth crash (0.02 + 0.04 + 3.9 seconds, then 0.1 seconds more).
        GameObject car = Car<PizzaCarWorking>();
        car.GetComponent<PizzaCarWorking>().maincamera = camera;
        UITexture[] controls = Level.Textures("race", "brake", "handbrake", "left", "right");
        // The controls start shown, so the later check can tell that the fifth crash hid them.
        controls.ToList().ForEach(c => c.enabled = true);
        GameObject[] lives = Level.Lives();
        Level.Begin();
        GameObject wall = Level.Thing("Wall");
        for (int crash = 1; crash <= 5; crash++)
        {
            Runner.Collide(car, wall);
            Runner.Step(0.02f);
            Assert.Equal(5 - crash, lives.Count(l => l.activeSelf));
            Assert.False(lives[5 - crash].activeSelf);
        }
        Runner.Step(0.04f);
        Assert.All(controls, c => Assert.False(c.enabled));
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.Null(GameObject.Find("lifes"));
        Runner.Step(3.9f);
        Assert.False(Level.Failure);
        Runner.Step(0.1f);
        Assert.True(Level.Failure);
        // Closing the dialog and waiting a second shows that the level fails only once.
        Level.ClosedDialogStaysClosed("faileddialog", 1f);
    }

    [Fact]
    public void PizzaCarFailsAtOnceOnAWalker()
    {
        GameObject car = Car<PizzaCarWorking>();
        car.GetComponent<PizzaCarWorking>().maincamera = camera;
        // The camera starts disabled, so the later check proves that the walker hit turns it back
        // on.
        camera.GetComponent<Camera>().enabled = false;
        Level.Textures("race", "brake", "handbrake", "left", "right");
        Level.Lives();
        GameObject walker = Walker();
        // The camera is aimed at the walker before the level starts, and the test expects it to be
        // following the walker 0.1 seconds after the hit.
        camera.GetComponent<CameraFollow>().tar = walker;
        Level.Begin();
        Runner.Collide(car, walker);
        Runner.Step(0.1f);
        Assert.Null(GameObject.Find("carcamera"));
        Assert.True(camera.GetComponent<Camera>().enabled);
        Level.Follows(camera, walker);
        Assert.False(walker.GetComponent<CharterScript>().enabled);
        Assert.True(walker.GetComponent<Animation>().IsPlaying("death"));
        Runner.Step(4f);
        // The failure comes between 0.1 and 4.1 seconds after the hit, with no crash count
        // involved.
        Assert.True(Level.Failure);
    }

    [Fact]
    public void PizzaCarStopsAStruckTrafficCarForFiveSeconds()
    {
        GameObject car = Car<PizzaCarWorking>();
        GameObject traffic = Level.Thing("CarBlue");
        CharterScript drive = traffic.AddComponent<CharterScript>();
        // The struck car is handed to the script through the tc7 field and not found by tag, so it
        // keeps the default tag.
        car.GetComponent<PizzaCarWorking>().tc7 = traffic;
        Level.Lives();
        Level.Begin();
        Runner.Collide(car, traffic);
        Runner.Step(4.9f);
        Assert.False(drive.enabled);
        // Stopping a traffic car still costs exactly one life; its driving resumes between 4.9 and
        // 5.1 seconds after the hit.
        Assert.Equal(1, car.GetComponent<PizzaCarWorking>().lifecount);
        Runner.Step(0.2f);
        Assert.True(drive.enabled);
    }

    [Fact]
    public void GroundDestinationAndBoyCostNoLife()
    {
        GameObject pizzaCar = Car<PizzaCarWorking>();
        Level.Lives();
        GameObject bus = new GameObject("bus");
        bus.AddComponent<PoliceBusWorking>();
        GameObject truck = new GameObject("truck");
        truck.AddComponent<TruckWorking>();
        Level.Begin();
        foreach (string tag in new[] { "Ground", "Destination", "Boy" })
        {
            // Name and tag are the same word, so the check holds whether a script looks at the
            // name or at the tag.
            GameObject thing = Level.Thing(tag, tag);
            foreach (GameObject vehicle in new[] { pizzaCar, bus, truck }) Runner.Collide(vehicle, thing);
        }
        Runner.Step(0.1f);
        Assert.Equal(0, pizzaCar.GetComponent<PizzaCarWorking>().lifecount);
        Assert.Equal(0, bus.GetComponent<PoliceBusWorking>().lifecount);
        Assert.Equal(0, truck.GetComponent<TruckWorking>().lifecount);
    }

    [Fact]
    public void PoliceBusFreezesAndSucceedsAtTheAD()
    {
        GameObject bus = Car<PoliceBusWorking>();
        Level.Lives();
        Level.Begin();
        GameObject ad = Level.Thing("AD");
        // One frame runs before the trigger, as in play.
        Runner.Step(0.1f);
        Runner.Trigger(bus, ad);
        Assert.False(ad.activeSelf);
        Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
        Runner.Step(1f);
        // Reaching the AD ends the level with success within a second.
        Assert.True(Level.Success);
    }

    [Fact]
    public void PoliceBusFailsAfterFiveCrashes()
    {
        GameObject bus = Car<PoliceBusWorking>();
        GameObject[] lives = Level.Lives();
        Level.Begin();
        GameObject wall = Level.Thing("Wall");
        for (int crash = 1; crash <= 4; crash++) Runner.Collide(bus, wall);
        Runner.Step(0.1f);
        // Four crashes hide lives[4] down to lives[1], which leaves only the first icon shown.
        Assert.Equal(new[] { true, false, false, false, false }, lives.Select(l => l.activeSelf));
        Runner.Collide(bus, wall);
        Runner.Step(0.1f);
        Assert.Null(GameObject.Find("lifes"));
        Assert.False(Level.Failure);
        Runner.Step(1f);
        Assert.True(Level.Failure);
        // The 4.2-second wait is longer than the time from crash to dialog, so a dialog queued
        // twice would show up here.
        Level.ClosedDialogStaysClosed("faileddialog", 4.2f);
    }

    [Fact]
    public void TrafficStopHaltsATrafficCarAndItsWheelsForEightSeconds()
    {
        GameObject bus = Car<TrafficStop>();
        // The "Traffic" tag marks this car as traffic; its four wheel children each carry a
        // tyrerotate1, so the test can see the wheels stop with the car.
        GameObject traffic = Level.Thing("Taxi", "Traffic");
        CharterScript drive = traffic.AddComponent<CharterScript>();
        tyrerotate1[] wheels = Enumerable.Range(0, 4).Select(i =>
        {
            GameObject wheel = new GameObject("wheel" + i);
            wheel.transform.parent = traffic.transform;
            return wheel.AddComponent<tyrerotate1>();
        }).ToArray();
        Level.Begin();
        Runner.Collide(bus, traffic);
        // A second hit on an untagged lamp must not cut the eight-second stop short.
        Runner.Collide(bus, Level.Thing("Lamp"));
        float stoppedAt = traffic.transform.position.z;
        Runner.Step(7.9f);
        // The car stays at the same z for 7.9 seconds, starts driving again before 8.1 seconds,
        // and has moved forward along z a second after that.
        Assert.Equal(stoppedAt, traffic.transform.position.z);
        Assert.All(wheels, w => Assert.False(w.enabled));
        Runner.Step(0.2f);
        Assert.True(drive.enabled);
        Assert.All(wheels, w => Assert.True(w.enabled));
        Runner.Step(1f);
        Assert.True(traffic.transform.position.z > stoppedAt);
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(10, true)]
    [InlineData(4, false)]
    public void TruckSucceedsAtDestination3InLevels3And10(int level, bool success)
    {
        GameObject truck = Car<TruckWorking>(level);
        UITexture[] controls = Level.Textures("truckrace", "truckbrake", "truckhandbrake", "truckleft", "truckright");
        controls.ToList().ForEach(c => c.enabled = true);
        Level.Lives();
        Level.Begin();
        Runner.Trigger(truck, Level.Thing("Destination 3"));
        // A successful arrival freezes the truck, removes "arrow3" and hides the controls within
        // the trigger call itself, before any step.
        Assert.Equal(success, truck.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(success, GameObject.Find("arrow3") == null);
        Assert.All(controls, c => Assert.Equal(!success, c.enabled));
        Runner.Step(2.1f);
        Assert.Equal(success, Level.Success);
    }

    [Fact]
    public void TruckLosesALifeAndFailsOnAWalkerOnceThoughFiveCrashesFollow()
    {
        GameObject truck = Car<TruckWorking>();
        Level.Textures("truckrace", "truckbrake", "truckhandbrake", "truckleft", "truckright");
        GameObject[] lives = Level.Lives();
        GameObject walker = Walker();
        Level.Begin();
        Runner.Collide(truck, walker);
        Runner.Step(0.1f);
        // Hitting a walker costs one life (lives[4]), freezes the truck and plays the walker's
        // "death" animation.
        Assert.False(lives[4].activeSelf);
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.True(walker.GetComponent<Animation>().IsPlaying("death"));
        // Four wall crashes after the walker make five hits in all, yet the dialog opens only
        // once, as the closing check shows.
        for (int crash = 2; crash <= 5; crash++) Runner.Collide(truck, Level.Thing("Wall"));
        Runner.Step(4f);
        Assert.True(Level.Failure);
        Level.ClosedDialogStaysClosed("faileddialog", 4.2f);
    }

    [Fact]
    public void TruckWoringSucceedsAtTheDestination()
    {
        // No lives or control textures are built, since this script's arrival needs neither.
        GameObject truck = Car<TruckWoring>();
        Level.Begin();
        Runner.Trigger(truck, Level.Thing("Destination"));
        // Success is checked straight after the trigger, with no step in between.
        Assert.True(Level.Success);
    }
}
