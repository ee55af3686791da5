/*
 * Loads the player's challenges from the server and builds one ChallengeCell per entry under
 * parent. Start hides the list at once, shows the known avatar, and after a quarter second posts
 * the player's identifier, nickname, avatar and app version. WaitForRequest then parses the JSON
 * reply, stores the server's avatar URL on the player, instantiates the cells and animates the
 * list back in. On a request error only a warning is logged, and the list stays hidden.
 */
using UnityEngine;
using SimpleJSON;
using System.Collections;

public class ChallengesScrollRectContent : MonoBehaviour
{
    public RectTransform parent;
    public GameObject prefab;
    public ImageDownloader currentPlayerAvatarImageDownloader;
    public UITransitionPositionAlternativeAnimator scrollRectTransitionAnimator;

    const string baseURL = "https://api.game-studio.example/challenges/v1/getChallenges.json";

    void Start()
    {
        // Shows whatever avatar is already stored, which may be empty until the server reply
        // arrives.
        currentPlayerAvatarImageDownloader.DownloadImage(Singleton<ApplicationManager>.Instance.CurrentPlayer.Avatar());
        scrollRectTransitionAnimator.AnimateDisappear(0);
        // Invoke calls the method by name, so renaming AddChallengeCells would silently stop this
        // call.
        Invoke("AddChallengeCells", 0.25f);
    }

    void AddChallengeCells()
    {
        WWWForm form = new WWWForm();
        form.AddField("udid", Singleton<ApplicationManager>.Instance.CurrentPlayer.GetUniqueIdentifier());

        // The nickname is only sent when it is non-empty.
        if (Singleton<ApplicationManager>.Instance.CurrentPlayer.nickname.Length > 0)
        {
            form.AddField("nickname", Singleton<ApplicationManager>.Instance.CurrentPlayer.nickname);
        }

        form.AddField("avatar", Singleton<ApplicationManager>.Instance.CurrentPlayer.Avatar());
        form.AddField("device_token", string.Empty);
        form.AddField("version", BundleVersion.version);

        WWW www = new WWW(baseURL, form);
        StartCoroutine(WaitForRequest(www));
    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            JSONClass response = JSON.Parse(www.text).AsObject;

            // Downloads the server's image only when the player had no stored avatar, so an avatar
            // already on screen is not replaced.
            if (Singleton<ApplicationManager>.Instance.CurrentPlayer.Avatar().Length == 0)
            {
                currentPlayerAvatarImageDownloader.DownloadImage(response ["currentPlayer"] ["image_large"]);
            }

            Singleton<ApplicationManager>.Instance.CurrentPlayer.avatarURL = response ["currentPlayer"] ["image_large"];

            JSONArray challenges = response ["challenges"].AsArray;

            // Each element is cast to JSONClass, so challenges must be an array of objects.
            foreach (JSONClass challenge in challenges)
            {
                var newItem = Instantiate(prefab);

                RectTransform rt = newItem.GetComponent<RectTransform>();
                // Passing false keeps the prefab's local layout instead of its world position
                // under the new parent.
                rt.SetParent(parent, false);

                ChallengeCell cc = newItem.GetComponent<ChallengeCell>();
                cc.ConfigureForChallenge(challenge);
            }

            scrollRectTransitionAnimator.AnimateAppear(0);
        }
        else
        {
            Debug.LogWarning("WWW Error: " + www.error);
        }
    }
}
