/*
 * Public ExitGame lets a UI button's click event quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// Выход из игры
public class ExitButton : MonoBehaviour
{
    public void ExitGame()
    {
        Application.Quit();
    }
}
