using UnityEngine;
using UnityEngine.SceneManagement;

/// Кнопки для запуска игры с пролога и выхода из игры
public class PlayBtnRIPT : MonoBehaviour
{

    public void PlayBtn()
    {
        // PROLOG must be in the build settings.
        SceneManager.LoadScene("PROLOG");
    }
    public void QuitBtn()
    {
        // Does nothing inside the editor.
        Application.Quit();
    }
}
