/*
 * Tests four plane behaviours (AeroplaneFunctions, AeroplaneFunctions1, AireplaneController and
 * PlaneWork) by building a plane through Plane<T>, starting the level, placing tagged things with
 * Level.Thing and then advancing simulated time with Runner.Step or firing a contact directly with
 * Runner.Trigger. Staggered steps separate the immediate reaction from the later verdict. A blast
 * or a kinematic body shows up within a fraction of a second, while Level.Success or Level.Failure
 * is only checked as true after a further step of about a second.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

public class PlaneTests
{
    /// <summary>
    /// Loads the level (2 unless given) before the plane is created. The Rigidbody is added before
    /// T, so it already exists when T is attached.
    /// </summary>
    static GameObject Plane<T>(int level = 2) where T : Component, new()
    {
        Level.Load(level);
        GameObject plane = new GameObject("plane");
        plane.AddComponent<Rigidbody>();
        plane.AddComponent<T>();
        return plane;
    }

    [Fact]
    public void AeroplaneFunctionsSucceedsOnADestinationAheadThoughAWallStandsAtTheSide()
    {
        // LevelStart.count is static and outlives earlier tests, so it is reset here for the count
        // of 3 checked below to cover this test alone.
        LevelStart.count = 0;
        GameObject plane = Plane<AeroplaneFunctions>();
        Level.Begin();
        Level.Thing("Field", "Destination", z: 5f);
        Level.Thing("Tower", x: -12f);
        // After 0.5 s the plane is already kinematic but the level is not yet won. Success only
        // holds after the further 0.6 s, and the tower 12 units to the side never produces a
        // blast.
        Runner.Step(0.5f);
        Assert.Equal(3, LevelStart.count);
        Assert.True(plane.GetComponent<Rigidbody>().isKinematic);
        Assert.False(Level.Success);
        Runner.Step(0.6f);
        Assert.True(Level.Success);
        Assert.False(Level.Failure);
        Assert.Null(GameObject.Find("blast(Clone)"));
    }

    [Fact]
    public void AeroplaneFunctionsBlastsAndFailsOnAnObstacleAtTheSide()
    {
        Plane<AeroplaneFunctions>();
        Level.Begin();
        Level.Thing("Tower", x: -12f);
        Runner.Step(0.2f);
        // The blast is created by this point, at height 1.5, but the failure verdict waits for the
        // later step.
        Assert.Equal(1.5f, GameObject.Find("blast(Clone)").transform.position.y);
        Assert.False(Level.Failure);
        Runner.Step(1f);
        Assert.True(Level.Failure);
        Assert.False(Level.Success);
        Level.ClosedDialogStaysClosed("faileddialog", 1.2f);
    }

    /// <summary>
    /// Two cases leave the plane flying with no outcome after 2 s: a Ground-tagged hill 5 ahead,
    /// and an untagged hill 12 ahead, which is beyond reach.
    /// </summary>
    [Theory]
    [InlineData("Ground", 5f)]
    [InlineData("Untagged", 12f)]
    public void AeroplaneFunctionsIgnoresTheGroundAndWhatIsOutOfReach(string tag, float distance)
    {
        GameObject plane = Plane<AeroplaneFunctions>();
        Level.Begin();
        Level.Thing("Hill", tag, z: distance);
        Runner.Step(2f);
        Assert.False(plane.GetComponent<Rigidbody>().isKinematic);
        Assert.False(Level.Success || Level.Failure);
    }

    [Fact]
    public void AeroplaneFunctions1BlastsAtBlastposDestroysThePlaneAndStopsTime()
    {
        Plane<AeroplaneFunctions1>();
        Level.Begin();
        // blastpos is moved after Level.Begin, so the blast must appear at its position, not at
        // the bird's. The ToString comparison rounds to two decimals, which avoids exact float
        // equality.
        GameObject.Find("blastpos").transform.position = new Vector3(4f, 5f, 6f);
        Level.Thing("Bird", y: 1.5f);
        Runner.Step(0.2f);
        Assert.Equal("(4.00, 5.00, 6.00)", GameObject.Find("blast(Clone)").transform.position.ToString());
        // Removing the first blast and stepping again checks that no second blast is spawned while
        // the bird is still there.
        Object.Destroy(GameObject.Find("blast(Clone)"));
        Runner.Step(0.1f);
        Assert.Null(GameObject.Find("blast(Clone)"));
        Assert.Null(GameObject.Find("arrow"));
        // After a further second the plane object is gone and Time.timeScale is 0.
        Runner.Step(1f);
        Assert.Null(GameObject.Find("plane"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Level.Failure);
    }

    [Fact]
    public void AeroplaneFunctions1HidesDestinationAndArrowOnLvlcmplt()
    {
        Plane<AeroplaneFunctions1>();
        Level.Begin();
        Level.Thing("Runway", "lvlcmplt", y: 1.5f);
        Runner.Step(0.1f);
        Assert.Null(GameObject.Find("destination"));
        Assert.Null(GameObject.Find("arrow"));
        Assert.True(Level.Success);
        Assert.False(Level.Failure);
        // A bird is added only after success is recorded, ahead of the success dialog check.
        Level.Thing("Bird", y: 1f);
        Level.ClosedDialogStaysClosed("successdialog", 1.2f);
    }

    /// <summary>
    /// Each row gives the tag touched and the expected outcome. A tree fails and leaves
    /// blastparticles, the destination succeeds without them, and ground gives neither. The results
    /// are read straight after Runner.Trigger, with no time step.
    /// </summary>
    [Theory]
    [InlineData("Tree", false, true)]
    [InlineData("Destination", true, false)]
    [InlineData("Ground", false, false)]
    public void AireplaneControllerFailsOnAnObstacleSucceedsOnTheDestinationAndIgnoresTheGround(string tag, bool success, bool failure)
    {
        GameObject plane = Plane<AireplaneController>();
        Level.Begin();
        Runner.Trigger(plane, Level.Thing("Thing", tag));
        Assert.Equal(success, Level.Success);
        Assert.Equal(failure, Level.Failure);
        Assert.Equal(failure, GameObject.Find("blastparticles(Clone)") != null);
    }

    /// <summary>
    /// Creates five enabled Images under the names the PlaneWork tests rely on. They are expected
    /// disabled after success or a crash and still enabled otherwise.
    /// </summary>
    static Image[] PlaneControls()
    {
        Image[] images = new Image[5];
        string[] names = { "planeleft", "planeright", "planebrake", "planeracebackground", "planeracehandle" };
        for (int i = 0; i < 5; i++) images[i] = new GameObject(names[i]).AddComponent<Image>();
        return images;
    }

    /// <summary>
    /// The destination counts whether it lies 9 ahead or 15 to either side. Within 0.02 s it is
    /// deactivated and arrowplane is gone, and 0.1 s later the plane is kinematic and the controls
    /// are off.
    /// </summary>
    [Theory]
    [InlineData(0f, 9f)]
    [InlineData(-15f, 0f)]
    [InlineData(15f, 0f)]
    public void PlaneWorkHidesTheDestinationAndTheControlsOnSuccess(float x, float z)
    {
        GameObject plane = Plane<PlaneWork>();
        Image[] controls = PlaneControls();
        Level.Begin();
        GameObject destination = Level.Thing("Airport", "Destination", x: x, z: z);
        Runner.Step(0.02f);
        Assert.False(destination.activeSelf);
        Assert.Null(GameObject.Find("arrowplane"));
        Runner.Step(0.1f);
        Assert.True(plane.GetComponent<Rigidbody>().isKinematic);
        Assert.All(controls, c => Assert.False(c.enabled));
        Assert.True(Level.Success);
    }

    [Fact]
    public void PlaneWorkHidesTheControlsAndBlastsOnAnObstacle()
    {
        Plane<PlaneWork>();
        Image[] controls = PlaneControls();
        Level.Begin();
        // The cliff at x 18 lies farther to the side than the 15-unit destinations above, yet
        // still hides the controls and blasts within 0.12 s.
        Level.Thing("Cliff", x: 18f);
        Runner.Step(0.12f);
        Assert.All(controls, c => Assert.False(c.enabled));
        Assert.NotNull(GameObject.Find("blast(Clone)"));
        Assert.False(Level.Failure);
        Runner.Step(1f);
        Assert.True(Level.Failure);
        Level.ClosedDialogStaysClosed("faileddialog", 1.2f);
    }

    [Fact]
    public void PlaneWorkIgnoresGroundAndPlayer()
    {
        Plane<PlaneWork>();
        Image[] controls = PlaneControls();
        Level.Begin();
        // Player- and Ground-tagged things near the plane change nothing over 2 s.
        Level.Thing("Wingman", "Player", z: 5f);
        Level.Thing("Field", "Ground", x: -5f);
        Runner.Step(2f);
        Assert.All(controls, c => Assert.True(c.enabled));
        Assert.False(Level.Success || Level.Failure);
    }
}
