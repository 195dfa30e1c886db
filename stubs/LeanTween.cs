// Stand-in for the LeanTween asset: with no frames to spread a tween over, it sets the end value at once.
using UnityEngine;

public static class LeanTween {

    public static void scale (GameObject gameObject, Vector3 to, float time) {
        gameObject.transform.localScale = to;
    }
}
