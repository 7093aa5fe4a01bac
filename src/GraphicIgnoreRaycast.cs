/*
 * Returning false for every point makes UI graphics on this object ignore raycasts, so taps reach
 * elements behind them.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraphicIgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter {

    public bool IsRaycastLocationValid (Vector2 screenPoint, Camera eventCamera) {
        // ignore UI raycast hit
        return false;
    }
}
