/*
 * Shows the linked SelectedImage object when ChangeImage is called.
 */
using UnityEngine;

public class ChangeImageOnClick : MonoBehaviour {

    public GameObject SelectedImage;

    public void ChangeImage(){
        SelectedImage.SetActive(true);
    }
}
