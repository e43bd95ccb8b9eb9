using UnityEngine;

/// Кнопка: выключает один объект и включает другой
public class SwitchButton : MonoBehaviour
{
    [Header("GameObjects to switch")]
    public GameObject toDisable; // объект, который нужно выключить

    public GameObject toEnable; // объект, который нужно включить

    /// <summary>
    /// Метод, срабатывающий при нажатии кнопки
    /// </summary>
    public void SwitchObjects()
    {
        // The disable comes first, so when both fields point to the same object it ends up
        // enabled.
        if (toDisable != null)
            toDisable.SetActive(false);

        if (toEnable != null)
            toEnable.SetActive(true);
    }
}
