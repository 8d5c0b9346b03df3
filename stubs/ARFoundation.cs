// A stand-in for AR Foundation's plane raycast: one flat plane, seen from above, under screen rows up to planeTop.
using System.Collections.Generic;

namespace UnityEngine.XR.ARSubsystems
{
    public enum TrackableType { Planes }
}

namespace UnityEngine.XR.ARFoundation
{
    public record struct ARRaycastHit(Pose pose);

    public class ARRaycastManager : MonoBehaviour
    {
        public float planeTop = 720;

        /// <summary>
        /// trackableTypes is ignored here; AR Foundation returns only hits of those types.
        /// </summary>
        public bool Raycast(Vector3 screenPoint, List<ARRaycastHit> hitResults, ARSubsystems.TrackableType trackableTypes)
        {
            if (screenPoint.y > planeTop) return false;
            hitResults.Add(new(new(new(screenPoint.x / 1000, 0, screenPoint.y / 1000), new())));
            return true;
        }
    }
}
