/*
 * Tests call InputConfig's static read and write methods against the Harness's copied config
 * folder. Results are checked two ways: through the in-memory lists the reads fill, or by parsing
 * the JSON file Folder/<type>/default.json directly. A read must come first so the lists exist,
 * then writes; the last argument of each write says whether to save, and the tests show what a
 * save takes to disk and what an unsaved write leaves behind.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;
using Xunit;
using static InputConfig;

/// <summary>Keyboard profiles, joypad mappings and ranges in the config store.</summary>
public class InputConfigTests
{
    /// <summary>
    /// Finds by the entry's index field, not its list position; null when no entry has that index.
    /// </summary>
    private static Class_KeyMap_KEYBOARD Entry(List<Class_KeyMap_KEYBOARD> keymap, int index)
    {
        return keymap.Find(e => e.index == index);
    }

    /// <summary>
    /// Bypasses InputConfig and ReadConfig, so it shows only what a save put on disk.
    /// </summary>
    private static JsonData FileValue(Harness world, string type, string param)
    {
        return JsonMapper.ToObject(File.ReadAllText(Path.Combine(world.Folder, type, "default.json")))[param];
    }

    [Fact]
    public void FullReadGivesTheFourProfiles()
    {
        using Harness world = new Harness();
        ReadInputConfig_KEYBOARD("");
        // An empty name reads every keyboard profile: four, in this order, each with 15 entries
        // per player.
        Assert.Equal(new[] { "default", "1", "2", "3" }, ALL_InputConfig_KEYBOARD_list.ConvertAll(p => p.name));
        Assert.All(ALL_InputConfig_KEYBOARD_list, p => Assert.Equal(new[] { 15, 15 }, new[] { p.keymap_0.Count, p.keymap_1.Count }));
        // Here player two's entry whose index is 4 carries KeyBoard.keyMapCode2P[3].
        Assert.Equal(KeyBoard.keyMapCode2P[3], Entry(ALL_InputConfig_KEYBOARD_list[0].keymap_1, 4).key);
    }

    [Fact]
    public void SavedRebindMovesTheMapForBothPlayersAndReachesTheFile()
    {
        using Harness world = new Harness();
        ReadInputConfig_KEYBOARD("");
        // Binding key 46 to A and saving: the entry that held A (index 1) is cleared to an empty
        // map and the entry for key 46 (index 3) takes A, and player two's keymap_1 changes the
        // same way though only keymap_0 was named.
        Write_KEYBOARD_InputConfig("default", "keymap_0", new Class_KeyMap_KEYBOARD { key = 46, map = "A" }, true);
        InputConfig_KEYBOARD profile = ALL_InputConfig_KEYBOARD_list[0];
        Assert.Equal("", Entry(profile.keymap_0, 1).map);
        Assert.Equal("A", Entry(profile.keymap_0, 3).map);
        Assert.Equal("", Entry(profile.keymap_1, 1).map);
        Assert.Equal("A", Entry(profile.keymap_1, 3).map);
        // Position 2 in the file's array is the entry whose index is 3.
        Assert.Equal("A", (string)FileValue(world, "INPUT_KEYBOARD", "keymap_1")[2]["map"]);
        Assert.Equal("A", (string)FileValue(world, "INPUT_KEYBOARD", "keymap_0")[2]["map"]);
    }

    [Fact]
    public void UnsavedRebindIsSeenByAReloadButNotOnDisk()
    {
        using Harness world = new Harness();
        ReadInputConfig_KEYBOARD("");
        Write_KEYBOARD_InputConfig("default", "keymap_0", new Class_KeyMap_KEYBOARD { key = 46, map = "A" }, false);
        // Nulling the list forces the reload below to rebuild keymap_0 for the profile.
        ALL_InputConfig_KEYBOARD_list[0].keymap_0 = null;
        ReadInputConfig_KEYBOARD("default");
        Assert.Equal("A", Entry(ALL_InputConfig_KEYBOARD_list[0].keymap_0, 3).map);
        // Without saving, player two's map still has A at index 1, so the mirroring into keymap_1
        // is seen only on a saved write.
        Assert.Equal("A", Entry(ALL_InputConfig_KEYBOARD_list[0].keymap_1, 1).map);
        // The file still has the original C at that entry, while the reload above returned A.
        Assert.Equal("C", (string)FileValue(world, "INPUT_KEYBOARD", "keymap_0")[2]["map"]);
    }

    [Fact]
    public void PlayerTwosKeymapIsNotWrittenDirectly()
    {
        using Harness world = new Harness();
        ReadInputConfig_KEYBOARD("");
        // Writing keymap_1 directly is refused: the stored value is unchanged and a message is
        // printed.
        string before = ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", "default", "", "keymap_1");
        Write_KEYBOARD_InputConfig("default", "keymap_1", new Class_KeyMap_KEYBOARD { key = 46, map = "A" }, true);
        Assert.Equal(before, ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", "default", "", "keymap_1"));
        Assert.Contains("2p配置不允许直接写入", world.Output);
    }

    private static InputConfig_JOYPAD_Extra NewPad()
    {
        // Two buttons, three stick entries of which two share key 16 and differ by state, and one
        // axis ranging 0 to 255.
        InputConfig_JOYPAD_Extra pad = new InputConfig_JOYPAD_Extra { keymap_vendor_product = "keymap_1118_736" };
        pad.buttonsList.Add(new Class_KeyMap_JOYPAD_Button { key = 304, index = 1, type = "KEY", map = "A" });
        pad.buttonsList.Add(new Class_KeyMap_JOYPAD_Button { key = 305, index = 2, type = "KEY", map = "B" });
        pad.absList.Add(new Class_KeyMap_JOYPAD_ABS { key = 16, index = 14, type = "ABS", state = "LEFT", map = "l" });
        pad.absList.Add(new Class_KeyMap_JOYPAD_ABS { key = 16, index = 15, type = "ABS", state = "RIGHT", map = "r" });
        pad.absList.Add(new Class_KeyMap_JOYPAD_ABS { key = 2, index = 3, type = "ABS", state = "MAX", map = "C" });
        pad.axisList.Add(new Class_KeyMap_JOYPAD_AXIS { key = 5, index = 4, type = "ABS", state = "AXIS", map = "D", min = 0, max = 255 });
        return pad;
    }

    private static InputConfig_JOYPAD_Extra StoredPad()
    {
        ReadInputConfig_JOYPAD("keymap_1118_736");
        // Reloads the pad first so the list reflects the store; gives null if it is still absent.
        return ALL_InputConfig_JOYPAD_Extra_list.Find(p => p.keymap_vendor_product == "keymap_1118_736");
    }

    [Fact]
    public void NewPadIsStoredAndReadBackSplit()
    {
        using Harness world = new Harness();
        // The read returns 1 for a pad with no stored keymap and 0 for one that has it.
        Assert.Equal(1, ReadInputConfig_JOYPAD("keymap_1118_737"));
        Write_NewJOYPAD_InputConfig(NewPad(), true);
        Assert.Equal(0, ReadInputConfig_JOYPAD("keymap_1118_736"));
        InputConfig_JOYPAD_Extra pad = StoredPad();
        // Vendor and product come back parsed from the name keymap_1118_736.
        Assert.Equal(1118, pad.vendor);
        Assert.Equal(736, pad.product);
        Assert.Equal(new[] { "A", "B" }, pad.buttonsList.ConvertAll(b => b.map));
        Assert.Equal(new[] { "l", "r", "C" }, pad.absList.ConvertAll(b => b.map));
        Assert.Equal(255, Assert.Single(pad.axisList).max);
        // On disk the pad is one array of six entries (2 buttons, 3 stick entries, 1 axis), split
        // back into three lists on read.
        Assert.Equal(6, FileValue(world, "INPUT_JOYPAD", "keymap_1118_736").Count);
    }

    [Fact]
    public void ButtonRebindClearsTheSameMapElsewhere()
    {
        using Harness world = new Harness();
        Write_NewJOYPAD_InputConfig(NewPad(), false);
        StoredPad();
        // Key 305 moves from B to C, so the stick entry that held C is cleared; key 306 is not in
        // the pad yet and is appended as E.
        Write_JOYPAD_InputConfig("keymap_1118_736", new Class_KeyMap_JOYPAD_Button { key = 305, index = 2, type = "KEY", map = "C" }, false);
        Write_JOYPAD_InputConfig("keymap_1118_736", new Class_KeyMap_JOYPAD_Button { key = 306, index = 5, type = "KEY", map = "E" }, false);
        InputConfig_JOYPAD_Extra pad = StoredPad();
        Assert.Equal(new[] { "A", "C", "E" }, pad.buttonsList.ConvertAll(b => b.map));
        Assert.Equal(new[] { "l", "r", "" }, pad.absList.ConvertAll(b => b.map));
    }

    [Fact]
    public void StickRebindMatchesKeyAndState()
    {
        using Harness world = new Harness();
        Write_NewJOYPAD_InputConfig(NewPad(), false);
        StoredPad();
        // A stick entry is matched by key and state together: key 16 with RIGHT rebinds index 15
        // only, and the button that held A is cleared.
        Write_JOYPAD_InputConfig("keymap_1118_736", new Class_KeyMap_JOYPAD_ABS { key = 16, type = "ABS", state = "RIGHT", map = "A" }, false);
        InputConfig_JOYPAD_Extra pad = StoredPad();
        Assert.Equal(new[] { "l", "A", "C" }, pad.absList.ConvertAll(b => b.map));
        Assert.Equal("", pad.buttonsList[0].map);
    }

    [Fact]
    public void RangesAreReadAndWritten()
    {
        using Harness world = new Harness();
        // Defaults come from the config: absRange left -16384 and max 32768, abs360Range right
        // 192.
        GetDefaultABSRange();
        Assert.Equal(-16384, Default_JOYPAD.absRange.left);
        Assert.Equal(32768, Default_JOYPAD.absRange.max);
        Assert.Equal(192, Default_JOYPAD.abs360Range.right);

        Write_NewJOYPAD_InputConfig(NewPad(), false);
        Write_JOYPAD_ABSRange_InputConfig("absRange_1118_736", 0, 255, false);
        // After this saved write the file also holds the range and pad written unsaved just
        // before, so a save carries earlier unsaved writes to disk.
        Write_JOYPAD_ABSRange_InputConfig("absRange_2_1118_736", 0, 255, true);
        JsonData range = FileValue(world, "INPUT_JOYPAD", "absRange_1118_736");
        // For min 0 and max 255 the stored left and right are 64 and 192.
        Assert.Equal(new[] { 0, 64, 192, 255 }, new[] { (int)range["min"], (int)range["left"], (int)range["right"], (int)range["max"] });
        JsonData trigger = JsonMapper.ToObject(ReadWriteConfig.ReadConfig("INPUT_JOYPAD", "default", "", "absRange_2_1118_736"));
        // The same limits written under the absRange_2_ name store left 0 and right 127.
        Assert.Equal(new[] { 0, 127 }, new[] { (int)trigger["left"], (int)trigger["right"] });
        Assert.Equal(6, FileValue(world, "INPUT_JOYPAD", "keymap_1118_736").Count);
    }
}
