/*
 * Points the attached Canvas at the scene's main camera when it starts.
 */
using UnityEngine;

public class AddMainCameraToCanvas : MonoBehaviour
{

    void Start()
    {
        GetComponent<Canvas>().worldCamera = Camera.main;
    }
}
