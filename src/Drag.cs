using UnityEngine;

/// <summary>
/// Dragged waste item: picked up with the mouse, dropped on the nearest bin within range, and
/// locked in place once a bin accepts it.
/// </summary>
public class Drag : MonoBehaviour
{
    private Vector3 offset;
    private bool isDragging = false;

    private Vector3 startPosition;
    /// <summary>
    /// Once true, the item can never be grabbed or moved again.
    /// </summary>
    private bool isSorted = false; // Чтобы предмет не возвращался после сортировки

    void Start()
    {
        startPosition = transform.position;
    }

    void OnMouseDown()
    {
        if (isSorted) return; // Если уже отсортирован, нельзя схватить

        isDragging = true;
        // Keeps the grab point under the cursor instead of snapping the item's centre to it.
        offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseDrag()
    {
        if (isDragging && !isSorted)
        {
            Vector3 newPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Keeps the item on the z = 0 plane, whatever depth the camera conversion returns.
            newPosition.z = 0f;
            transform.position = newPosition + offset;
        }
    }

    void OnMouseUp()
    {
        if (isDragging && !isSorted)
        {
            isDragging = false;
            // A null result means no bin was within range, so the item goes back to where it
            // started.
            Drop closestDrop = FindClosestDrop();
            if (closestDrop != null)
            {
                if (closestDrop.CanAccept(gameObject)) 
                {
                    // Фиксация предмета на позиции перетаскивания
                    transform.position = closestDrop.GetSnapPosition();
                    isSorted = true; // фиксируем как сортированный
                    // Called at most once per item, because isSorted blocks any further drops.
                    LevelManager.Instance.ItemSorted(); // отметка об отсортировке
                }
                else
                {
                    // если не подходит, вернуть обратно
                    transform.position = startPosition;
                }
            }
            else
            {
                // если не попал в зону сей зоны
                transform.position = startPosition;
            }
        }
    }

    Drop FindClosestDrop()
    {
        // Only bins closer than 1 world unit count; the nearest of those wins.
        float closestDistance = 1f; // радиус поиска
        Drop selectedDrop = null;

        foreach (Drop drop in FindObjectsOfType<Drop>())
        {
            // Vector2 ignores z, so only the x and y distance matters.
            float distance = Vector2.Distance(transform.position, drop.transform.position);
            if (distance < closestDistance)
            {
                closestDistance = distance;
                selectedDrop = drop;
            }
        }

        return selectedDrop;
    }

    void Update()
    {
        if (isDragging && !isSorted)
        {
            // This runs every frame, so it keeps the grab offset just as OnMouseDrag does.
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
            mousePos.z = 0f;
            transform.position = mousePos;
        }
    }
}
