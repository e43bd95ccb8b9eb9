using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Single-question quiz set up from inspector data.
/// </summary>
public class UniversalQuizManager : MonoBehaviour
{
    [Header("UI Elements")]
    public Text questionText;
    public Button[] answerButtons;   // массив кнопок ответов
    public GameObject currentPanel;  // текущая панель (вопрос)
    public GameObject nextPanel;     // панель для следующего этапа

    [Header("Quiz Data")]
    [TextArea]
    public string question;          // вопрос (можно многострочный)
    public string[] answers;         // массив вариантов ответов
    /// <summary>
    /// Must be within the answerButtons range, or no answer can ever be correct.
    /// </summary>
    public int correctAnswerIndex;   // индекс правильного ответа (начиная с 0)

    [Header("Colors")]
    public Color defaultColor = Color.white;
    public Color wrongColor = Color.red;

    void Start()
    {
        SetupQuiz();
    }

    void SetupQuiz()
    {
        // Установка текста вопроса
        questionText.text = question;

        // answers needs at least as many entries as answerButtons has.
        for (int i = 0; i < answerButtons.Length; i++)
        {
            int index = i; // локальная копия индекса

            // Установка текста на кнопках ответов
            answerButtons[i].GetComponentInChildren<Text>().text = answers[i];
            // The colour and interactable state are reset here, so running this again clears red
            // buttons left from an earlier attempt.
            answerButtons[i].interactable = true;
            answerButtons[i].GetComponent<Image>().color = defaultColor;
            
            // Обработчик на клик по кнопке
            answerButtons[i].onClick.RemoveAllListeners();
            answerButtons[i].onClick.AddListener(() => OnAnswerClick(index));
        }

        currentPanel.SetActive(true);
        nextPanel.SetActive(false);
    }

    void OnAnswerClick(int index)
    {
        if (index == correctAnswerIndex)
        {
            currentPanel.SetActive(false);
            nextPanel.SetActive(true);
        }
        else
        {
            // Ошибочный ответ — красим кнопку и делаем её недоступной
            Image btnImg = answerButtons[index].GetComponent<Image>();
            btnImg.color = wrongColor;
            // A wrong answer cannot be chosen twice.
            answerButtons[index].interactable = false;
        }
    }
}
