using UnityEngine;
using UnityEngine.SceneManagement;

/// Кнопка для загрузки любой сцены
public class LoadSceneButton : MonoBehaviour
{
    /// <summary>
    /// This must exactly match a scene included in the build.
    /// </summary>
    public string sceneName; // Указываем какую сцену загружать

    public void LoadScene()
    {
        SceneManager.LoadScene(sceneName);
    }
}
