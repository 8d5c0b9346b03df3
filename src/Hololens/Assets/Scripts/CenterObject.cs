/*
 * Places a given object on the first detected plane straight ahead of the camera, once at start
 * and then every frame after any string reaches SpawnObject. The string only works as a switch,
 * since its content is never read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.XR.ARFoundation;
using UnityEngine.XR.ARSubsystems;

public class CenterObject : MonoBehaviour
{
    public ARRaycastManager arRaycaster;
    public GameObject placeObject;

    string SpawnMessage;

    void Start()
    {
        UpdateCenterObject();
    }

    public void SpawnObject(string msg)
    {
        SpawnMessage = msg;
    }

    void Update()
    {
        if (SpawnMessage != null)
        {
            UpdateCenterObject();
        }
    }

    void UpdateCenterObject()
    {
        // Viewport (0.5, 0.5) is the screen centre, e.g. pixel (960, 540) on a 1920x1080 screen.
        Vector3 screenCenter = Camera.main.ViewportToScreenPoint(new Vector3(0.5f, 0.5f));
        List<ARRaycastHit> hitResults = new List<ARRaycastHit>();
        arRaycaster.Raycast(screenCenter, hitResults, TrackableType.Planes);
        // The raycast's return value is ignored, so this count check handles a miss, and the
        // object is then left as it is.
        if (hitResults.Count > 0)
        {
            Pose placePose = hitResults[0].pose;
            placeObject.SetActive(true);
            placeObject.transform.SetPositionAndRotation(placePose.position, placePose.rotation);
        }
    }
}
