using UnityEngine;

/// <summary>
/// Waste bin: accepts items whose recyclable flag matches the bin type.
/// </summary>
public class Drop : MonoBehaviour
{
    public enum WasteType { Recyclable, NonRecyclable }
    public WasteType containerType; // Тип мусора для этого бака

    // Смещение точки привязки относительно контейнера (настраивается в инспекторе)
    public Vector3 snapOffset = Vector3.zero; 

    // Проверка, можно ли сюда выбросить предмет
    public bool CanAccept(GameObject item)
    {
        WasteData waste = item.GetComponent<WasteData>();
        // An item without WasteData is always rejected.
        if (waste == null) return false;

        if (containerType == WasteType.Recyclable && waste.isRecyclable)
            return true;
        if (containerType == WasteType.NonRecyclable && !waste.isRecyclable)
            return true;

        return false;
    }

    // Получение точки для привязки предмета с учётом смещения
    public Vector3 GetSnapPosition()
    {
        // The snap point follows the bin, so moving the bin moves it too.
        return transform.position + snapOffset;
    }
}
