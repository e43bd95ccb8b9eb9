using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fixed one-question quiz whose text and answers are hard-coded here.
/// </summary>
public class QuizManager : MonoBehaviour
{
    [Header("UI Elements")]
    public Text questionText;
    public Button[] answerButtons; // массив кнопок с ответами
    public GameObject currentPanel;
    public GameObject nextPanel;

    /// <summary>
    /// Index 2 is the third entry in the answers array below.
    /// </summary>
    private int correctAnswerIndex = 2; // индекс правильного ответа ("в. 5-7 раз")

    void Start()
    {
        questionText.text = "Сколько раз можно перерабатывать бумагу?";

        string[] answers = { "а. 1-3 раза;", "б. 4-6 раз;", "в. 5-7 раз." };

        // answerButtons must have at most 3 entries, or answers[i] goes out of range.
        for (int i = 0; i < answerButtons.Length; i++)
        {
            // The lambda needs its own copy; capturing i would give every button the final loop
            // value.
            int index = i; // захват текущего значения индекса для обработки
            answerButtons[i].GetComponentInChildren<Text>().text = answers[i];

            // Добавляем обработчик события нажатия кнопки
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
            // Ошибочный ответ — красим кнопку в красный
            answerButtons[index].GetComponent<Image>().color = Color.red;
        }
    }
}
