/*
 * Shows one question with a button for each answer option. The correct pick reveals nextGameObject
 * and deactivates this object, while a wrong pick flashes that button red for half a second.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable so the question can be filled in through the inspector.
/// </summary>
[System.Serializable]
public class QuestionData
{
    public string questionText;
    public string[] answerOptions;
    public int correctAnswerIndex;
    public GameObject nextGameObject; // объект, активируемый после правильного ответа
}

public class MultipleChoiceQuestion : MonoBehaviour
{
    public QuestionData questionData;

    public Text questionText;
    public Button[] answerButtons;

    void Start()
    {
        ShowQuestion();
    }

    void ShowQuestion()
    {
        questionText.text = questionData.questionText;

        for (int i = 0; i < answerButtons.Length; i++)
        {
            // Surplus buttons are hidden: four buttons with three options leaves button 3
            // inactive.
            if (i < questionData.answerOptions.Length)
            {
                answerButtons[i].gameObject.SetActive(true);
                answerButtons[i].GetComponentInChildren<Text>().text = questionData.answerOptions[i];

                // Copy of i so each listener keeps its own index instead of the shared loop
                // variable.
                int index = i;
                // Clears earlier listeners so calling ShowQuestion again does not add a second
                // handler to each button.
                answerButtons[i].onClick.RemoveAllListeners();
                answerButtons[i].onClick.AddListener(() => OnAnswerSelected(index));
            }
            else
            {
                answerButtons[i].gameObject.SetActive(false);
            }
        }

        // Kept hidden until the correct answer turns it on.
        if (questionData.nextGameObject != null)
            questionData.nextGameObject.SetActive(false);
    }

    void OnAnswerSelected(int pickedIndex)
    {
        if (pickedIndex == questionData.correctAnswerIndex)
        {
            if (questionData.nextGameObject != null)
                questionData.nextGameObject.SetActive(true);

            gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(FlashButtonBackground(answerButtons[pickedIndex]));
        }
    }

    private IEnumerator FlashButtonBackground(Button button)
    {
        Image btnImage = button.GetComponent<Image>();
        // A click during a flash leaves the running flash to restore the button's own colour.
        if (btnImage.color == Color.red) yield break;
        // Saved before turning red so the button returns to its own colour afterwards.
        Color originalColor = btnImage.color;

        btnImage.color = Color.red;
        yield return new WaitForSeconds(0.5f);
        btnImage.color = originalColor;
    }
}
