/*
 * Builds a sorting level with a camera and two bins, both at y = -2 with a snap point half a unit
 * above: Recyclable at x = -3 and NonRecyclable at x = 3. Items are then dragged with the mouse
 * messages that Host sends. Right drops snap to GetSnapPosition, and the second one swaps
 * currentLevelObject for nextLevelObject. Wrong, far or untyped items return to their start, and a
 * sorted item stays put.
 */
using UnityEngine;
using Xunit;

public class SortingTests : Scene
{
    readonly LevelManager level;
    readonly Drop recyclableBin, otherBin;

    public SortingTests()
    {
        Add<Camera>();
        var levelObject = new GameObject();
        // The object is inactive while LevelManager is added, so its Awake runs at SetActive(true)
        // below, after totalItems and both level objects are set.
        levelObject.SetActive(false);
        level = levelObject.AddComponent<LevelManager>();
        level.totalItems = 2;
        level.currentLevelObject = new GameObject();
        level.nextLevelObject = new GameObject();
        levelObject.SetActive(true);
        recyclableBin = Bin(Drop.WasteType.Recyclable, -3f);
        otherBin = Bin(Drop.WasteType.NonRecyclable, 3f);
    }

    static Drop Bin(Drop.WasteType type, float x)
    {
        var bin = Add<Drop>();
        bin.containerType = type;
        bin.transform.position = new Vector3(x, -2f, 0f);
        bin.snapOffset = new Vector3(0f, 0.5f, 0f);
        return bin;
    }

    static GameObject Item(bool? isRecyclable)
    {
        var item = new GameObject();
        item.transform.position = new Vector3(0f, 2f, 0f);
        // With null, the item gets no WasteData at all, only Drag.
        if (isRecyclable != null) item.AddComponent<WasteData>().isRecyclable = isRecyclable.Value;
        item.AddComponent<Drag>();
        // This frame gives the new Drag its Start before any drag begins.
        Host.Frame();
        return item;
    }

    // World units to the screen pixels of the stand-in's camera.
    static Vector3 Screen(float x, float y) => new Vector3(960f + 108f * x, 540f + 108f * y, 0f);

    static void DragTo(GameObject item, float x, float y)
    {
        // Screen maps world units to pixels at 108 per unit around (960, 540), which inverts the
        // camera's ScreenToWorldPoint, so each drop lands at the given world point.
        Host.Mouse(item, "OnMouseDown", Screen(item.transform.position.x, item.transform.position.y));
        Host.Mouse(item, "OnMouseDrag", Screen(x, y));
        Host.Frame(0.1f);
        Host.Mouse(item, "OnMouseUp", Screen(x, y));
    }

    [Fact]
    public void ItemsDroppedIntoTheirBinsSnapAndFinishTheLevel()
    {
        Assert.False(level.nextLevelObject.activeSelf);
        var bottle = Item(true);
        var peel = Item(false);

        // This point is 0.7 off the bin in x and 0.4 in y, about 0.81 units away, yet the bottle
        // snaps to the bin.
        DragTo(bottle, -2.3f, -1.6f);
        Assert.Equal(recyclableBin.transform.position + recyclableBin.snapOffset, bottle.transform.position);
        Assert.True(level.currentLevelObject.activeSelf);
        Assert.False(level.nextLevelObject.activeSelf);

        DragTo(peel, 3.2f, -2f);
        Assert.Equal(otherBin.GetSnapPosition(), peel.transform.position);
        Assert.False(level.currentLevelObject.activeSelf);
        Assert.True(level.nextLevelObject.activeSelf);
    }

    [Fact]
    public void RefusedOrFarItemsGoBackToTheirStart()
    {
        var start = new Vector3(0f, 2f, 0f);
        var bottle = Item(true);
        DragTo(bottle, 3f, -2f);
        Assert.Equal(start, bottle.transform.position);
        // This point has the right bin's x but lies two units above the bin.
        DragTo(bottle, -3f, 0f);
        Assert.Equal(start, bottle.transform.position);
        var unknown = Item(null);
        DragTo(unknown, -3f, -2f);
        Assert.Equal(start, unknown.transform.position);
        Assert.True(level.currentLevelObject.activeSelf);
    }

    [Fact]
    public void ASortedItemCannotBeGrabbedAgain()
    {
        var bottle = Item(true);
        DragTo(bottle, -3f, -2f);
        DragTo(bottle, 3f, -2f);
        Assert.Equal(recyclableBin.GetSnapPosition(), bottle.transform.position);
        Assert.True(level.currentLevelObject.activeSelf);
    }
}
