/*
 * Calls the small button scripts directly, not through Host.Click, and reads back what the host
 * recorded. PlayBtn asks for PROLOG, QuitBtn and ExitGame each set QuitAsked, and LoadSceneButton
 * loads its sceneName. SwitchButton hides toDisable and shows toEnable, and still does one half
 * when the other field is null.
 */
using UnityEngine;
using Xunit;

public class MenuAndButtonTests : Scene
{
    [Fact]
    public void PlayLoadsThePrologue()
    {
        Add<PlayBtnRIPT>().PlayBtn();
        Assert.Equal("PROLOG", Host.LoadedScene);
    }

    [Fact]
    public void QuitAndExitAskTheApplicationToQuit()
    {
        Add<PlayBtnRIPT>().QuitBtn();
        Assert.True(Host.QuitAsked);
        // Clear resets QuitAsked to false, so the next assertion depends on ExitGame alone.
        Host.Clear();
        Add<ExitButton>().ExitGame();
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void SceneButtonLoadsItsScene()
    {
        var button = Add<LoadSceneButton>();
        button.sceneName = "ART_3";
        button.LoadScene();
        Assert.Equal("ART_3", Host.LoadedScene);
    }

    [Fact]
    public void SwitchButtonHidesOneAndShowsTheOther()
    {
        var button = Add<SwitchButton>();
        button.toDisable = new GameObject();
        button.toEnable = new GameObject();
        button.toEnable.SetActive(false);
        button.SwitchObjects();
        Assert.False(button.toDisable.activeSelf);
        Assert.True(button.toEnable.activeSelf);

        button.toDisable = null;
        button.toEnable.SetActive(false);
        button.SwitchObjects();
        Assert.True(button.toEnable.activeSelf);
        button.toDisable = button.toEnable;
        button.toEnable = null;
        button.SwitchObjects();
        Assert.False(button.toDisable.activeSelf);
    }
}
