/*
 * Tests for WriteTyping: each left click puts the next entry of texts into uiText, and after the
 * last entry it wraps back to the first. With no texts, or no uiText assigned, clicks do nothing.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class WriteTypingTests : Scene
{
    [Fact]
    public void EachClickShowsTheNextTextAndWraps()
    {
        var typing = Add<WriteTyping>();
        typing.uiText = Add<TextMeshProUGUI>();
        typing.texts = new[] { "Спасибо!", "Сортируй мусор." };
        // A frame without a click must leave the text unset.
        Host.Frame();
        Assert.Null(typing.uiText.text);
        foreach (var expected in new[] { "Спасибо!", "Сортируй мусор.", "Спасибо!" })
        {
            Host.Frame(0.1f, leftClick: true);
            Assert.Equal(expected, typing.uiText.text);
        }
    }

    [Fact]
    public void ClicksAreIgnoredWithNoTextsOrNoTextComponent()
    {
        var empty = Add<WriteTyping>();
        empty.uiText = Add<TextMeshProUGUI>();
        empty.texts = new string[0];
        var mute = Add<WriteTyping>();
        mute.texts = new[] { "Спасибо!" };
        // One click reaches both components. The test passes only if neither one throws and the
        // empty one's text stays unset.
        Host.Frame(0.1f, leftClick: true);
        Assert.Null(empty.uiText.text);
    }
}
