/*
 * Runs a sequence of yes/no questions through shared Yes and No buttons. Each correct answer
 * activates that question's own nextGameObject and moves on, and after the last question the quiz
 * object deactivates itself. A wrong answer flashes the pressed button red for half a second
 * without advancing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable so each question can be set up in the inspector array.
/// </summary>
[System.Serializable]
public class TrueFalseQuestion
{
    public string questionText;
    public bool correctAnswerIsYes;
    public GameObject nextGameObject; // Индивидуальный следующий объект
}

public class TrueFalseQuizManager : MonoBehaviour
{
    public Text questionText;
    public Button yesButton;
    public Button noButton;

    public TrueFalseQuestion[] questions;

    private int currentQuestionIndex = 0;

    void Start()
    {
        ShowQuestion(currentQuestionIndex);

        // Listeners are added once; the same two buttons answer every question, which is read
        // through currentQuestionIndex.
        yesButton.onClick.AddListener(() => OnAnswer(true));
        noButton.onClick.AddListener(() => OnAnswer(false));
    }

    /// <summary>
    /// A question's nextGameObject is hidden only when that question is shown, so earlier objects
    /// stay active as the quiz moves on.
    /// </summary>
    void ShowQuestion(int index)
    {
        questionText.text = questions[index].questionText;

        // Скрываем индивидуальный следующий объект, если задан
        if (questions[index].nextGameObject != null)
            questions[index].nextGameObject.SetActive(false);
    }

    void OnAnswer(bool pickedYes)
    {
        TrueFalseQuestion currentQuestion = questions[currentQuestionIndex];

        if (pickedYes == currentQuestion.correctAnswerIsYes)
        {
            // Активируем индивидуальный объект сразу после правильного ответа
            if (currentQuestion.nextGameObject != null)
                currentQuestion.nextGameObject.SetActive(true);

            currentQuestionIndex++;

            // With two questions, the second correct answer makes the index 2, so the quiz object
            // deactivates.
            if (currentQuestionIndex < questions.Length)
            {
                ShowQuestion(currentQuestionIndex);
            }
            else
            {
                // Если нет следующих вопросов — скрываем текущий UI
                gameObject.SetActive(false);
            }
        }
        else
        {
            // Эффект неправильного ответа
            Image btnImage = pickedYes ? yesButton.GetComponent<Image>() : noButton.GetComponent<Image>();
            StartCoroutine(FlashButtonBackground(btnImage));
        }
    }

    private IEnumerator FlashButtonBackground(Image buttonImage)
    {
        // A click during a flash leaves the running flash to restore the button's own colour.
        if (buttonImage.color == Color.red) yield break;
        Color originalColor = buttonImage.color;
        buttonImage.color = Color.red;

        yield return new WaitForSeconds(0.5f);

        buttonImage.color = originalColor;
    }
}
