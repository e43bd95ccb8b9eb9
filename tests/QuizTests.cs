/*
 * Drives each quiz script with Host.Frame and Host.Click on buttons that have no parent, then
 * checks the results. The paper quiz fills its fixed question and three labels, turns a wrong
 * button red and swaps currentPanel for nextPanel on the right one. The inspector quiz paints a
 * wrong button wrongColor and locks it. The multiple-choice question hides unused buttons, flashes
 * a wrong one red until it turns white half a second later, and reveals its next object. The
 * yes/no quiz moves to the next question only on a right answer.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : Scene
{
    static Button[] Buttons(int count)
    {
        var buttons = new Button[count];
        for (int i = 0; i < count; i++) buttons[i] = NewButton<Text>();
        return buttons;
    }

    /// <summary>
    /// NewButton puts the background Image on the button's own object, so this reads the colour the
    /// quiz paints.
    /// </summary>
    static Color ColorOf(Button button) => button.GetComponent<Image>().color;

    [Fact]
    public void PaperQuizSwitchesPanelsOnTheRightAnswer()
    {
        var quiz = Add<QuizManager>();
        quiz.questionText = Add<Text>();
        quiz.answerButtons = Buttons(3);
        quiz.currentPanel = new GameObject();
        quiz.nextPanel = new GameObject();
        Host.Frame();
        Assert.Equal("Сколько раз можно перерабатывать бумагу?", quiz.questionText.text);
        // Label reads each button's child Text, so the labels come back in button order.
        Assert.Equal(new[] { "а. 1-3 раза;", "б. 4-6 раз;", "в. 5-7 раз." }, System.Array.ConvertAll(quiz.answerButtons, Label));
        Assert.False(quiz.nextPanel.activeSelf);

        // Button 1, answer б, is wrong: it turns red and the panel stays. Button 2, answer в, then
        // switches the panels.
        Host.Click(quiz.answerButtons[1]);
        Assert.Equal(Color.red, ColorOf(quiz.answerButtons[1]));
        Assert.True(quiz.currentPanel.activeSelf);

        Host.Click(quiz.answerButtons[2]);
        Assert.False(quiz.currentPanel.activeSelf);
        Assert.True(quiz.nextPanel.activeSelf);
    }

    [Fact]
    public void InspectorQuizLocksAWrongAnswerAndSwitchesOnTheRightOne()
    {
        var quiz = Add<UniversalQuizManager>();
        quiz.questionText = Add<Text>();
        quiz.answerButtons = Buttons(2);
        quiz.currentPanel = new GameObject();
        quiz.nextPanel = new GameObject();
        quiz.question = "Что можно сдать на переработку?";
        quiz.answers = new[] { "Батарейки", "Фантики" };
        // A colour unlike red, so the check below shows the wrong button takes this field's
        // colour.
        quiz.wrongColor = new Color(1f, 0.5f, 0f);
        Host.Frame();
        Assert.Equal(quiz.question, quiz.questionText.text);
        Assert.Equal("Фантики", Label(quiz.answerButtons[1]));

        Host.Click(quiz.answerButtons[1]);
        Assert.Equal(quiz.wrongColor, ColorOf(quiz.answerButtons[1]));
        // A locked button is no longer interactable, so Host.Click ignores any further click on
        // it.
        Assert.False(quiz.answerButtons[1].interactable);

        Host.Click(quiz.answerButtons[0]);
        Assert.False(quiz.currentPanel.activeSelf);
        Assert.True(quiz.nextPanel.activeSelf);
    }

    [Fact]
    public void MultipleChoiceFlashesAWrongOptionAndRevealsTheNextObject()
    {
        var question = Add<MultipleChoiceQuestion>();
        question.questionText = Add<Text>();
        question.answerButtons = Buttons(3);
        question.questionData = new QuestionData
        {
            questionText = "Из чего делают стекло?",
            answerOptions = new[] { "Из песка", "Из нефти" },
            correctAnswerIndex = 0,
            nextGameObject = new GameObject(),
        };
        Host.Frame();
        Assert.Equal("Из чего делают стекло?", question.questionText.text);
        Assert.Equal("Из нефти", Label(question.answerButtons[1]));
        // There are two options for three buttons, so the third button's object is hidden.
        Assert.False(question.answerButtons[2].gameObject.activeSelf);
        Assert.False(question.questionData.nextGameObject.activeSelf);

        Host.Click(question.answerButtons[1]);
        Assert.Equal(Color.red, ColorOf(question.answerButtons[1]));
        // Half a second on the host's clock runs whatever Invoke call or coroutine step brings the
        // colour back to white.
        Host.Frame(0.5f);
        Assert.Equal(Color.white, ColorOf(question.answerButtons[1]));

        Host.Click(question.answerButtons[0]);
        Assert.True(question.questionData.nextGameObject.activeSelf);
        Assert.False(question.gameObject.activeSelf);
    }

    [Fact]
    public void YesNoQuizMovesOnOnlyOnRightAnswers()
    {
        var quiz = Add<TrueFalseQuizManager>();
        quiz.questionText = Add<Text>();
        quiz.yesButton = NewButton<Text>();
        quiz.noButton = NewButton<Text>();
        quiz.questions = new[]
        {
            new TrueFalseQuestion { questionText = "Бумагу можно переработать?", correctAnswerIsYes = true, nextGameObject = new GameObject() },
            new TrueFalseQuestion { questionText = "Пакет разложится за год?", correctAnswerIsYes = false, nextGameObject = new GameObject() },
        };
        Host.Frame();
        Assert.Equal("Бумагу можно переработать?", quiz.questionText.text);
        Assert.False(quiz.questions[0].nextGameObject.activeSelf);

        Host.Click(quiz.noButton);
        Assert.Equal(Color.red, ColorOf(quiz.noButton));
        Assert.Equal("Бумагу можно переработать?", quiz.questionText.text);
        Host.Frame(0.5f);
        Assert.Equal(Color.white, ColorOf(quiz.noButton));

        Host.Click(quiz.yesButton);
        Assert.True(quiz.questions[0].nextGameObject.activeSelf);
        Assert.Equal("Пакет разложится за год?", quiz.questionText.text);
        // The second question's next object stays hidden until that question is answered.
        Assert.False(quiz.questions[1].nextGameObject.activeSelf);

        Host.Click(quiz.noButton);
        Assert.True(quiz.questions[1].nextGameObject.activeSelf);
        Assert.False(quiz.gameObject.activeSelf);
    }
}
