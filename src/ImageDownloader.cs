using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Downloads an image and shows it on this object's RawImage. On an error it logs a warning and
/// keeps what it showed.
/// </summary>
[RequireComponent(typeof(RawImage))]
public class ImageDownloader : MonoBehaviour
{
    public void DownloadImage(string url)
    {
        StartCoroutine(Download(url));
    }

    IEnumerator Download(string url)
    {
        WWW www = new WWW(url);
        yield return www;

        if (www.error == null)
        {
            GetComponent<RawImage>().texture = www.texture;
        }
        else
        {
            Debug.LogWarning("Image download failed: " + www.error);
        }
    }
}
