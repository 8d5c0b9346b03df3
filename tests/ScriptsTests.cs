/*
 * xUnit tests that build a new Scene for each test and drive it through Scene.Frames, with touches
 * where needed. They check the ground placement of the spawned object, the centre marker, the
 * cube's alpha fade and the text and colour changes. The stub raycaster hits when a screen point's
 * y is at most planeTop and maps (x, y) to (x/1000, 0, y/1000), so the expected positions follow
 * from that mapping.
 */
using UnityEngine;
using Xunit;

public class ScriptsTests
{
    Scene scene = new();

    [Fact]
    public void TouchSpawnsThenMovesOneCopy()
    {
        scene.Frames(1, new Touch(new(200, 300)));
        GameObject placed = scene.placed;
        Assert.Equal(new Vector3(0.2f, 0, 0.3f), placed.transform.position);
        scene.Frames(1, new Touch(new(500, 100)));
        scene.raycaster.planeTop = 200;
        // With planeTop at 200, the row 300 misses the plane, so the copy stays where the touch at
        // (500, 100) put it: (0.5, 0, 0.1).
        scene.Frames(1, new Touch(new(0, 300)));
        Assert.Same(placed, scene.placed);
        Assert.Equal(new Vector3(0.5f, 0, 0.1f), placed.transform.position);
    }

    [Fact]
    public void CenterWaitsForPlaneAndSpawnObject()
    {
        Transform marker = scene.center.placeObject.transform;
        scene.raycaster.planeTop = 300;
        scene.Frames(1);
        scene.raycaster.planeTop = 720;
        scene.Frames(1);
        // The plane is hit on this frame, but the marker stays at the origin until SpawnObject is
        // called.
        Assert.Equal(new Vector3(0, 0), marker.position);
        scene.center.SpawnObject("spawn");
        scene.Frames(1);
        Assert.True(scene.center.placeObject.activeSelf);
        // The stub camera's screen is 1280 by 720, so its centre is (640, 360), and the raycast
        // maps that to (0.64, 0, 0.36).
        Assert.Equal(new Vector3(0.64f, 0, 0.36f), marker.position);
    }

    [Fact]
    public void FadeOutBtnFadesATenthAFrame()
    {
        scene.Frames(1);
        scene.fade.FadeOutBtn();
        Material material = scene.fade.cube.GetComponent<Renderer>().material;
        scene.Frames(9);
        Assert.Equal(0.1f, material.color.a);
        scene.Frames(1);
        Assert.Equal(0, material.color.a);
    }

    [Fact]
    public void TextsAndColours()
    {
        scene.Frames(1);
        scene.text.TextChange("Hi");
        scene.log.ChangeText("Log");
        scene.log.ChangeColor("Red");
        Assert.Equal("Hi", scene.text.GetComponent<TextMesh>().text);
        Assert.Equal("Log", scene.log.DebugText.text);
        // Color32 converts implicitly to Color, so the expected value is compared as (208/255,
        // 92/255, 92/255, 1).
        Assert.Equal(new Color32(208, 92, 92, 255), scene.log.DebugText.color);
        scene.log.ChangeColor("Purple");
        // A colour name that ChangeColor does not recognise, here "Purple", leaves the text white.
        Assert.Equal(Color.white, scene.log.DebugText.color);
    }
}
