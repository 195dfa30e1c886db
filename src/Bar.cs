/*
 * Sets the object's x scale to value / 100 through a LeanTween scale over speed, so 55 gives 0.55.
 */
using UnityEngine;

public class Bar : MonoBehaviour {

    public void SetValue (float value, float speed){
        LeanTween.scale(gameObject, new Vector3(value / 100, 1, 1), speed);
    }
}
