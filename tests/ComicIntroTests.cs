/*
 * Plays a two-page comic through ComicIntroManager with blank sprites. After the first frame, each
 * of the three images shows the first sprite of its array, the caption is a single space and the
 * TextMeshPro label on the next button reads "Далее". One click turns every image to its second
 * sprite and relabels the button "Начать игру" without loading a scene. A second click asks for
 * ART_1.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComicIntroTests : Scene
{
    [Fact]
    public void ClicksTurnThePagesAndTheLastOneStartsTheGame()
    {
        var comic = Add<ComicIntroManager>();
        comic.comicImage = Add<Image>();
        comic.comicPanel = Add<Image>();
        comic.comicImage1 = Add<Image>();
        comic.comicText = Add<TextMeshProUGUI>();
        comic.nextButton = NewButton<TextMeshProUGUI>();
        comic.comicPages = new[] { new Sprite(), new Sprite() };
        comic.comicKartinki = new[] { new Sprite(), new Sprite() };
        comic.comicPersons = new[] { new Sprite(), new Sprite() };
        var label = comic.nextButton.GetComponentInChildren<TMP_Text>();

        Host.Frame();
        Assert.Same(comic.comicPages[0], comic.comicImage.sprite);
        Assert.Same(comic.comicKartinki[0], comic.comicPanel.sprite);
        Assert.Same(comic.comicPersons[0], comic.comicImage1.sprite);
        Assert.Equal(" ", comic.comicText.text);
        Assert.Equal("Далее", label.text);

        Host.Click(comic.nextButton);
        Assert.Same(comic.comicPages[1], comic.comicImage.sprite);
        Assert.Same(comic.comicPersons[1], comic.comicImage1.sprite);
        Assert.Equal("Начать игру", label.text);
        Assert.Null(Host.LoadedScene);

        Host.Click(comic.nextButton);
        Assert.Equal("ART_1", Host.LoadedScene);
    }
}
