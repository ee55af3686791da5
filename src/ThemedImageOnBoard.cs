/*
 * Holds a RectTransform and an Image reference for other code to set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemedImageOnBoard : MonoBehaviour
{
    public RectTransform rect;
    public Image image;
}
