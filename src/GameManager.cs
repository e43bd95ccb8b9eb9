/*
 * Walks through taskPanels one at a time. Each CorrectAnswer hides the current panel and shows the
 * next one, or shows nextStagePanel after the last; WrongAnswer asks the current panel's TaskCheck
 * to flash red.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject[] taskPanels; // массив панелей задач
    public GameObject nextStagePanel; // панель для перехода на следующий этап

    private int currentTask = 0;

    public void CorrectAnswer()
    {
        taskPanels[currentTask].SetActive(false);
        currentTask++;
        // With three panels, the third correct answer makes currentTask 3, so nextStagePanel
        // appears.
        if (currentTask < taskPanels.Length)
        {
            taskPanels[currentTask].SetActive(true);
        }
        else
        {
            nextStagePanel.SetActive(true);
        }
    }

    public void WrongAnswer()
    {
        // Запускаем эффект для текущей панели задач
        taskPanels[currentTask].GetComponent<TaskCheck>().ShowErrorEffect();
    }

    public void GoToNextStage()
    {
        SceneManager.LoadScene("ART_3");
    }
}
