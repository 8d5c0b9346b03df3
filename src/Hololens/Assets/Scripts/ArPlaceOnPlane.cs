using System.Collections.Generic;
using UnityEngine;
using UnityEngine.XR.ARFoundation;
using UnityEngine.XR.ARSubsystems;

// Plane 감지와 Touch 이벤트 동작
public class ArPlaceOnPlane : MonoBehaviour
{
    public ARRaycastManager arRaycaster;

    public GameObject placeObject;

    GameObject spawnObject;

    // Frame마다 이벤트가 있는지 Check
    // AR Camera Position을 기준으로 Touch Event가 발생되는 위치에 Ray Casting
    // 특정 지점의 Plane을 찾으면 해당 Plane의 Position값과 Rotation 획득!
    void Update()
    {
        PlaceObjectByTouch();
    }
    
    void PlaceObjectByTouch()
    {
        if(Input.touchCount > 0)
        {
            // Only the first touch is read, and every frame it stays down, so dragging moves the
            // object along the plane.
            Touch currentTouch = Input.GetTouch(0);
            
            List<ARRaycastHit> hitResults = new List<ARRaycastHit>();
            // Raycast hits come back sorted by distance, so hitResults[0] is the nearest plane
            // under the touch.
            if(arRaycaster.Raycast(currentTouch.position, hitResults, TrackableType.Planes))
            {
                Pose placePose = hitResults[0].pose;
                // Only one instance is ever spawned; later touches just move it.
                if(!spawnObject)
                {
                    spawnObject = Instantiate(placeObject, placePose.position, placePose.rotation);
                }
                else
                {
                    spawnObject.transform.position = placePose.position;
                    spawnObject.transform.rotation = placePose.rotation;
                }
            }
        }
    }
}
