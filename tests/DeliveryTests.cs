/*
 * Tests the on-foot pizza delivery run by CartoonBoyWorking, from picking up the pizza and driving
 * to the hand-over at the door. Delivery(level) builds the player with a hidden-able "boy" child,
 * a "pizzaboy" whose walking starts disabled and who is the camera's second target, the car
 * controls and a frozen "car", then starts the level. Runner.ControllerHit stands for the player
 * walking into a trigger. Progress is read from CartoonBoyWorking's static flags and from
 * LevelStart.count.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class DeliveryTests
{
    static GameObject camera, player, pizzaboy;

    static GameObject Delivery(int level)
    {
        camera = Level.Load(level);
        player = new GameObject("Cartoon Boy");
        GameObject boy = new GameObject("boy");
        boy.transform.parent = player.transform;
        boy.AddComponent<Animation>();
        pizzaboy = new GameObject("pizzaboy");
        pizzaboy.AddComponent<Animation>();
        // Walking starts off, so the tests can see the door scene turn it on and off again.
        pizzaboy.AddComponent<CharterScript>().enabled = false;
        camera.GetComponent<CameraFollow>().tar2 = pizzaboy;
        Level.Textures("race", "brake", "handbrake", "left", "right");
        // The car starts frozen, so getting into it can be seen to release it.
        new GameObject("car").AddComponent<Rigidbody>().isKinematic = true;
        player.AddComponent<CartoonBoyWorking>().maincamera = camera;
        Level.Begin();
        return boy;
    }

    [Fact]
    public void PicksUpThePizzaDrivesAndDeliversInLevel3()
    {
        GameObject boy = Delivery(3);
        Runner.ControllerHit(player, Level.Thing("Pizza Counter"));
        Assert.True(CartoonBoyWorking.pizzawalk);
        Assert.True(GameObject.Find("drivecar").activeSelf);
        Runner.ControllerHit(player, Level.Thing("DriveCar"));
        // Entering the car moves LevelStart.count to 2, hides the boy, shows the driving controls
        // and hands the view away from "Main Camera".
        Assert.Equal(2, LevelStart.count);
        Assert.False(boy.activeSelf);
        Assert.True(GameObject.Find("race").GetComponent<UITexture>().enabled);
        Assert.False(camera.GetComponent<Camera>().enabled);
        Assert.False(GameObject.Find("car").GetComponent<Rigidbody>().isKinematic);
        Runner.ControllerHit(player, Level.Thing("Destination (1)"));
        // After 0.5 seconds the boy stands idle and there is no success yet; success comes before
        // 0.7 seconds.
        Runner.Step(0.5f);
        Assert.True(boy.GetComponent<Animation>().IsPlaying("idle"));
        Assert.False(Level.Success);
        Runner.Step(0.2f);
        Assert.True(Level.Success);
    }

    [Theory]
    [InlineData(4, 9f)]
    [InlineData(6, 7f)]
    [InlineData(10, 0f)]
    public void ThePizzaBoyWalksTheLastStretchBeforeSuccess(int level, float walk)
    {
        Delivery(level);
        Runner.ControllerHit(player, Level.Thing("Destination (1)"));
        Runner.Step(0.2f);
        Assert.Equal(3, LevelStart.count);
        Assert.Equal(walk > 0f, pizzaboy.GetComponent<CharterScript>().enabled);
        Assert.Equal(walk > 0f, pizzaboy.GetComponent<Animation>().IsPlaying("pizzawalk"));
        if (walk > 0f) Level.Follows(camera, pizzaboy);
        Runner.Step(walk + 1.8f);
        Assert.False(pizzaboy.GetComponent<CharterScript>().enabled);
        Assert.False(Level.Success);
        Runner.Step(0.2f);
        Assert.True(Level.Success);
    }

    [Fact]
    public void ASecondCustomerComesFirstInLevel5()
    {
        Delivery(5);
        // "drivecar2" is hidden first, so the test can see the first customer's stop show it
        // again.
        GameObject.Find("drivecar2").SetActive(false);
        Runner.ControllerHit(player, Level.Thing("Destination (1)"));
        Assert.True(CartoonBoyWorking.secondcustomer);
        Runner.Step(0.7f);
        Assert.True(GameObject.Find("drivecar2").activeSelf);
        // The first customer is removed, and the level goes on without success.
        Assert.Null(GameObject.Find("customer"));
        Assert.False(Level.Success);
        GameObject secondCar = Level.Thing("DriveCar (1)");
        Runner.ControllerHit(player, secondCar);
        Assert.False(secondCar.activeSelf);
        Assert.True(GameObject.Find("destination3").activeSelf);
        Runner.ControllerHit(player, Level.Thing("Destination (3)"));
        Runner.Step(0.7f);
        Assert.True(Level.Success);
    }

    [Fact]
    public void ALevelWithoutADeliveryIgnoresTheDestination()
    {
        Delivery(2);
        GameObject destination = Level.Thing("Destination (1)");
        Runner.ControllerHit(player, destination);
        // Twelve seconds is longer than every wait in the delivery levels, so the level would have
        // ended by now if the destination counted.
        Runner.Step(12f);
        Assert.True(destination.activeSelf);
        Assert.False(Level.Success);
    }
}
