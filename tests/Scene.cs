using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The host's objects are shared, so the tests play one at a time, each in a scene of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
    protected Scene() => Host.Clear();

    protected static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    // A button with its background image and a child label, as Unity's UI menu makes one.
    protected static Button NewButton<TLabel>() where TLabel : Component, new()
    {
        var button = Add<Image>().gameObject.AddComponent<Button>();
        Add<TLabel>().transform.SetParent(button.transform);
        return button;
    }

    protected static string Label(Button button) => button.GetComponentInChildren<Text>().text;
}
