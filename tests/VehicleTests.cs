/*
 * Tests the vehicle hand-over route plus the standard car controls and the Mudguard, Suspension
 * and SkidTrail parts. Transport builds a camera, a truck dummy with three parts, five inactive
 * destination markers and one VehicleTransportationController object per vehicle, with only the
 * route's first vehicle active. The route tests trigger each vehicle on its marker and expect that
 * vehicle and marker to vanish, the vehicle's dummy and the next vehicle and marker to appear, and
 * success only after the last leg. The car tests build a CarController with CarUserControl through
 * Car() and drive it via Runner.SetAxis.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class VehicleTests
{
    /// <summary>
    /// Each name gets an object "&lt;name&gt;Use" carrying a controller, and each name except Truck
    /// also gets "&lt;name&gt;Dummy".
    /// </summary>
    static readonly string[] Vehicles = { "Bike1", "Bike2", "QBike1", "QBike2", "PoliceCar1", "PoliceCar2", "Truck" };

    /// <summary>Every vehicle with its controller, the first one of the route in use.</summary>
    static GameObject[] Transport(int level, string first)
    {
        Level.Load(level);
        new GameObject("PlayerCamera").AddComponent<RGSK.PlayerCamera>();
        GameObject truckDummy = new GameObject("TruckDummy");
        for (int i = 0; i < 3; i++) new GameObject("part" + i).transform.parent = truckDummy.transform;
        // Markers are named "Destination 1" to "Destination 5" and start inactive. markers[i] is
        // assigned to the controller member "Destination" + (i + 1).
        GameObject[] markers = Enumerable.Range(1, 5).Select(i => Level.Thing("Destination " + i, active: false)).ToArray();
        foreach (string vehicle in Vehicles)
        {
            // Dummies start inactive, so GameObject.Find can only see one after a controller
            // activates it. The truck's dummy is TruckDummy, built above.
            if (vehicle != "Truck") new GameObject(vehicle + "Dummy").SetActive(false);
            GameObject use = new GameObject(vehicle + "Use");
            VehicleTransportationController controller = use.AddComponent<VehicleTransportationController>();
            Runner.Set(controller, vehicle, true);
            for (int i = 0; i < 5; i++) Runner.Set(controller, "Destination" + (i + 1), markers[i]);
            // Only the first vehicle's Use object is active, so the others are invisible to
            // GameObject.Find until the route reaches them.
            use.SetActive(vehicle == first);
        }
        Level.Begin();
        return markers;
    }

    [Theory]
    [InlineData(9, "QBike1 3,QBike2 4,Bike1 1,Bike2 2,Truck 5")]
    [InlineData(3, "Bike1 1,Bike2 2")]
    public void EachVehicleDrivesItsLegOfTheLevelsRoute(int level, string route)
    {
        // Each leg is "vehicle marker". For example, "Bike1 1,Bike2 2" becomes {Bike1, 1}, {Bike2,
        // 2}, and the first leg activates markers[0].
        string[][] legs = route.Split(',').Select(leg => leg.Split(' ')).ToArray();
        Transport(level, legs[0][0])[int.Parse(legs[0][1]) - 1].SetActive(true);
        for (int i = 0; i < legs.Length; i++)
        {
            GameObject vehicle = GameObject.Find(legs[i][0] + "Use");
            // Runner.Trigger stands in for the vehicle reaching its marker, and one 0.02 s step
            // lets the hand-over run.
            Runner.Trigger(vehicle, GameObject.Find("Destination " + legs[i][1]));
            Runner.Step(0.02f);
            Assert.Null(GameObject.Find("Destination " + legs[i][1]));
            Assert.Null(GameObject.Find(legs[i][0] + "Use"));
            // The last leg has no next vehicle or marker, so its checks stop here, and success is
            // asserted once after the loop.
            if (i + 1 == legs.Length) break;
            Assert.NotNull(GameObject.Find(legs[i][0] + "Dummy"));
            Assert.NotNull(GameObject.Find(legs[i + 1][0] + "Use"));
            Assert.NotNull(GameObject.Find("Destination " + legs[i + 1][1]));
            Assert.False(Level.Success);
        }
        Assert.True(Level.Success);
    }

    [Theory]
    [InlineData(9, "Destination 4")]
    [InlineData(2, "Destination 3")]
    public void ADestinationOutOfTurnOrOutsideARouteDoesNothing(int level, string destination)
    {
        // markers[2] stays the object assigned as Destination3 but is renamed. In level 9 the
        // route expects Destination 3 for QBike1, and the new name is out of turn there. In either
        // case nothing may vanish and QBike2 must stay inactive.
        GameObject marker = Transport(level, "QBike1")[2];
        marker.name = destination;
        marker.SetActive(true);
        Runner.Trigger(GameObject.Find("QBike1Use"), marker);
        Runner.Step(0.1f);
        Assert.NotNull(GameObject.Find(destination));
        Assert.NotNull(GameObject.Find("QBike1Use"));
        Assert.Null(GameObject.Find("QBike2Use"));
    }

    [Fact]
    public void AVehicleSetsTheCameraForItselfWhenItStarts()
    {
        LevelStart.count = 0;
        Transport(9, "Truck");
        RGSK.PlayerCamera camera = GameObject.Find("PlayerCamera").GetComponent<RGSK.PlayerCamera>();
        // With the truck starting, the camera ends at distance 10.4, height 8.43 and look-at
        // height 4. LevelStart counts 2 starts, since LevelStart.count was reset first.
        Assert.Equal(new[] { 10.4f, 8.43f, 4f }, new[] { camera.distance, camera.height, camera.lookAtHeight });
        Assert.Equal(2, LevelStart.count);
    }

    /// <summary>
    /// Uses Runner.Load rather than Level.Load, and adds CarController before CarUserControl.
    /// </summary>
    static CarController Car()
    {
        Runner.Load(1);
        GameObject car = new GameObject("Car");
        CarController controller = car.AddComponent<CarController>();
        car.AddComponent<CarUserControl>();
        return controller;
    }

    [Fact]
    public void CarUserControlDrivesTheCarFromTheInputAxes()
    {
        CarController car = Car();
        Runner.SetAxis("Horizontal", 1f);
        Runner.SetAxis("Vertical", 1f);
        Runner.Step(1f);
        // Full right and forward input for 1 s gives a 25-degree steer angle and moves the car
        // past z 5 and x 0.5.
        Assert.Equal(25f, car.CurrentSteerAngle);
        Assert.True(car.transform.position.z > 5f);
        Assert.True(car.transform.position.x > 0.5f);
        float held = car.transform.position.z;
        // With Jump held, z stays exactly where it was over the next half second.
        Runner.SetAxis("Jump", 1f);
        Runner.Step(0.5f);
        Assert.Equal(held, car.transform.position.z);
    }

    [Fact]
    public void MudguardTurnsWithTheSteerAngleFromItsRestRotation()
    {
        CarController car = Car();
        GameObject guard = new GameObject("Mudguard");
        guard.transform.parent = car.transform;
        guard.transform.localRotation = Quaternion.Euler(10f, 0f, 0f);
        guard.AddComponent<Mudguard>().carController = car;
        Runner.SetAxis("Horizontal", 0.5f);
        // Half right input gives 0.5 × 25 = 12.5 degrees of steer, applied about y after the
        // 10-degree rest tilt about x. The second step must give the same result, so the turn does
        // not accumulate.
        string expected = (Quaternion.Euler(10f, 0f, 0f) * Quaternion.Euler(0f, 12.5f, 0f) * Vector3.forward).ToString();
        Runner.Step(0.5f);
        Assert.Equal(expected, (guard.transform.localRotation * Vector3.forward).ToString());
        Runner.Step(0.5f);
        Assert.Equal(expected, (guard.transform.localRotation * Vector3.forward).ToString());
    }

    [Fact]
    public void SuspensionFollowsItsWheelsOffset()
    {
        CarController car = Car();
        GameObject wheel = new GameObject("Wheel"), shock = new GameObject("Shock");
        wheel.transform.parent = shock.transform.parent = car.transform;
        wheel.transform.localPosition = new Vector3(0f, 0.5f, 0f);
        shock.transform.localPosition = new Vector3(0f, 1f, 0f);
        shock.AddComponent<Suspension>().wheel = wheel;
        // The first step sees the shock 0.5 above the wheel. Moving the wheel to (0.1, 0.3) must
        // then carry the shock to (0.1, 0.8), keeping that offset.
        Runner.Step(0.1f);
        wheel.transform.localPosition = new Vector3(0.1f, 0.3f, 0f);
        Runner.Step(0.1f);
        Assert.Equal("(0.10, 0.80, 0.00)", shock.transform.localPosition.ToString());
    }

    [Fact]
    public void SkidTrailLastsUnderItsWheelAndGoesAfterItsPersistTimeWhenLeft()
    {
        CarController car = Car();
        GameObject wheel = new GameObject("Wheel"), trail = new GameObject("Skid Trail");
        wheel.transform.parent = car.transform;
        trail.transform.parent = wheel.transform;
        // m_PersistTime is set through Runner.Set to 2 s.
        Runner.Set(trail.AddComponent<SkidTrail>(), "m_PersistTime", 2f);
        // Still under its wheel after 3 s, longer than the persist time, the trail stays active.
        Runner.Step(3f);
        Assert.True(trail.activeInHierarchy);
        // Moved under "Skid Trails", the trail survives 1.9 s and is gone by 2.1 s, matching the 2
        // s persist time.
        trail.transform.parent = new GameObject("Skid Trails").transform;
        Runner.Step(1.9f);
        Assert.True(trail.activeInHierarchy);
        Runner.Step(0.2f);
        Assert.False(trail.activeInHierarchy);
    }
}
