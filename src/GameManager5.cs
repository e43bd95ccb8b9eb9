/*
 * Steps through taskPanels in order, hiding the current one and showing the next on each
 * CorrectAnswer, then showing nextStagePanel once the array is exhausted; wrong answers flash
 * through the current panel's DateCheck.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager5 : MonoBehaviour
{
    public GameObject[] taskPanels; // массив панелей задач
    public GameObject nextStagePanel; // панель для перехода на следующий этап

    private int currentTask = 0;

    public void CorrectAnswer()
    {
        taskPanels[currentTask].SetActive(false);
        currentTask++;
        if (currentTask < taskPanels.Length)
        {
            taskPanels[currentTask].SetActive(true);
        }
        else
        {
            nextStagePanel.SetActive(true);
        }
    }

    /// <summary>
    /// Requires a DateCheck on the current panel object itself, not on a child.
    /// </summary>
    public void WrongAnswer()
    {
        // Запускаем эффект для текущей панели задач
        taskPanels[currentTask].GetComponent<DateCheck>().ShowErrorEffect();
    }

    public void GoToNextStage()
    {
        SceneManager.LoadScene("FINAL");
    }
}
