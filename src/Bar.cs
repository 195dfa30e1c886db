using UnityEngine;

public class Bar : MonoBehaviour {
}
