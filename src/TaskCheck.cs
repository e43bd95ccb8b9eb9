using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Checks the typed answer against correctAnswer, ignoring surrounding spaces but not letter case.
/// </summary>
public class TaskCheck : MonoBehaviour
{
    public InputField inputField; // Поле ввода ответа
    public string correctAnswer; // Правильный ответ
    public Button checkButton; // Кнопка проверки

    public GameManager gameManager; // Ссылка на глобальный игровой менеджер


    public void CheckAnswer()
    {
        // An inactive or missing field counts as a wrong answer.
        if (inputField != null && inputField.gameObject.activeSelf)
        {
            if (inputField.text.Trim() == correctAnswer.Trim())
            {
                gameManager.CorrectAnswer(); // Сообщаем об верном ответе
            }
            else
            {
                ShowErrorEffect(); // Показываем эффект неправильного ответа
            }
        }
        else
        {
            ShowErrorEffect(); // Поле ввода неактивно, проверка не работает
        }
    }

    public void ShowErrorEffect()
    {
        if (inputField != null)
        {
            inputField.image.color = Color.red; // Поля ввода становится красным
            // The name string must match the method below; each error schedules a reset half a
            // second later.
            Invoke("ResetInputColor", 0.5f); // Сброс цвета через 0.5 секунд
        }
    }

    private void ResetInputColor()
    {
        inputField.image.color = Color.white; // Возвращаем исходный цвет поля ввода
    }
}
