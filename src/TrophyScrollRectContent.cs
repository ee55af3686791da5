/*
 * Builds one TrophyCell under parent for each trophy in TrophiesManager, in array order, once at
 * Start.
 */
using UnityEngine;

public class TrophyScrollRectContent : MonoBehaviour
{
    public RectTransform parent;
    public GameObject prefab;

    void Start()
    {
        AddTrophyCells();
    }

    void AddTrophyCells()
    {
        TrophiesManager trophiesManager = Singleton<TrophiesManager>.Instance;

        for (int i = 0; i < trophiesManager.AllTrophies.Length; i++)
        {
            var newItem = Instantiate(prefab);

            RectTransform rt = newItem.GetComponent<RectTransform>();
            // Passing false keeps the prefab's local layout under the new parent.
            rt.SetParent(parent, false);

            TrophyCell tc = newItem.GetComponent<TrophyCell>();
            tc.ConfigureForTrophy(trophiesManager.AllTrophies[i]);
        }
    }
}
