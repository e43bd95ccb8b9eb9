using UnityEngine;
using TMPro;

/// <summary>
/// Shows the next text on every left click, wrapping around at the end.
/// </summary>
public class WriteTyping : MonoBehaviour
{
    public TextMeshProUGUI uiText; // Текстовый компонент
    public string[] texts; // Массив текстов для вывода
    private int currentIndex = 0; // Текущий индекс текста из массива 

    void Update()
    {
        if (Input.GetMouseButtonDown(0)) // 0 = левая кнопка мыши
        {
            // Clicks anywhere on the screen count, including clicks on UI.
            SwitchText();
        }
    }

    void SwitchText()
    {
        // With an empty array or no text component, clicks are ignored.
        if (texts.Length == 0 || uiText == null)
            return;

        // Выводим текущий текст из массива мгновенно
        uiText.text = texts[currentIndex];

        // Переходим к следующему тексту по кругу
        currentIndex++;
        // With 3 texts, indexes run 0, 1, 2 and then back to 0.
        if (currentIndex >= texts.Length)
            currentIndex = 0;
    }
}
