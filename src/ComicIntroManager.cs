using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Comic pages shown one per click, after which the first game scene loads.
/// </summary>
public class ComicIntroManager : MonoBehaviour
{
    public Image comicImage;                    // Главный фон всего комикса
    public Image comicPanel;                    // Основная картинка панели
    public Image comicImage1;                   // дополнительная картинка для панели
    public TMP_Text comicText;                  // TMP-текст для надписей
    public Button nextButton;                   // Кнопка "Далее" / "Начать игру"

    /// <summary>
    /// comicKartinki, comicPersons and comicCaptions need at least as many entries as comicPages.
    /// </summary>
    public Sprite[] comicPages;                 // Страницы фона
    public Sprite[] comicKartinki;              // Основные картинки панелей
    public Sprite[] comicPersons;               // Дополнительные картинки
    private int currentPage = 0;

    /// <summary>
    /// There are only 3 captions, so a fourth page throws an error.
    /// </summary>
    private string[] comicCaptions = { // Подписи на каждой странице
        " ",
        " ",
        " "
      
    };

    void Start()
    {
        ShowPage();
        nextButton.onClick.AddListener(OnNextClicked);
    }

    void ShowPage()
    {
        // Обновляем изображение комикса
        comicImage.sprite = comicPages[currentPage];
        comicPanel.sprite = comicKartinki[currentPage];
        comicImage1.sprite = comicPersons[currentPage];

        // Подставляем подпись из массива
        comicText.text = comicCaptions[currentPage];

        // Текст на кнопке
        var buttonText = nextButton.GetComponentInChildren<TMP_Text>();
        if (buttonText != null)
        {
            // The last page labels the button as the start of the game.
            buttonText.text = (currentPage < comicPages.Length - 1) ? "Далее" : "Начать игру";
        }
    }

    void OnNextClicked()
    {
        currentPage++;
        // The click on the last page loads the scene instead of moving to another page.
        if (currentPage < comicPages.Length)
        {
            ShowPage();
        }
        else
        {
            SceneManager.LoadScene("ART_1"); // Переход к следующей сцене
        }
    }
}
