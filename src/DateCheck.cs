/*
 * Checks a typed answer against correctAnswer, ignoring case and surrounding spaces. A match tells
 * GameManager5 to advance to the next task panel; otherwise the input field flashes red. The flash
 * schedules ResetInputColor by name half a second later, and that method sets white rather than a
 * saved colour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DateCheck : MonoBehaviour
{
    public InputField inputField;    // Поле ввода ответа
    public string correctAnswer;    // Правильный ответ
    public Button checkButton;      // (Необязательно) Кнопка проверки

    public GameManager5 gameManager5; // Ссылка на менеджер игры

    public void CheckAnswer()
    {
        if (inputField != null && inputField.gameObject.activeSelf)
        {
            // "  Paris " and "paris" both become "paris" and match.
            string userAnswer = inputField.text.Trim().ToLower();
            string correctAnswerTrimmed = correctAnswer.Trim().ToLower();

            if (userAnswer == correctAnswerTrimmed)
            {
                gameManager5.CorrectAnswer();
            }
            else
            {
                ShowErrorEffect();
            }
        }
        else
        {
            ShowErrorEffect();
        }
    }

    public void ShowErrorEffect()
    {
        if (inputField != null)
        {
            inputField.image.color = Color.red;
            Invoke("ResetInputColor", 0.5f);
        }
    }

    private void ResetInputColor()
    {
        inputField.image.color = Color.white;
    }
}
