/*
 * Tests the relay levels, where control passes from one character to the next as each reaches its
 * destination. Horses builds two HorseWorking riders and a hidden "truckdrive". Prisoners builds
 * six prisoners, each with its own numbered script, plus a hidden bus and a hidden jail
 * destination. After each arrival the tests check which joystick script is enabled and that the
 * camera follows the next character; at the end they check which stage the level opens next, or
 * whether it ends with success.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

public class HandoverTests
{
    static GameObject camera;

    static GameObject[] Horses(int level)
    {
        camera = Level.Load(level);
        GameObject[] horses = { new GameObject("horseplayer1"), new GameObject("horseplayer2") };
        // The second horse stands 20 units away, so Level.Follows can tell which horse the camera
        // is on.
        horses[1].transform.position = new Vector3(20f, 0f, 0f);
        foreach (GameObject horse in horses) horse.AddComponent<HorseWorking>();
        new GameObject("truckdrive").SetActive(false);
        Level.Begin();
        return horses;
    }

    [Theory]
    [InlineData(3, false, true)]
    [InlineData(4, true, false)]
    [InlineData(6, false, false)]
    [InlineData(16, true, true)]
    public void HorsesHandOverInTheLevelsOrder(int level, bool reversed, bool endsInTruck)
    {
        GameObject[] horses = Horses(level);
        GameObject first = horses[reversed ? 1 : 0], second = horses[reversed ? 0 : 1];
        // The camera is aimed at the second horse before the first arrival, and after the
        // hand-over it is expected to follow that horse.
        camera.GetComponent<CameraFollow>().tar = second;
        Runner.ControllerHit(first, Level.Thing(reversed ? "destination 1" : "destination"));
        Runner.Step(0.1f);
        Assert.False(first.activeSelf);
        // The first arrival sets LevelStart.count to 1 in the reversed order and to 2 otherwise,
        // and it enables the matching joystick script: JoystickEvent when reversed, JoystickEvent1
        // otherwise.
        Assert.Equal(reversed ? 1 : 2, LevelStart.count);
        Assert.Equal(reversed, camera.GetComponent<JoystickEvent>().enabled);
        Assert.Equal(!reversed, camera.GetComponent<JoystickEvent1>().enabled);
        Level.Follows(camera, second);
        Runner.ControllerHit(second, Level.Thing(reversed ? "destination" : "destination 1"));
        Runner.Step(1.1f);
        Assert.Equal(endsInTruck, GameObject.Find("truckdrive") != null);
        // The truck stage shows "truckdrive" and removes "truckdummy"; otherwise the success
        // dialog opens within 1.1 seconds.
        Assert.Equal(endsInTruck, GameObject.Find("truckdummy") == null);
        Assert.Equal(!endsInTruck, Level.Success);
    }

    [Fact]
    public void ALevelWithoutHorsesIgnoresTheirDestinations()
    {
        GameObject[] horses = Horses(5);
        Runner.ControllerHit(horses[0], Level.Thing("destination"));
        Runner.ControllerHit(horses[0], Level.Thing("destination 1"));
        Runner.Step(1.1f);
        Assert.True(horses[0].activeSelf);
        // In level 5 neither destination counts, so the first horse stays, JoystickEvent1 stays
        // off and there is no success.
        Assert.False(camera.GetComponent<JoystickEvent1>().enabled);
        Assert.False(Level.Success);
    }

    static GameObject[] Prisoners(int level)
    {
        camera = Level.Load(level);
        GameObject[] prisoners = Enumerable.Range(1, 6).Select(i => new GameObject("stickprison" + i)).ToArray();
        prisoners[0].AddComponent<StickPrisonWorking>();
        prisoners[1].AddComponent<StickPrisonWorking2>();
        prisoners[2].AddComponent<StickPrisonWorking3>();
        prisoners[3].AddComponent<StickPrisonWorking4>();
        prisoners[4].AddComponent<StickPrisonWorking5>();
        prisoners[5].AddComponent<StickPrisonWorking6>();
        // The prisoners stand 10 units apart along x, so the camera check names exactly one of
        // them.
        for (int i = 0; i < 6; i++) prisoners[i].transform.position = new Vector3(10f * i, 0f, 0f);
        Level.Textures("busrace", "busbrake", "bushnadbrake", "busright", "busleft");
        new GameObject("bus").SetActive(false);
        new GameObject("jaildestination").SetActive(false);
        Level.Begin();
        return prisoners;
    }

    [Theory]
    [InlineData(3, 3, "bus")]
    [InlineData(9, 6, "bus")]
    [InlineData(7, 4, "heli")]
    [InlineData(12, 6, "heli")]
    [InlineData(10, 6, "none")]
    public void PrisonersArriveInTurnUntilTheLevelsLastStage(int level, int count, string stage)
    {
        GameObject[] prisoners = Prisoners(level);
        // stickmancounter is static and keeps its value from earlier tests, so the test checks
        // only the increase; LevelStart.count is reset for the same reason.
        int arrived = JoystickEvent.stickmancounter;
        LevelStart.count = 0;
        for (int i = 0; i < count; i++)
        {
            // Destinations are named "Destination", then "Destination 2", "Destination 3" and so
            // on.
            GameObject destination = Level.Thing(i == 0 ? "Destination" : "Destination " + (i + 1));
            Runner.ControllerHit(prisoners[i], destination);
            Runner.Step(0.02f);
            Assert.False(destination.activeSelf);
            Assert.False(prisoners[i].activeSelf);
            // The last prisoner has no next joystick to check, so the loop stops before the
            // joystick check.
            if (i + 1 == count) break;
            Assert.True(GameObject.Find("joystick" + (i + 2)).activeSelf);
            Level.Follows(camera, prisoners[i + 1]);
        }
        Assert.Equal(arrived + count, JoystickEvent.stickmancounter);
        Assert.Equal(stage == "bus", GameObject.Find("bus") != null);
        Assert.Equal(stage == "bus", GameObject.Find("busrace").GetComponent<UITexture>().enabled);
        Assert.Equal(stage == "heli", GameObject.Find("jaildestination") != null);
        Assert.Equal(stage == "bus" ? 2 : stage == "heli" ? 4 : 0, LevelStart.count);
    }

    [Fact]
    public void APrisonerIgnoresAnotherPrisonersDestination()
    {
        GameObject[] prisoners = Prisoners(3);
        int arrived = JoystickEvent.stickmancounter;
        GameObject destination = Level.Thing("Destination");
        // The second prisoner's script reacts only to its own destination, so touching the first
        // one changes nothing.
        Runner.ControllerHit(prisoners[1], destination);
        Assert.True(destination.activeSelf);
        Assert.True(prisoners[1].activeSelf);
        Assert.Equal(arrived, JoystickEvent.stickmancounter);
    }
}
