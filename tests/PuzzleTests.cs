/*
 * Checks the puzzle scripts. The keypad builds a code of up to six digits and opens the door tied
 * to the saved level's code. The colour puzzle moves tiles by drag and drop into empty slots and
 * opens its door for one pattern. The code image shows one size at a time, and the timed chest
 * counts down from a saved time and relocks once paid. Door gives each door test a locked
 * HDK_NormalDoor with an HDK_InteractObject, whose ItemName is checked once the door opens.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : SceneTest
{
    static HDK_NormalDoor Door()
    {
        HDK_NormalDoor door = new GameObject("Door").AddComponent<HDK_NormalDoor>();
        door.TypeOfSafe = SafeMode.Locked;
        door.gameObject.AddComponent<HDK_InteractObject>();
        return door;
    }

    [Fact]
    public void KeypadOpensTheDoorOfTheLevelForItsCode()
    {
        PlayerPrefs.SetInt("level", 3);
        LevelScene scene = LevelScene.Build();
        GameObject panel = new GameObject("CodePanel");
        KeyPadCode[] keys = new KeyPadCode[10];
        for (int i = 0; i < keys.Length; i++)
        {
            // Key i carries the digit '0' + i, so keys[digit − '0'] below presses that digit;
            // every key writes to the manager's shared KeypadCode text.
            keys[i] = Make<KeyPadCode>(("KeyPadNumber", (char)('0' + i)), ("gameManagerObj", scene.manager), ("CodePanel", panel));
            keys[i].gameObject.AddComponent<AudioSource>();
        }
        HDK_NormalDoor first = Door(), second = Door();
        EnterFunctionallity enter = Make<EnterFunctionallity>(("GameManagerObj", scene.manager), ("Panel", panel), ("NormalDoorObj", first), ("NormalDoorObj2", second));
        AudioSource wrongSound = enter.gameObject.AddComponent<AudioSource>();
        EngineLoop.Step(0.02f);
        void Type(string code)
        {
            // Clearing through any key empties the shared code before each entry.
            keys[0].ClearSting();
            foreach (char digit in code)
                keys[digit - '0'].EnterNumber();
        }

        // Seven digits leave "123456": input stops at six.
        Type("1234567");
        Assert.Equal("123456", scene.manager.KeypadCode.text);
        keys[5].ClearSting();
        Assert.Equal("", scene.manager.KeypadCode.text);
        // On level 3, 10647 plays the wrong sound and leaves both doors locked and the panel open.
        // 64328 opens only the first door, names it DOOR and closes the panel.
        Type("10647");
        enter.EnterFunction();
        Assert.True(wrongSound.isPlaying);
        Assert.Equal(SafeMode.Locked, first.TypeOfSafe);
        Assert.Equal(SafeMode.Locked, second.TypeOfSafe);
        Assert.True(panel.activeSelf);
        Type("64328");
        enter.EnterFunction();
        Assert.Equal(SafeMode.Open, first.TypeOfSafe);
        Assert.Equal("DOOR", first.GetComponent<HDK_InteractObject>().ItemName);
        Assert.False(panel.activeSelf);
        Assert.Equal(SafeMode.Locked, second.TypeOfSafe);

        panel.SetActive(true);
        keys[0].ExitCodePanel();
        Assert.False(panel.activeSelf);
        // On level 1, 10647 opens the second door.
        PlayerPrefs.SetInt("level", 1);
        Type("10647");
        enter.EnterFunction();
        Assert.Equal(SafeMode.Open, second.TypeOfSafe);
        Assert.Equal("DOOR", second.GetComponent<HDK_InteractObject>().ItemName);
    }

    [Fact]
    public void ColourPuzzleTakesTilesIntoEmptySlotsAndOpensForThePattern()
    {
        Drop[] slots = new Drop[8];
        for (int i = 0; i < slots.Length; i++)
        {
            // Slot i has ParentID i and sits at x = 100·i, so slot 2 is at (200, 0, 0).
            slots[i] = Make<Drop>(("ParentID", i));
            slots[i].transform.position = new Vector3(100f * i, 0f, 0f);
        }
        Drag Tile(int id, int slot)
        {
            Drag tile = new GameObject("Tile").AddComponent<Drag>();
            tile.gameObject.AddComponent<Image>();
            tile.ChildId = id;
            // Setting parent keeps the world position, so localPosition is zeroed afterwards to
            // place the tile on its slot.
            tile.transform.parent = slots[slot].transform;
            tile.transform.localPosition = Vector3.zero;
            return tile;
        }
        GameObject panel = new GameObject("PuzzlePanel");
        HDK_NormalDoor door = Door();
        colorPuzzle puzzle = Make<colorPuzzle>(("Parents", System.Array.ConvertAll(slots, slot => slot.gameObject)), ("puzzlePAnel", panel), ("NormalDoorObj", door));

        Drag dragged = Tile(1, 0);
        Tile(2, 1);
        // Dragging moves the tile to the pointer (50, 60) and turns off raycastTarget. A drop on
        // slot 1, which holds tile 2, leaves the tile under slot 0, while empty slot 2 takes it.
        PointerEventData pointer = new PointerEventData { position = new Vector2(50f, 60f), pointerDrag = dragged.gameObject };
        dragged.OnDrag(pointer);
        Near(new Vector3(50f, 60f, 0f), dragged.transform.position);
        Assert.False(dragged.GetComponent<Image>().raycastTarget);
        slots[1].OnDrop(pointer);
        Assert.Same(slots[0].transform, dragged.transform.parent);
        slots[2].OnDrop(pointer);
        Assert.Same(slots[2].transform, dragged.transform.parent);
        // Ending the drag snaps the tile to slot 2 and restores raycastTarget. A slot's OKBtn logs
        // its tile's ChildId, 1 here, and logs nothing for the now empty slot 0.
        dragged.OnEndDrag(pointer);
        Near(slots[2].transform.position, dragged.transform.position);
        Assert.True(dragged.GetComponent<Image>().raycastTarget);
        Assert.Equal("1", Logged(slots[2].OKBtn).Trim());
        Assert.Equal("", Logged(slots[0].OKBtn));

        // The puzzle's OKBtn closes the panel whether or not the pattern matches.
        puzzle.OKBtn();
        Assert.False(panel.activeSelf);
        // Slots 1 to 7 now hold 2, 1, 2, 1, 2, 1, 1 with slot 0 empty, which keeps the door
        // locked; changing slot 7's tile to 2 gives 2, 1, 2, 1, 2, 1, 2, which opens it.
        Tile(1, 4);
        Tile(1, 6);
        Tile(2, 3);
        Tile(2, 5);
        Drag last = Tile(1, 7);
        panel.SetActive(true);
        puzzle.OKBtn();
        Assert.False(panel.activeSelf);
        Assert.Equal(SafeMode.Locked, door.TypeOfSafe);
        last.ChildId = 2;
        puzzle.OKBtn();
        Assert.Equal(SafeMode.Open, door.TypeOfSafe);
    }

    [Fact]
    public void CodeImageShowsOneSizeAtATime()
    {
        GameObject small = new GameObject("Small"), big = new GameObject("Big");
        CodeImageCode code = Make<CodeImageCode>(("chooti", small), ("bari", big));
        EngineLoop.Step(0.02f);
        // Both images start hidden; opening shows only the big one, and closing shows only the
        // small one.
        Assert.False(small.activeSelf || big.activeSelf);
        code.OpenKroBariImage();
        Assert.True(big.activeSelf && !small.activeSelf);
        code.CloseKroBariImage();
        Assert.True(small.activeSelf && !big.activeSelf);
    }

    [Fact]
    public void ChestCountsDownToItsSavedTimeAndPaysOnce()
    {
        GameObject locked = null, unlocked = null;
        Text hours = null, info = null;
        // Load resets the engine loop and builds a chest paying 50 cash after 2 hours.
        void Load()
        {
            EngineLoop.Reset();
            locked = new GameObject("Locked");
            unlocked = new GameObject("Unlocked");
            hours = new GameObject("Hours").AddComponent<Text>();
            info = new GameObject("Info").AddComponent<Text>();
            Text minutes = new GameObject("Minutes").AddComponent<Text>(), seconds = new GameObject("Seconds").AddComponent<Text>();
            Make<ChestByTime>(("rewardCash", 50), ("timeInHours", 2.0), ("lockedObject", locked), ("unlockedObject", unlocked),
                ("hours", hours), ("min", minutes), ("sec", seconds), ("chestInfo", info));
        }

        // With no saved time the chest is locked and shows 1 hour, 59 minutes and some seconds
        // left.
        Load();
        Assert.True(locked.activeSelf && !unlocked.activeSelf);
        Assert.Equal("1", hours.text);
        Assert.StartsWith("Get 50 cash in 1 : 59 : ", info.text);
        Assert.EndsWith(" .", info.text);

        // An unlock time a minute in the past, stored as DateTime.ToBinary text, makes the reload
        // show the unlocked chest and "Now."
        PlayerPrefs.SetString("UnlockChestTime", System.DateTime.Now.AddMinutes(-1).ToBinary().ToString());
        Load();
        Assert.True(unlocked.activeSelf && !locked.activeSelf);
        Assert.Equal("Get 50 cash in Now.", info.text);
        // GetReward raises Coins from 5 to 55 and locks the chest again; a reload then still shows
        // it locked with 1 hour left.
        Constants.Coins = 5;
        Object.FindObjectsOfType<ChestByTime>()[0].GetReward();
        Assert.Equal(55, Constants.Coins);
        Assert.True(locked.activeSelf && !unlocked.activeSelf);
        Load();
        Assert.True(locked.activeSelf);
        Assert.Equal("1", hours.text);
    }
}
