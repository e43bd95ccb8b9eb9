/*
 * Counts items dropped into a matching container through the static Instance, which Drag reaches,
 * and swaps currentLevelObject for nextLevelObject once the count reaches totalItems.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager Instance;

    private int sortedItems = 0;
    public int totalItems = 6; // всего предметов в игровом уровне

    public GameObject currentLevelObject;
    public GameObject nextLevelObject;

    void Awake()
    {
        Instance = this;
        if (nextLevelObject != null)
        {
            nextLevelObject.SetActive(false);
        }
    }

    public void ItemSorted()
    {
        sortedItems++;
        // With totalItems 6, the sixth call swaps; later calls just repeat the swap.
        if (sortedItems >= totalItems)
        {
            if (currentLevelObject != null) currentLevelObject.SetActive(false);
            if (nextLevelObject != null) nextLevelObject.SetActive(true);
        }
    }
}
