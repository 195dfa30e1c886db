using UnityEngine;

public class TextEffects : MonoBehaviour {

	private void Awake () {
	}

	void Start () {
	}

	void Update () {		
	}

	public void setAndShowText (string mText){
	}
}
