// Plays the game as Unity would, on the stand-in of Unity in stubs/: builds in code the objects that
// each scene holds, wires them as the inspector would, plays them with a player's input and prints
// what the player sees. Sprites are blank placeholders.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Main menu
var menu = Add<PlayBtnRIPT>();
// NewButton puts an Image and a Button on a new object under the menu's object, with a Text label
// on a child object. Host.Click fires the listeners only while the button is active in its
// hierarchy and interactable.
var play = NewButton<Text>(menu);
play.onClick.AddListener(menu.PlayBtn);
// Host.Frame runs Start once for each active behaviour not yet started, then Update, so every
// scene below gets a frame before its first click.
Host.Frame();
Console.WriteLine("Main menu: Play");
Host.Click(play);
// Load prints the scene the game asked for and clears the host, dropping every object, pending
// Invoke call and coroutine. The next scene's frames then reach only objects made after this
// point.
Load();

// PROLOG: the comic
var comic = Add<ComicIntroManager>();
comic.comicImage = Add<Image>();
comic.comicPanel = Add<Image>();
comic.comicImage1 = Add<Image>();
comic.comicText = Add<TextMeshProUGUI>();
comic.nextButton = NewButton<TextMeshProUGUI>(comic);
comic.comicPages = new[] { new Sprite(), new Sprite(), new Sprite() };
comic.comicKartinki = new[] { new Sprite(), new Sprite(), new Sprite() };
comic.comicPersons = new[] { new Sprite(), new Sprite(), new Sprite() };
Host.Frame();
// The loop clicks once per comic page, three times here, and prints what the page shows before
// each click; Array.IndexOf gives -1 for a sprite that is not in its array.
for (int click = 0; click < comic.comicPages.Length; click++)
{
    Console.WriteLine($"Comic: background {Array.IndexOf(comic.comicPages, comic.comicImage.sprite)}, " +
        $"panel {Array.IndexOf(comic.comicKartinki, comic.comicPanel.sprite)}, person {Array.IndexOf(comic.comicPersons, comic.comicImage1.sprite)}, " +
        $"caption \"{comic.comicText.text}\", button \"{comic.nextButton.GetComponentInChildren<TMP_Text>().text}\"");
    Host.Click(comic.nextButton);
}
Load();

// ART_1: waste sorting, then the typed-answer tasks
Add<Camera>();
var levelObject = new GameObject();
// The object stays inactive while LevelManager is added and wired, so Awake waits for
// SetActive(true) below, when totalItems and both level objects are set.
levelObject.SetActive(false);
var level = levelObject.AddComponent<LevelManager>();
level.totalItems = 2;
level.currentLevelObject = new GameObject();
var tasks = Add<GameManager>();
// The level's next object is the typed-answer stage itself, so the print after the drops shows
// whether sorting handed over to it.
level.nextLevelObject = tasks.gameObject;
levelObject.SetActive(true);
// The bins sit four units below the items: Recyclable at x = -3 and NonRecyclable at x = 3, each
// snapping half a unit above its own position.
foreach (var (type, x) in new[] { (Drop.WasteType.Recyclable, -3f), (Drop.WasteType.NonRecyclable, 3f) })
{
    var bin = Add<Drop>();
    bin.containerType = type;
    bin.transform.position = new Vector3(x, -2f, 0f);
    bin.snapOffset = new Vector3(0f, 0.5f, 0f);
}
var bottle = Item(true, -1f);
var peel = Item(false, 1f);
Host.Frame();
// The bottle is dropped on the NonRecyclable bin first, then on the Recyclable one; the peel goes
// to the NonRecyclable bin.
Sort("Bottle", bottle, 3f, -2f);
Sort("Bottle", bottle, -3f, -2f);
Sort("Banana peel", peel, 3f, -2f);
Console.WriteLine($"Sorting level shown: {level.currentLevelObject.activeSelf}, tasks shown: {tasks.gameObject.activeSelf}");

