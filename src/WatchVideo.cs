/*
 * Holds a LightImage reference; Start and Update do nothing.
 */
using UnityEngine;

public class WatchVideo : MonoBehaviour {

	public GameObject LightImage;

	void Start () {
		
	}

	void Update () {
		
	}
}
