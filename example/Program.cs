// Plays the engine's part for the pizza delivery level (index 3): builds the level as Unity would load
// it, delivers the contacts that the player makes, and steps the frames between them.
using System;
using System.Linq;
using UnityEngine;
using UnityHost;

static class Program
{
    static PizzaCarWorking carWorking;

    static void Main()
    {
        Runner.Load(3);
        // Tagged MainCamera so FindWithTag("MainCamera") returns it.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<GameDialogs>();
        camera.AddComponent<CameraFollow>();
        // Inactive, so GameObject.Find misses it and Play reports a dialog only once a script
        // activates it; Wire still finds it by name for GameDialogs.
        new GameObject("successdialog").SetActive(false);
        new GameObject("faileddialog").SetActive(false);

        GameObject player = new GameObject("Cartoon Boy");
        GameObject boy = new GameObject("boy");
        boy.transform.parent = player.transform;
        boy.AddComponent<Animation>();
        CartoonBoyWorking boyWorking = player.AddComponent<CartoonBoyWorking>();

        GameObject car = new GameObject("car");
        car.AddComponent<Rigidbody>().isKinematic = true;
        car.AddComponent<AudioSource>();
        carWorking = car.AddComponent<PizzaCarWorking>();
        // Play reads only race's enabled flag to print car or walking controls.
        foreach (string control in new[] { "race", "brake", "handbrake", "left", "right" })
        {
            new GameObject(control).AddComponent<UITexture>().enabled = false;
        }
        // An inactive parent hides its children, so Find misses all five icons until lifes is
        // activated.
        GameObject lifes = new GameObject("lifes");
        lifes.SetActive(false);
        for (int i = 1; i <= 5; i++) new GameObject("life" + i).transform.parent = lifes.transform;

        GameObject counter = new GameObject("Pizza Counter");
        GameObject driveCar = new GameObject("DriveCar");
        driveCar.SetActive(false);
        GameObject destination = new GameObject("Destination (1)");
        destination.SetActive(false);
        GameObject wall = new GameObject("Wall");
        // Set before Wire, which fills only null fields and would otherwise make an empty object
        // named maincamera.
        boyWorking.maincamera = carWorking.maincamera = camera;
        boyWorking.pizzacounter = counter;
        boyWorking.drivecar = driveCar;
        boyWorking.destination = destination;
        // Runs after every object above exists, since Wire creates a blank object for any field
        // name it cannot match.
        Runner.Wire();
        // 0.1 s is 5 frames of 0.02 s; the first of them runs Awake and Start.
        Play("The level starts", () => { }, 0.1f);
        Play("The boy picks up the pizza at the counter", () => Runner.ControllerHit(player, counter), 0.1f);
        // Contact checks only that the player is active, so this hit arrives even while DriveCar
        // is inactive.
        Play("The boy gets into the car", () => Runner.ControllerHit(player, driveCar), 0.1f);
        Play("The car hits a wall", () => Runner.Collide(car, wall), 0.1f);
        // 1 s is 50 frames, so a WaitForSeconds of up to about a second resumes before the print
        // while time scale is 1.
        Play("The pizza reaches the customer", () => Runner.ControllerHit(player, destination), 1f);
    }

    /// <summary>
    /// Delivers the player's contact, steps the frames after it and prints what the player sees: lives,
    /// controls and the open dialog.
    /// </summary>
    static void Play(string step, Action contact, float seconds)
    {
        contact();
        Runner.Step(seconds);
        int icons = Enumerable.Range(1, 5).Count(i => GameObject.Find("life" + i) != null);
        bool driving = GameObject.Find("race").GetComponent<UITexture>().enabled;
        // Success is checked first, so if both dialogs are open the line says success.
        string dialog = GameObject.Find("successdialog") != null ? "success" : GameObject.Find("faileddialog") != null ? "failure" : "none";
        Console.WriteLine(step + ": crashes " + carWorking.lifecount + ", life icons shown " + icons
            + ", controls " + (driving ? "car" : "walking") + ", dialog " + dialog);
    }
}