var task1 = Add<TaskCheck>();
var task2 = Add<TaskCheck>();
(task1.inputField, task1.checkButton) = TaskPanel(task1, tasks.gameObject, task1.CheckAnswer);
(task2.inputField, task2.checkButton) = TaskPanel(task2, tasks.gameObject, task2.CheckAnswer);
task1.gameManager = task2.gameManager = tasks;
task1.correctAnswer = "пластик";
task2.correctAnswer = "стекло";
// While task 2 is hidden, Host.Frame gives it no Start or Update, and Host.Click ignores its check
// button.
task2.gameObject.SetActive(false);
tasks.taskPanels = new[] { task1.gameObject, task2.gameObject };
tasks.nextStagePanel = new GameObject();
// The next-stage button is a child of this hidden panel, so Host.Click ignores it, because
// activity is checked up the parent chain.
tasks.nextStagePanel.SetActive(false);
var nextStage = NewButton<Text>(tasks.nextStagePanel.transform);
nextStage.onClick.AddListener(tasks.GoToNextStage);
// The first answer differs from the correct one only in its capital letter, and the second only in
// the spaces around it.
Answer(task1.inputField, task1.checkButton, "Пластик");
// Half a second on the host's clock runs any Invoke call or coroutine step that is due by then.
Host.Frame(0.5f);
Console.WriteLine($"Half a second later the field is {Name(task1.inputField.image.color)}");
tasks.WrongAnswer();
Console.WriteLine($"GameManager.WrongAnswer: the field is {Name(task1.inputField.image.color)}");
Host.Frame(0.5f);
Answer(task1.inputField, task1.checkButton, " пластик ");
Console.WriteLine($"Task 1 shown: {task1.gameObject.activeSelf}, task 2 shown: {task2.gameObject.activeSelf}");
Answer(task2.inputField, task2.checkButton, "стекло");
Console.WriteLine($"Next stage panel shown: {tasks.nextStagePanel.activeSelf}");
Host.Click(nextStage);
Load();

// ART_3: four quizzes, then the date tasks
var paper = Add<QuizManager>();
var inspectorQuiz = Add<UniversalQuizManager>();
var choice = Add<MultipleChoiceQuestion>();
var yesNo = Add<TrueFalseQuizManager>();
var interlude = Add<SwitchButton>();
var dates = Add<GameManager5>();
paper.currentPanel = paper.gameObject;
// The panels form a chain: the paper quiz, then the inspector quiz, then the multiple-choice
// question, whose next object is the yes/no quiz, whose second question names the interlude as its
// next object.
paper.nextPanel = inspectorQuiz.currentPanel = inspectorQuiz.gameObject;
inspectorQuiz.nextPanel = choice.gameObject;
// Later stages start hidden, so Host.Frame gives each its Start only in the first frame after it
// is shown; that is why a Host.Frame comes before each stage's first print.
foreach (var later in new Component[] { inspectorQuiz, choice, yesNo, interlude })
    later.gameObject.SetActive(false);
paper.questionText = Add<Text>();
paper.answerButtons = Buttons(3, paper);
inspectorQuiz.questionText = Add<Text>();
inspectorQuiz.answerButtons = Buttons(3, inspectorQuiz);
inspectorQuiz.question = "Что можно сдать на переработку?";
inspectorQuiz.answers = new[] { "Фантики", "Батарейки", "Жвачку" };
inspectorQuiz.correctAnswerIndex = 1;
choice.questionText = Add<Text>();
choice.answerButtons = Buttons(3, choice);
choice.questionData = new QuestionData
{
    questionText = "Из чего делают стекло?",
    answerOptions = new[] { "Из нефти", "Из песка" },
    correctAnswerIndex = 1,
    nextGameObject = yesNo.gameObject,
};
yesNo.questionText = Add<Text>();
yesNo.yesButton = NewButton<Text>(yesNo);
yesNo.noButton = NewButton<Text>(yesNo);
yesNo.questions = new[]
{
    new TrueFalseQuestion { questionText = "Бумагу можно переработать?", correctAnswerIsYes = true, nextGameObject = new GameObject() },
    new TrueFalseQuestion { questionText = "Пакет разложится за год?", correctAnswerIsYes = false, nextGameObject = interlude.gameObject },
};
var toDates = NewButton<Text>(interlude);
toDates.GetComponentInChildren<Text>().text = "Далее";
yesNo.yesButton.GetComponentInChildren<Text>().text = "Да";
yesNo.noButton.GetComponentInChildren<Text>().text = "Нет";
toDates.onClick.AddListener(interlude.SwitchObjects);
// toDisable is the interlude itself, so switching hides the panel that holds toDates. toEnable is
// set once the date panels exist.
interlude.toDisable = interlude.gameObject;

