/*
 * On a left click over this object, loads the FriendlyPlayerChoose scene.
 */
using UnityEngine;

public class StartFriendlyChoosePlayer : MonoBehaviour {

    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel("FriendlyPlayerChoose");
        }
    }
}
