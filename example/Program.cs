// Plays the host's part: holds the behaviours as a Unity scene would and plays its frames.
using System.Reflection;
using UnityEngine;
using UnityEngine.XR.ARFoundation;

public class Scene
{
    public ARRaycastManager raycaster = Add<ARRaycastManager>();
    public ArPlaceOnPlane placer = Add<ArPlaceOnPlane>();
    public CenterObject center = Add<CenterObject>();
    public CubeFadeAction fade = Add<CubeFadeAction>();
    public TextScript text = Add<TextScript>();
    public DonChangeText log = Add<DonChangeText>();

    /// <summary>
    /// Each behaviour gets its own new GameObject, so GetComponent on one behaviour finds only what
    /// was added to that same object, never another behaviour's components.
    /// </summary>
    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    public Scene()
    {
        // The placer and the centring script share one raycaster, so a change to its planeTop
        // affects both scripts at once.
        placer.arRaycaster = center.arRaycaster = raycaster;
        placer.placeObject = new();
        center.placeObject = new();
        center.placeObject.SetActive(false);
        // The cube is the fade behaviour's own object, so the Renderer added next is the one that
        // GetComponent<Renderer> on the cube returns.
        fade.cube = fade.gameObject;
        fade.cube.AddComponent<Renderer>();
        text.gameObject.AddComponent<TextMesh>();
        log.DebugText = Add<TextMesh>();
    }

    public GameObject placed => (GameObject)typeof(ArPlaceOnPlane).GetField("spawnObject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(placer);

    public void Frames(int count, params Touch[] touches)
    {
        // Input.touches is static and stays set for every frame of this call, so one touch repeats
        // each frame; a call with no touches passes an empty array and clears it.
        Input.touches = touches;
        for (int i = 0; i < count; i++)
        {
            // Each frame ticks the behaviours in this fixed order. A Tick runs Start on the first
            // call only, then Update, then advances each running coroutine one step.
            foreach (MonoBehaviour behaviour in new MonoBehaviour[] { raycaster, placer, center, fade, text, log })
                behaviour.Tick();
        }
    }

    static void Main()
    {
        Scene scene = new();
        scene.Frames(1, new Touch(new(200, 300)));
        scene.center.SpawnObject("spawn");
        scene.fade.FadeOutBtn();
        // The fade starts after one frame, as in the tests, so these ten frames bring the cube's
        // alpha to 0.
        scene.Frames(10);
        scene.text.TextChange("Hello");
        scene.log.ChangeText("Placed");
        scene.log.ChangeColor("Green");
        System.Console.WriteLine($"chair {scene.placed.transform.position}, marker {scene.center.placeObject.transform.position}, cube {scene.fade.cube.GetComponent<Renderer>().material.color}, {scene.text.GetComponent<TextMesh>().text} {scene.log.DebugText.text} {scene.log.DebugText.color}");
    }
}
