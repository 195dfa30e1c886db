/*
 * setAndShowText puts the given string into this object's TextMeshPro text and activates the
 * object.
 */
using UnityEngine;
using TMPro;

public class TextEffects : MonoBehaviour {

	private void Awake () {
	}

	void Start () {
	}

	void Update () {		
	}

	public void setAndShowText (string mText){
		transform.GetComponent<TextMeshProUGUI> ().text = mText;
		gameObject.SetActive (true);
	}
}