Host.Frame();
Console.WriteLine($"Quiz: {paper.questionText.text} [{string.Join(" | ", Array.ConvertAll(paper.answerButtons, Label))}]");
Pick(paper.answerButtons[0]);
Pick(paper.answerButtons[2]);
Console.WriteLine($"Paper quiz shown: {paper.gameObject.activeSelf}, next quiz shown: {inspectorQuiz.gameObject.activeSelf}");
Host.Frame();
Console.WriteLine($"Quiz: {inspectorQuiz.questionText.text} [{string.Join(" | ", Array.ConvertAll(inspectorQuiz.answerButtons, Label))}]");
Pick(inspectorQuiz.answerButtons[0]);
Console.WriteLine($"  clickable again: {inspectorQuiz.answerButtons[0].interactable}");
Pick(inspectorQuiz.answerButtons[1]);
Host.Frame();
Console.WriteLine($"Question: {choice.questionText.text} [{string.Join(" | ", Array.ConvertAll(choice.answerButtons, Label))}], " +
    $"third button shown: {choice.answerButtons[2].gameObject.activeSelf}, yes/no quiz shown: {yesNo.gameObject.activeSelf}");
Pick(choice.answerButtons[0]);
Host.Frame(0.5f);
Console.WriteLine($"  half a second later: {Name(choice.answerButtons[0].GetComponent<Image>().color)}");
Pick(choice.answerButtons[1]);
Console.WriteLine($"Question shown: {choice.gameObject.activeSelf}, yes/no quiz shown: {yesNo.gameObject.activeSelf}");
Host.Frame();
Console.WriteLine($"Yes or no: {yesNo.questionText.text}");
Pick(yesNo.noButton);
Host.Frame(0.5f);
Console.WriteLine($"  still: {yesNo.questionText.text}; half a second later the button is {Name(yesNo.noButton.GetComponent<Image>().color)}");
Pick(yesNo.yesButton);
Console.WriteLine($"Its next object shown: {yesNo.questions[0].nextGameObject.activeSelf}; yes or no: {yesNo.questionText.text}");
Pick(yesNo.noButton);
Console.WriteLine($"Yes/no quiz shown: {yesNo.gameObject.activeSelf}, switch panel shown: {interlude.gameObject.activeSelf}");

var date1 = Add<DateCheck>();
var date2 = Add<DateCheck>();
(date1.inputField, date1.checkButton) = TaskPanel(date1, dates.gameObject, date1.CheckAnswer);
(date2.inputField, date2.checkButton) = TaskPanel(date2, dates.gameObject, date2.CheckAnswer);
date1.gameManager5 = date2.gameManager5 = dates;
date1.correctAnswer = "5 июня";
date2.correctAnswer = "18 марта";
date1.gameObject.SetActive(false);
date2.gameObject.SetActive(false);
dates.taskPanels = new[] { date1.gameObject, date2.gameObject };
dates.nextStagePanel = new GameObject();
dates.nextStagePanel.SetActive(false);
var final = NewButton<Text>(dates.nextStagePanel.transform);
final.onClick.AddListener(dates.GoToNextStage);
interlude.toEnable = date1.gameObject;
// Pick goes through Host.Click, so the switch runs only if the interlude panel holding toDates is
// active in its hierarchy at this point.
Pick(toDates);
Console.WriteLine($"Switch panel shown: {interlude.gameObject.activeSelf}, date task 1 shown: {date1.gameObject.activeSelf}");
Answer(date1.inputField, date1.checkButton, "6 июня");
Host.Frame(0.5f);
dates.WrongAnswer();
Console.WriteLine($"GameManager5.WrongAnswer: the field is {Name(date1.inputField.image.color)}");
Host.Frame(0.5f);
Answer(date1.inputField, date1.checkButton, "5 Июня");
Answer(date2.inputField, date2.checkButton, "18 МАРТА");
Console.WriteLine($"Date task 2 shown: {date2.gameObject.activeSelf}, next stage panel shown: {dates.nextStagePanel.activeSelf}");
Host.Click(final);
Load();

