/*
 * Tests for the answer panels: each TaskCheck or DateCheck reads its own InputField and reports to
 * a shared GameManager or GameManager5, which holds the ordered taskPanels and the hidden
 * nextStagePanel. A correct answer is expected to hide its panel and show the next one, or show
 * nextStagePanel after the last. A wrong answer tints the field red for about half a second.
 * GoToNextStage then loads a fixed scene for each manager.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TaskTests : Scene
{
    /// <summary>
    /// The InputField is added to an Image's GameObject so the colour assertions have an Image to
    /// read through inputField.image.
    /// </summary>
    static InputField Field() => Add<Image>().gameObject.AddComponent<InputField>();

    static TaskCheck Task(GameManager manager, string answer)
    {
        var task = Add<TaskCheck>();
        task.gameManager = manager;
        task.correctAnswer = answer;
        task.inputField = Field();
        return task;
    }

    static DateCheck DateTask(GameManager5 manager, string answer)
    {
        var task = Add<DateCheck>();
        task.gameManager5 = manager;
        task.correctAnswer = answer;
        task.inputField = Field();
        return task;
    }

    [Fact]
    public void TypedAnswersStepThroughThePanels()
    {
        var manager = Add<GameManager>();
        var first = Task(manager, "пластик");
        var second = Task(manager, "стекло");
        // Only the first panel starts active, so a correct first answer is what must switch the
        // second one on.
        second.gameObject.SetActive(false);
        manager.taskPanels = new[] { first.gameObject, second.gameObject };
        manager.nextStagePanel = new GameObject();
        // Starts hidden so the assertion after the last correct answer proves that answer opened
        // it.
        manager.nextStagePanel.SetActive(false);

        // Surrounding spaces are expected to be trimmed before the comparison.
        first.inputField.text = "  пластик ";
        first.CheckAnswer();
        Assert.False(first.gameObject.activeSelf);
        Assert.True(second.gameObject.activeSelf);
        // Calling WrongAnswer directly is expected to tint the field of the panel that is now
        // active.
        manager.WrongAnswer();
        Assert.Equal(Color.red, second.inputField.image.color);

        second.inputField.text = "стекло";
        second.CheckAnswer();
        Assert.True(manager.nextStagePanel.activeSelf);
        manager.GoToNextStage();
        Assert.Equal("ART_3", Host.LoadedScene);
    }

    [Fact]
    public void AWrongOrInactiveAnswerFlashesTheFieldRed()
    {
        var manager = Add<GameManager>();
        var task = Task(manager, "Бумага");
        manager.taskPanels = new[] { task.gameObject };

        // Differs from "Бумага" only in case, so TaskCheck must compare case-sensitively, unlike
        // DateCheck below.
        task.inputField.text = "бумага";
        task.CheckAnswer();
        Assert.Equal(Color.red, task.inputField.image.color);
        // The field is still red after 0.4 s and white after 0.5 s, which pins the flash length
        // between those values.
        Host.Frame(0.4f);
        Assert.Equal(Color.red, task.inputField.image.color);
        Host.Frame(0.1f);
        Assert.Equal(Color.white, task.inputField.image.color);

        task.inputField.text = "Бумага";
        // Even with the right text, an inactive field counts as wrong, and the panel stays shown.
        task.inputField.gameObject.SetActive(false);
        task.CheckAnswer();
        Assert.Equal(Color.red, task.inputField.image.color);
        Assert.True(task.gameObject.activeSelf);
    }

    [Fact]
    public void DatesIgnoreLetterCase()
    {
        var manager = Add<GameManager5>();
        var first = DateTask(manager, "12 апреля");
        var second = DateTask(manager, "1 мая");
        second.gameObject.SetActive(false);
        manager.taskPanels = new[] { first.gameObject, second.gameObject };
        manager.nextStagePanel = new GameObject();
        manager.nextStagePanel.SetActive(false);

        first.inputField.text = "13 апреля";
        first.CheckAnswer();
        Assert.Equal(Color.red, first.inputField.image.color);
        Host.Frame(0.5f);
        Assert.Equal(Color.white, first.inputField.image.color);
        manager.WrongAnswer();
        Assert.Equal(Color.red, first.inputField.image.color);

        // Upper case and padding are both accepted for dates.
        first.inputField.text = " 12 АПРЕЛЯ ";
        first.CheckAnswer();
        Assert.True(second.gameObject.activeSelf);
        second.inputField.text = "1 Мая";
        second.CheckAnswer();
        Assert.True(manager.nextStagePanel.activeSelf);
        manager.GoToNextStage();
        Assert.Equal("FINAL", Host.LoadedScene);
    }
}
