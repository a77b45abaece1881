using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

// The scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The parts of a level that every test builds the same way.</summary>
static class Level
{
    /// <summary>Loads the level with "Main Camera" and its dialogs hidden.</summary>
    public static GameObject Load(int index)
    {
        Runner.Load(index);
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<GameDialogs>();
        camera.AddComponent<CameraFollow>();
        camera.AddComponent<JoystickEvent>();
        camera.AddComponent<JoystickEvent1>().enabled = false;
        new GameObject("successdialog").SetActive(false);
        new GameObject("faileddialog").SetActive(false);
        return camera;
    }

    /// <summary>Wires the fields and runs the first frame, as the level starts.</summary>
    public static void Begin()
    {
        Runner.Wire();
        Runner.Step(0.02f);
    }

    public static bool Success { get { return GameObject.Find("successdialog") != null; } }
    public static bool Failure { get { return GameObject.Find("faileddialog") != null; } }

    /// <summary>The level ends once: what stays in a ray, or a later crash, opens no dialog again.</summary>
    public static void ClosedDialogStaysClosed(string dialog, float seconds)
    {
        GameObject.Find(dialog).SetActive(false);
        Runner.Step(seconds);
        Assert.False(Success || Failure);
    }

    public static GameObject Thing(string name, string tag = "Untagged", float x = 0f, float y = 0f, float z = 0f, bool active = true)
    {
        GameObject thing = new GameObject(name) { tag = tag };
        thing.transform.position = new Vector3(x, y, z);
        thing.AddComponent<Collider>();
        thing.SetActive(active);
        return thing;
    }

    /// <summary>Controls shown as NGUI textures, hidden at the start.</summary>
    public static UITexture[] Textures(params string[] names)
    {
        return names.Select(n => { UITexture t = new GameObject(n).AddComponent<UITexture>(); t.enabled = false; return t; }).ToArray();
    }

    /// <summary>The five life icons under "lifes".</summary>
    public static GameObject[] Lives()
    {
        GameObject lifes = new GameObject("lifes");
        return Enumerable.Range(1, 5).Select(i => { GameObject l = new GameObject("life" + i); l.transform.parent = lifes.transform; return l; }).ToArray();
    }

    /// <summary>The camera stands at its offset from the object, a frame's move behind at most.</summary>
    public static void Follows(GameObject camera, GameObject target)
    {
        Vector3 gap = target.transform.position + camera.GetComponent<CameraFollow>().offset - camera.transform.position;
        Assert.True(gap.x * gap.x + gap.y * gap.y + gap.z * gap.z < 0.01f, "the camera is not following " + target.name);
    }
}