// FINAL: click-through text, then the end panel
var typing = Add<WriteTyping>();
typing.uiText = Add<TextMeshProUGUI>();
typing.texts = new[] { "Спасибо, что сортируешь мусор!", "Бумага, стекло и пластик получат новую жизнь." };
Host.Frame();
for (int click = 0; click < 3; click++)
{
    // Each click frame moves the clock on by 0.2 s and holds the left button only while Start and
    // Update run, so GetMouseButtonDown(0) is true in this frame's Update alone.
    Host.Frame(0.2f, leftClick: true);
    Console.WriteLine($"Click: \"{typing.uiText.text}\"");
}
// No Load follows this scene button, so the final scene's objects stay for the exit button below.
// Host.LoadedScene shows the scene that was asked for.
var again = Add<LoadSceneButton>();
again.sceneName = "PROLOG";
var againButton = NewButton<Text>(again);
againButton.onClick.AddListener(again.LoadScene);
Host.Click(againButton);
Console.WriteLine($"Scene button: loads {Host.LoadedScene}");
var exit = Add<ExitButton>();
var exitButton = NewButton<Text>(exit);
exitButton.onClick.AddListener(exit.ExitGame);
Host.Click(exitButton);
Console.WriteLine($"Exit button: quit asked {Host.QuitAsked}");

// A new GameObject starts active, so AddComponent calls Awake at once, before the caller sets any
// field.
static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

// A button with its background image and a child label, on the panel that holds it.
static Button NewButton<TLabel>(Component panel) where TLabel : Component, new()
{
    // Image is added before Button on the same object, so the button has a background colour for
    // Pick and Name to read.
    var button = Add<Image>().gameObject.AddComponent<Button>();
    button.transform.SetParent(panel.transform);
    // The label gets its own object as a child of the button. GetComponentInChildren looks at the
    // button's object first and then at this child.
    Add<TLabel>().transform.SetParent(button.transform);
    return button;
}

static Button[] Buttons(int count, Component panel)
{
    var buttons = new Button[count];
    for (int i = 0; i < count; i++) buttons[i] = NewButton<Text>(panel);
    return buttons;
}

static string Label(Button button) => button.GetComponentInChildren<Text>().text;

// Compares the colour's four floats exactly. Any other colour prints as its record text, for
// example Color { r = 1, g = 0.5, b = 0, a = 1 }.
static string Name(Color color) => color == Color.red ? "red" : color == Color.white ? "white" : color.ToString();

// The host loads the scene the game asked for.
static void Load()
{
    Console.WriteLine($"== Scene loaded: {Host.LoadedScene} ==");
    Host.Clear();
}

static GameObject Item(bool isRecyclable, float x)
{
    var item = Add<WasteData>();
    item.isRecyclable = isRecyclable;
    item.transform.position = new Vector3(x, 2f, 0f);
    // WasteData and Drag share the item's object, and Host.Mouse sends each mouse message to every
    // MonoBehaviour on it.
    item.gameObject.AddComponent<Drag>();
    return item.gameObject;
}

// World units to the screen pixels of the stand-in's camera.
static Vector3 Screen(float x, float y) => new Vector3(960f + 108f * x, 540f + 108f * y, 0f);

static void Sort(string name, GameObject item, float x, float y)
{
    // Mouse positions are in pixels: world (-3, -2) becomes (960 - 324, 540 - 216) = (636, 324),
    // and the camera turns that back into (-3, -2).
    Host.Mouse(item, "OnMouseDown", Screen(item.transform.position.x, item.transform.position.y));
    Host.Mouse(item, "OnMouseDrag", Screen(x, y));
    Host.Frame(0.1f);
    Host.Mouse(item, "OnMouseUp", Screen(x, y));
    Console.WriteLine($"{name} dropped at ({x}, {y}): now at {item.transform.position}");
}

// A task panel under its stage: the answer field and the check button wired to CheckAnswer.
static (InputField, Button) TaskPanel(Component task, GameObject stage, Action checkAnswer)
{
    task.transform.SetParent(stage.transform);
    // The Image goes on the field's object first, so InputField.image, which reads that object's
    // Image, has a colour for Answer to print.
    var field = Add<Image>().gameObject.AddComponent<InputField>();
    field.transform.SetParent(task.transform);
    var check = NewButton<Text>(task);
    check.onClick.AddListener(checkAnswer);
    return (field, check);
}

static void Answer(InputField field, Button check, string text)
{
    field.text = text;
    Host.Click(check);
    Console.WriteLine($"Typed \"{text}\": the field is {Name(field.image.color)}");
}

static void Pick(Button button)
{
    Host.Click(button);
    Console.WriteLine($"  picked \"{Label(button)}\": {Name(button.GetComponent<Image>().color)}");
}
