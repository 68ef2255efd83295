/*
 * Loads, holds and rewrites input key maps for keyboard and gamepads. ReadWriteConfig is the
 * backing store and LitJson handles the stored strings. Keyboard maps come from the
 * "INPUT_KEYBOARD" section of four named files, each holding two JSON arrays, keymap_0 and
 * keymap_1. Gamepad maps come from the "default" file of "INPUT_JOYPAD": one JSON array per device
 * keyed by a vendor_product string, plus absRange and abs360Range entries. Reads parse these
 * strings into the nested data classes and keep them in shared static lists, and writes edit those
 * same in-memory objects before serializing them back, so a read must run before the matching
 * write finds anything.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;



public class InputConfig {

    /// <summary>
    /// Fifteen entries, the same count as the capacity the keyboard reader gives its fallback
    /// lists.
    /// </summary>
    public static string[] keyMap = { "A","B","C","D","E","F","G","H","P","S","c","u","d","l","r" };

    /// <summary>
    /// After a full read this holds one entry per name in KEYBOARD_CONFIG_FileList, in the same
    /// order. The single-file refresh depends on that order because it indexes
    /// KEYBOARD_CONFIG_FileList with a position found in this list.
    /// </summary>
    public static List<InputConfig_KEYBOARD> ALL_InputConfig_KEYBOARD_list = new List<InputConfig_KEYBOARD>();
    /// <summary>
    /// Holds at most one entry per vendor_product string, because ReadInputConfig_JOYPAD replaces
    /// an entry with the same key instead of adding a second. Both gamepad editing writers look
    /// devices up here, so a device must be read before it can be edited.
    /// </summary>
    public static List<InputConfig_JOYPAD_Extra> ALL_InputConfig_JOYPAD_Extra_list = new List<InputConfig_JOYPAD_Extra>();
    /// <summary>
    /// Its ranges stay null until GetDefaultABSRange succeeds in reading abs360Range.
    /// </summary>
    public static InputConfig_JOYPAD Default_JOYPAD = new InputConfig_JOYPAD();

    private static List<string> JOYPAD_CONFIG_FileList = new List<string>();
    /// <summary>
    /// A full keyboard read walks this list in order, so reordering it also reorders
    /// ALL_InputConfig_KEYBOARD_list.
    /// </summary>
    public static List<string> KEYBOARD_CONFIG_FileList = new List<string>();//这是键鼠读取文件列表
    /// <summary>
    /// Runs after the field initializers, so this list replaces the empty one created above before
    /// any static member is used.
    /// </summary>
    static InputConfig()
    {
        KEYBOARD_CONFIG_FileList = new List<string>()
        { "default", "1","2","3" };
    }
    /// <summary>
    /// One keyboard config file with two maps. The writer edits keymap_0 and copies maps into
    /// keymap_1 by matching index.
    /// </summary>
    public class InputConfig_KEYBOARD
    {
        public string fileName  { get; set; }
        public string name  { get; set; }
        public string desc  { get; set; }
        public List<Class_KeyMap_KEYBOARD> keymap_0 { get; set; }
        public List<Class_KeyMap_KEYBOARD> keymap_1 { get; set; }
    }
    /// <summary>
    /// Default gamepad settings; GetDefaultABSRange assigns absRange and abs360Range as new
    /// objects.
    /// </summary>
    public class InputConfig_JOYPAD
    {
        public string name  { get; set; }
        public string desc  { get; set; }
        public Class_KeyMap_JOYPAD_absRange absRange  { get; set; }
        public Class_KeyMap_JOYPAD_absRange abs360Range  { get; set; }

        public List<Class_KeyMap_JOYPAD_Button> keymap_default = new List<Class_KeyMap_JOYPAD_Button>();
    }

    /// <summary>
    /// An empty fileName rebuilds the whole keyboard list from every name in
    /// KEYBOARD_CONFIG_FileList. Any other name re-reads only the two maps of the already loaded
    /// entry with that fileName and leaves its name alone. A name with no loaded entry does
    /// nothing, so the empty-name call must come first, and fileName must not be null since Equals
    /// is called on it.
    /// </summary>
    public static void ReadInputConfig_KEYBOARD(string fileName)
    {
        if (fileName.Equals(""))//如果是初始化第一次读
        {
            // Cleared first so a repeated full read does not duplicate entries.
            ALL_InputConfig_KEYBOARD_list.Clear();
            for (int i = 0; i < KEYBOARD_CONFIG_FileList.Count; i++)
            {
                string name = ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", KEYBOARD_CONFIG_FileList[i], "", "name");
                string keymap_0_str = ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", KEYBOARD_CONFIG_FileList[i], "", "keymap_0");
                string keymap_1_str = ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", KEYBOARD_CONFIG_FileList[i], "", "keymap_1");
                // Fallback values. If keymap_0 fails to parse, both lists stay empty. If only
                // keymap_1 fails, keymap_0 keeps its parsed list and keymap_1 stays empty.
                List<Class_KeyMap_KEYBOARD> keymap_0 = new List<Class_KeyMap_KEYBOARD>(15);
                List<Class_KeyMap_KEYBOARD> keymap_1 = new List<Class_KeyMap_KEYBOARD>(15);
                try
                {
                    keymap_0 = JsonMapper.ToObject<List<Class_KeyMap_KEYBOARD>>(keymap_0_str);
                    keymap_1 = JsonMapper.ToObject<List<Class_KeyMap_KEYBOARD>>(keymap_1_str);
                }catch(Exception e)
                {
                    // A parse failure is only logged; the entry is still added below with its
                    // name, so one entry is made for every file name.
                    TorvovanLogger.Log(string.Format("json化失败,可能是字符串异常"));
                }
                InputConfig_KEYBOARD new_InputConfig_KEYBOARD = new InputConfig_KEYBOARD()
                {
                    fileName = KEYBOARD_CONFIG_FileList[i],
                    name = name,
                    keymap_0 = keymap_0,
                    keymap_1 = keymap_1
                };
                ALL_InputConfig_KEYBOARD_list.Add(new_InputConfig_KEYBOARD);
            }
            
        }
        else//单独读取某个文件
        {
            // The same i indexes both lists, which relies on ALL_InputConfig_KEYBOARD_list still
            // being in KEYBOARD_CONFIG_FileList order, as the full read leaves it.
            for (int i = 0; i < ALL_InputConfig_KEYBOARD_list.Count; i++)
            {
                if (ALL_InputConfig_KEYBOARD_list[i].fileName.Equals(fileName))
                {
                    string keymap_0_str = ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", KEYBOARD_CONFIG_FileList[i], "", "keymap_0");
                    string keymap_1_str = ReadWriteConfig.ReadConfig("INPUT_KEYBOARD", KEYBOARD_CONFIG_FileList[i], "", "keymap_1");
                    List<Class_KeyMap_KEYBOARD> keymap_0 = new List<Class_KeyMap_KEYBOARD>(15);
                    List<Class_KeyMap_KEYBOARD> keymap_1 = new List<Class_KeyMap_KEYBOARD>(15);
                    try
                    {
                        keymap_0 = JsonMapper.ToObject<List<Class_KeyMap_KEYBOARD>>(keymap_0_str);
                        keymap_1 = JsonMapper.ToObject<List<Class_KeyMap_KEYBOARD>>(keymap_1_str);

                        // Assigned only after both strings parse, so a failure leaves the entry's
                        // previous maps in place.
                        ALL_InputConfig_KEYBOARD_list[i].keymap_0 = keymap_0;
                        ALL_InputConfig_KEYBOARD_list[i].keymap_1 = keymap_1;

                    }
                    catch (Exception e)
                    {
                        TorvovanLogger.Log(string.Format("json化失败,可能是字符串异常"));
                    }
                }
            }
        }
    }
    /// <summary>
    /// Looks up one device's key map by its vendor_product string, splits the JSON array into
    /// buttons, abs entries and axes, and stores the result in ALL_InputConfig_JOYPAD_Extra_list.
    /// Returns 1 only when the stored value is "error". Every other path returns 0, including one
    /// where an exception was caught and nothing was stored.
    /// </summary>
    public static int ReadInputConfig_JOYPAD(string inputDevice_vendor_product)
    {
        try
        {
            //先从直接查找，找到了就直接返回
            string keymap = ReadWriteConfig.ReadConfig("INPUT_JOYPAD", "default", "", inputDevice_vendor_product);
            // The key needs at least three '_'-separated parts, and the second and third must be
            // integers. For example, "x_1118_654" gives vendor 1118 and product 654. Any other
            // shape throws further down and the catch drops the device.
            string[] vendorProduct = inputDevice_vendor_product.Split('_');
            
            if (keymap.Equals("error"))
            {
                TorvovanLogger.Log("该款手柄未被定义:" + inputDevice_vendor_product);

                return 1;//没有找到

            }

            List<Class_KeyMap_JOYPAD_Button> buttonsList = new List<Class_KeyMap_JOYPAD_Button>();
            List<Class_KeyMap_JOYPAD_ABS> absList = new List<Class_KeyMap_JOYPAD_ABS>();
            List<Class_KeyMap_JOYPAD_AXIS> axisList = new List<Class_KeyMap_JOYPAD_AXIS>();
            // The stored value must be a JSON array. Each element needs a "type" member, because
            // it is read before any ContainsKey check. "KEY" makes a button; anything else is read
            // as an abs entry and then routed by its state.
            foreach (JsonData jsonData in JsonMapper.ToObject(keymap))
            {
                Class_KeyMap_JOYPAD_Button temp_KeyMap_JOYPAD_Button = new Class_KeyMap_JOYPAD_Button();
                Class_KeyMap_JOYPAD_ABS temp_KeyMap_JOYPAD_ABS = new Class_KeyMap_JOYPAD_ABS();
                Class_KeyMap_JOYPAD_AXIS temp_KeyMap_JOYPAD_AXIS = new Class_KeyMap_JOYPAD_AXIS();

                //开始吧字符串转化成类

                //若type字符串等于KEY则是一个按键的
                if (jsonData["type"].ToString().Equals("KEY"))
                {
                    // The (int) casts use LitJson's explicit conversion and throw when the value
                    // is not an int. That aborts the whole device through the outer catch.
                    if (jsonData.ContainsKey("key"))
                    { temp_KeyMap_JOYPAD_Button.key = (int)jsonData["key"]; }
                    if (jsonData.ContainsKey("type"))
                    { temp_KeyMap_JOYPAD_Button.type = jsonData["type"] != null ? jsonData["type"].ToString() : null; }
                    if (jsonData.ContainsKey("map"))
                    { temp_KeyMap_JOYPAD_Button.map = jsonData["map"] != null ? jsonData["map"].ToString() : null; }
                    if (jsonData.ContainsKey("index"))
                    { temp_KeyMap_JOYPAD_Button.index = (int)jsonData["index"]; }
                    buttonsList.Add(temp_KeyMap_JOYPAD_Button);
                }
                else
                {
                    if (jsonData.ContainsKey("state"))
                    { temp_KeyMap_JOYPAD_ABS.state = jsonData["state"] != null ? jsonData["state"].ToString() : null; }
                    if (jsonData.ContainsKey("key"))
                    { temp_KeyMap_JOYPAD_ABS.key = (int)jsonData["key"]; }
                    if (jsonData.ContainsKey("type"))
                    { temp_KeyMap_JOYPAD_ABS.type = jsonData["type"] != null ? jsonData["type"].ToString() : null; }
                    if (jsonData.ContainsKey("map"))
                    { temp_KeyMap_JOYPAD_ABS.map = jsonData["map"] != null ? jsonData["map"].ToString() : null; }
                    if (jsonData.ContainsKey("index"))
                    { temp_KeyMap_JOYPAD_ABS.index = (int)jsonData["index"]; }

                    //state为AXIS则是标量轴
                    if (temp_KeyMap_JOYPAD_ABS.state.Equals("AXIS"))
                    {

                        // An axis re-reads the same members into its own object and adds min and
                        // max. Its abs copy is dropped, so an axis never appears in absList.
                        if (jsonData.ContainsKey("state"))
                        { temp_KeyMap_JOYPAD_AXIS.state = jsonData["state"] != null ? jsonData["state"].ToString() : null; }
                        if (jsonData.ContainsKey("key"))
                        { temp_KeyMap_JOYPAD_AXIS.key = (int)jsonData["key"]; }
                        if (jsonData.ContainsKey("type"))
                        { temp_KeyMap_JOYPAD_AXIS.type = jsonData["type"] != null ? jsonData["type"].ToString() : null; }
                        if (jsonData.ContainsKey("map"))
                        { temp_KeyMap_JOYPAD_AXIS.map = jsonData["map"] != null ? jsonData["map"].ToString() : null; }
                        if (jsonData.ContainsKey("index"))
                        { temp_KeyMap_JOYPAD_AXIS.index = (int)jsonData["index"]; }
                        if (jsonData.ContainsKey("min"))
                        { temp_KeyMap_JOYPAD_AXIS.min = (int)jsonData["min"]; }
                        if (jsonData.ContainsKey("max"))
                        { temp_KeyMap_JOYPAD_AXIS.max = (int)jsonData["max"]; }
                        axisList.Add(temp_KeyMap_JOYPAD_AXIS);

                    }
                    else //其余的是向量头的
                    {
                        absList.Add(temp_KeyMap_JOYPAD_ABS);
                    }
                }
            }
            // Built only after every element has parsed, so a failure part-way leaves any earlier
            // entry for this key unchanged.
            InputConfig_JOYPAD_Extra temp_InputConfig_JOYPAD_Extra = new InputConfig_JOYPAD_Extra()
            {
                keymap_vendor_product = inputDevice_vendor_product,
                vendor = Int32.Parse(vendorProduct[1]),
                product = Int32.Parse(vendorProduct[2]),
                absList = absList,
                axisList = axisList,
                buttonsList = buttonsList

            };
            bool flag = false;
            for (int i = 0; i < ALL_InputConfig_JOYPAD_Extra_list.Count; i++)
            {
                // Replacing in place keeps the device at its old position in the list; a new key
                // is appended at the end.
                if (ALL_InputConfig_JOYPAD_Extra_list[i].keymap_vendor_product.Equals(inputDevice_vendor_product))
                {
                    ALL_InputConfig_JOYPAD_Extra_list[i] = temp_InputConfig_JOYPAD_Extra;
                    flag = true;
                    break;
                }

            }
            if (!flag)
            {
                ALL_InputConfig_JOYPAD_Extra_list.Add(temp_InputConfig_JOYPAD_Extra);
            }
            
        }
        catch(Exception e){
            // The failure is only logged as a warning, and control still reaches the return 0
            // below.
            TorvovanLogger.Warning("读取指定的手柄的配置,并建立配置类:错误");
        }
        return 0;//查找成功
    }
    //defaultConfig文件GetDefaultABSRange
    public static void GetDefaultABSRange()
    {
        // The name is set first, so it is set even when the early return below leaves both ranges
        // untouched.
        Default_JOYPAD.name = "默认手柄按键定义";
        // Fresh range objects start with zero min, max, left and right and a threshold of 0.1. Any
        // member missing from the JSON keeps that value.
        Class_KeyMap_JOYPAD_absRange temp_Class_KeyMap_JOYPAD_absRange_abs = new Class_KeyMap_JOYPAD_absRange();
        Class_KeyMap_JOYPAD_absRange temp_Class_KeyMap_JOYPAD_absRange_360 = new Class_KeyMap_JOYPAD_absRange();

        string str = ReadWriteConfig.ReadConfig("INPUT_JOYPAD", "default", "", "abs360Range");
        // Without abs360Range the method returns before reaching absRange, so both ranges keep
        // what they held before (null on a first call).
        if (str.Equals("error"))
        {
            return;
        }
        JsonData jd = JsonMapper.ToObject(str);
        if (jd.ContainsKey("min"))
        { temp_Class_KeyMap_JOYPAD_absRange_360.min = (int)jd["min"]; }
        if (jd.ContainsKey("max"))
        { temp_Class_KeyMap_JOYPAD_absRange_360.max = (int)jd["max"]; }
        if (jd.ContainsKey("left"))
        { temp_Class_KeyMap_JOYPAD_absRange_360.left = (int)jd["left"]; }
        if (jd.ContainsKey("right"))
        { temp_Class_KeyMap_JOYPAD_absRange_360.right = (int)jd["right"]; }


        string absRange_str = ReadWriteConfig.ReadConfig("INPUT_JOYPAD", "default", "", "absRange");
        TorvovanLogger.Log("absRange_str:" + absRange_str);
        // A missing absRange does not stop the method; absRange is still replaced below with a
        // default object.
        if (!absRange_str.Equals("error"))
        {
            JsonData absRange_jd = JsonMapper.ToObject(absRange_str);
            if (absRange_jd.ContainsKey("min"))
            { temp_Class_KeyMap_JOYPAD_absRange_abs.min = (int)absRange_jd["min"]; }
            if (absRange_jd.ContainsKey("max"))
            { temp_Class_KeyMap_JOYPAD_absRange_abs.max = (int)absRange_jd["max"]; }
            if (absRange_jd.ContainsKey("left"))
            { temp_Class_KeyMap_JOYPAD_absRange_abs.left = (int)absRange_jd["left"]; }
            if (absRange_jd.ContainsKey("right"))
            { temp_Class_KeyMap_JOYPAD_absRange_abs.right = (int)absRange_jd["right"]; }
        }



        // Both ranges are assigned together at the end. A parse or cast exception above is not
        // caught here, so it leaves the previous ranges in place and propagates to the caller.
        Default_JOYPAD.abs360Range = temp_Class_KeyMap_JOYPAD_absRange_360;
        Default_JOYPAD.absRange = temp_Class_KeyMap_JOYPAD_absRange_abs;

    }

    /// <summary>
    /// Logs every loaded config of the chosen kind. For gamepads it also builds a JSON object keyed
    /// by vendor_product, whose value is the abs array with the whole button array added as one
    /// nested element. Axes appear in neither gamepad dump.
    /// </summary>
    private static void PrintKeyMapList(bool isKEYBOARD)
    {
        if (!isKEYBOARD)
        {
            foreach (InputConfig_JOYPAD_Extra joypadConfig in ALL_InputConfig_JOYPAD_Extra_list)
            {
                TorvovanLogger.Log(string.Format("配置文件名为{0},abs按键数量为{1},按键数量为{2}", joypadConfig.keymap_vendor_product, joypadConfig.absList.Count, joypadConfig.buttonsList.Count));
                foreach (Class_KeyMap_JOYPAD_ABS tempClass in joypadConfig.absList)
                {
                    TorvovanLogger.Log(string.Format("key:{0},map:{1},state:{2},type:{3},index:{4}", tempClass.key, tempClass.map, tempClass.state, tempClass.type, tempClass.index));
                    
                }
                foreach (Class_KeyMap_JOYPAD_Button tempClass in joypadConfig.buttonsList)
                {
                    TorvovanLogger.Log(string.Format("key:{0},map:{1},type:{2},index:{3}", tempClass.key, tempClass.map, tempClass.type, tempClass.index));
                }
                JsonData jd = new JsonData();
                jd[joypadConfig.keymap_vendor_product] = JsonMapper.ToObject(JsonMapper.ToJson(joypadConfig.absList));
                jd[joypadConfig.keymap_vendor_product].Add(JsonMapper.ToObject(JsonMapper.ToJson(joypadConfig.buttonsList)));
                string jdStr=JsonMapper.ToJson(jd);
                TorvovanLogger.Log("--------------------------"+jdStr);
            }
        }
        else
        {
            foreach (InputConfig_KEYBOARD keyboardConfig in ALL_InputConfig_KEYBOARD_list)
            {
                TorvovanLogger.Log(string.Format("配置文件名为{0},配置名称为{1},配置详情为{2}", keyboardConfig.fileName, keyboardConfig.name, keyboardConfig.desc));
                foreach (Class_KeyMap_KEYBOARD tempClass in keyboardConfig.keymap_0)
                {
                    TorvovanLogger.Log(string.Format("key:{0},map:{1}", tempClass.key, tempClass.map));
                }
                foreach (Class_KeyMap_KEYBOARD tempClass in keyboardConfig.keymap_1)
                {
                    TorvovanLogger.Log(string.Format("key:{0},map:{1}", tempClass.key, tempClass.map));
                }
            }
        }
    }
    /// <summary>
    /// index links a keymap_0 entry to its keymap_1 counterpart in Write_KEYBOARD_InputConfig; map
    /// defaults to "" so map.Equals works on objects built in code.
    /// </summary>
    public class Class_KeyMap_KEYBOARD
    {
        public int key { get; set; }
        public int index { get; set; }
        public string map { get; set; } = "";
    }
    /// <summary>
    /// The "" defaults let the writers call map.Equals on buttons built in code without a null
    /// check.
    /// </summary>
    public class Class_KeyMap_JOYPAD_Button
    {
        public int key { get; set; }
        public int index  { get; set; }
        public string type  { get; set; } = "";
        public string map  { get; set; }= "";
    }
    //对象化的abs按键
    public class Class_KeyMap_JOYPAD_ABS
    {
        /// <summary>
        /// Key plus state identifies an abs entry. The abs writer overwrites an entry only when
        /// both match, so one key can carry several states.
        /// </summary>
        public int key  { get; set; }
        public int index  { get; set; }
        public string type  { get; set; } = "";
        public string state  { get; set; } = "";
        public string map  { get; set; } = "";
    }
    //对象化的标量
    public class Class_KeyMap_JOYPAD_AXIS
    {
        public int key  { get; set; }
        public int index  { get; set; }
        public string type  { get; set; } = "";
        public string state  { get; set; } = "";
        public string map  { get; set; } = "";
        /// <summary>
        /// min and max come only from the stored JSON; both gamepad editing writers serialize axes
        /// back as they are.
        /// </summary>
        public int min  { get; set; }
        public int max  { get; set; }
    }
    //对象化的带有absrange配置的向量
    public class Class_KeyMap_JOYPAD_absRange
    {
        /// <summary>
        /// GetDefaultABSRange fills only min, max, left and right; key, index, keyMapName and
        /// threshold keep their defaults.
        /// </summary>
        public int key  { get; set; }
        public int min  { get; set; }
        public int max  { get; set; }
        public int left  { get; set; }
        public int right  { get; set; }
        public int index  { get; set; }

        public string keyMapName  { get; set; } = "";
        public float threshold  { get; set; } = .1f;
    }
    //每一个手柄对象化的定义类
    public class InputConfig_JOYPAD_Extra
    {
        /// <summary>
        /// The same string as the config key, for example "x_1118_654". vendor and product are its
        /// second and third parts parsed as ints.
        /// </summary>
        public string keymap_vendor_product  { get; set; }
        public int vendor  { get; set; }
        public int product  { get; set; }
        /// <summary>
        /// When a device is written, the three lists go out as one flat array in this order: abs,
        /// then buttons, then axes. The reader splits them again by type and state, so element
        /// order does not matter on read-back.
        /// </summary>
        public List<Class_KeyMap_JOYPAD_ABS> absList = new List<Class_KeyMap_JOYPAD_ABS>();
        public List<Class_KeyMap_JOYPAD_Button> buttonsList = new List<Class_KeyMap_JOYPAD_Button>();
        public List<Class_KeyMap_JOYPAD_AXIS> axisList = new List<Class_KeyMap_JOYPAD_AXIS>();
    }
    //写入键鼠配置到指定文件
    public static void Write_KEYBOARD_InputConfig(string fileName, string paramName, Class_KeyMap_KEYBOARD new_KEYBOARD_KeyMap, bool saveNow)
    {
        // Rebinds one key in the loaded keyboard config named fileName and refuses paramName
        // "keymap_1". It edits keymap_0 in memory whatever paramName is, then writes that list
        // under paramName. Any exception, including one from a null argument, is swallowed by the
        // empty catch.
        try
        {
            TorvovanLogger.Log(string.Format("准备要修改的文件名为{0},键值为{1},key:{2},map:{3}", fileName, paramName, new_KEYBOARD_KeyMap.key, new_KEYBOARD_KeyMap.map));
            if (paramName.Equals("keymap_1"))
            {
                TorvovanLogger.Warning("参数异常,2p配置不允许直接写入");
                return;
                
            }
            for (int i = 0; i < ALL_InputConfig_KEYBOARD_list.Count; i++)
            {
                if (ALL_InputConfig_KEYBOARD_list[i].fileName.Equals(fileName))
                {
                    List<Class_KeyMap_KEYBOARD> keymapList = ALL_InputConfig_KEYBOARD_list[i].keymap_0;
                    TorvovanLogger.Log(string.Format("已查找到要修改的文件名为{0},键值为{1}", fileName, paramName));
                    // The first pass frees the function: any entry already mapped to the new map
                    // loses it, so the function ends up on one key. Example: entries {65,"A"} and
                    // {66,"B"} with new {66,"A"} end as {65,""} and {66,"A"}.
                    for (int j = 0; j < keymapList.Count; j++)
                    {
                        if (keymapList[j].map.Equals(new_KEYBOARD_KeyMap.map))
                        {
                            keymapList[j].map = "";
                        }

                    }
                    // The JSON is written inside the loop, once per entry whose key matches. If no
                    // entry has the key, the map cleared by the first pass stays cleared in memory
                    // but nothing is written.
                    for (int j = 0; j < keymapList.Count; j++)
                    {
                        if (keymapList[j].key.Equals(new_KEYBOARD_KeyMap.key))
                        {
                            keymapList[j].map = new_KEYBOARD_KeyMap.map;
                            string temp_keymapstr = JsonMapper.ToJson(keymapList);
                            temp_keymapstr = StringToJsonString(temp_keymapstr);
                            ReadWriteConfig.WriteConfig("INPUT_KEYBOARD", fileName, "", paramName, temp_keymapstr, saveNow);
                        }
                    }
                    // Without saveNow only keymap_0 is handled; keymap_1 is neither synced nor
                    // written.
                    if (!saveNow)
                    {
                        break;
                    }
                    TorvovanLogger.Log(string.Format("参数需要写入到配置中,准备修改2P为1P的map"));

                    List<Class_KeyMap_KEYBOARD> keymapList2 = ALL_InputConfig_KEYBOARD_list[i].keymap_1;
                    // Each keymap_1 entry takes the map of the first keymap_0 entry with the same
                    // index; an entry with no match keeps its map. keymap_1 is then written with
                    // save set to true.
                    for (int j = 0; j < keymapList2.Count; j++)
                    {
                        for (int j2 = 0; j2 < keymapList.Count; j2++)
                        {

                            if (keymapList2[j].index == keymapList[j2].index)
                            {

                                keymapList2[j].map = keymapList[j2].map;
                                break;
                            }
                        }

                    }
                    string temp_keymapstr2 = JsonMapper.ToJson(keymapList2);
                    temp_keymapstr2 = StringToJsonString(temp_keymapstr2);
                    ReadWriteConfig.WriteConfig("INPUT_KEYBOARD", fileName, "", "keymap_1", temp_keymapstr2, true);
                    // Stops after the first config with this fileName.
                    break;


                }
            }
        }
        catch (Exception)
        {
        }

    }
    //写入手柄按键按键配置到指定文件
    //需要写入的类型是按键，向量类型，标量类型
    public static void Write_JOYPAD_InputConfig(string paramName, Class_KeyMap_JOYPAD_Button temp_new_KeyMap, bool saveNow)
    {
        // Rebinds a button on the loaded device whose vendor_product equals paramName, then
        // rewrites that device's whole array under paramName in the "default" gamepad file. If no
        // such device is loaded, nothing changes and nothing is written.
        string temp_new_mapname = temp_new_KeyMap.map;

        TorvovanLogger.Log("需要修改的手柄为：" + paramName);
        TorvovanLogger.Log("修改内容为：" + JsonMapper.ToJson(temp_new_KeyMap));
        TorvovanLogger.Log("修改内容为：" + temp_new_KeyMap.map + temp_new_KeyMap.key);
        for (int i = 0; i < ALL_InputConfig_JOYPAD_Extra_list.Count; i++)
        {
            if (paramName.Equals(ALL_InputConfig_JOYPAD_Extra_list[i].keymap_vendor_product))
            {
                InputConfig_JOYPAD_Extra old_KeymapList = ALL_InputConfig_JOYPAD_Extra_list[i];

                bool isOveride = false;
                //无论写入什么，先清除原有的key中与新写入重复的function
                for (int j = 0; j < old_KeymapList.buttonsList.Count; j++)
                {
                    // The maps "l", "r", "u" and "d" skip de-duplication, so several entries may
                    // share one of them. Any other map is cleared from every button that holds it
                    // before the new binding is made.
                    if (!temp_new_KeyMap.map.Equals("l") && !temp_new_KeyMap.map.Equals("r") && !temp_new_KeyMap.map.Equals("u") && !temp_new_KeyMap.map.Equals("d"))
                    {
                        temp_new_KeyMap.map = temp_new_mapname;
                        TorvovanLogger.Log("清除key中重复的map：" + temp_new_KeyMap.map + "; --map:" + temp_new_mapname);
                        if (old_KeymapList.buttonsList[j].map.Equals(temp_new_mapname))
                        {
                            old_KeymapList.buttonsList[j].map = "";
                        }
                    }
                }
                // The same clearing runs over absList. axisList is left alone, so an axis can keep
                // a map that a button now also holds.
                for (int j = 0; j < old_KeymapList.absList.Count; j++)
                {
                    if (!temp_new_KeyMap.map.Equals("l") && !temp_new_KeyMap.map.Equals("r") && !temp_new_KeyMap.map.Equals("u") && !temp_new_KeyMap.map.Equals("d"))
                    {
                        if (old_KeymapList.absList[j].map.Equals(temp_new_KeyMap.map))
                        {
                            old_KeymapList.absList[j].map = "";
                        }
                    }
                }
                //如果新配置中找不到命令，则需要添加(一般在修改button时候执行)
                //如果找到命令，就把新按键填上去
                for (int j = 0; j < old_KeymapList.buttonsList.Count; j++)
                {
                    // Every button with the matching key gets the map. When none matches, the
                    // caller's own object is appended, so later changes to that object show up in
                    // the list.
                    if (old_KeymapList.buttonsList[j].key.Equals(temp_new_KeyMap.key))
                    {
                        temp_new_KeyMap.map = temp_new_mapname;
                        TorvovanLogger.Log("准备填入map：" + temp_new_KeyMap.map);

                        TorvovanLogger.Log(string.Format("old_KeymapList.buttonsList{0},index:{1},key:{2},map:{3}", j, old_KeymapList.buttonsList[j].index, old_KeymapList.buttonsList[j].key, old_KeymapList.buttonsList[j].map));

                        old_KeymapList.buttonsList[j].map = temp_new_KeyMap.map;

                        TorvovanLogger.Log(string.Format("修改后old_KeymapList.buttonsList{0},index:{1},key:{2},map:{3}", j, old_KeymapList.buttonsList[j].index, old_KeymapList.buttonsList[j].key, old_KeymapList.buttonsList[j].map));

                        isOveride = true;
                    }
                }
                if (!isOveride)
                {
                    old_KeymapList.buttonsList.Add(temp_new_KeyMap);
                }

                // The array is rebuilt from all three lists each time, passed through
                // StringToJsonString, and written with saveNow passed on to ReadWriteConfig.
                JsonData temp_new_JsonData = new JsonData();
                temp_new_JsonData.SetJsonType(JsonType.Array);
                for (int ik = 0; ik < old_KeymapList.absList.Count; ik++)
                {
                    temp_new_JsonData.Add(JsonMapper.ToObject(JsonMapper.ToJson(old_KeymapList.absList[ik])));
                }

                for (int ik = 0; ik < old_KeymapList.buttonsList.Count; ik++)
                {
                    temp_new_JsonData.Add(JsonMapper.ToObject(JsonMapper.ToJson(old_KeymapList.buttonsList[ik])));

                }

                for (int ik = 0; ik < old_KeymapList.axisList.Count; ik++)
                {
                    temp_new_JsonData.Add(JsonMapper.ToObject(JsonMapper.ToJson(old_KeymapList.axisList[ik])));

                }
                string temp_keymapstr = JsonMapper.ToJson(temp_new_JsonData);
                temp_keymapstr = StringToJsonString(temp_keymapstr);
                TorvovanLogger.Log(string.Format("temp_keymapstr:{0}", temp_keymapstr));
                ReadWriteConfig.WriteConfig("INPUT_JOYPAD", "default", "", paramName, temp_keymapstr, saveNow);
            }
        }
    }
    public static void Write_JOYPAD_InputConfig(string paramName, Class_KeyMap_JOYPAD_ABS temp_new_KeyMap, bool saveNow)
    {
        // Follows the button overload for an abs entry, with two differences: a match needs both
        // key and state to be equal, and an unmatched entry is appended to absList. Two entries
        // with key 1 but different states are therefore rebound separately.
        string temp_new_mapname = temp_new_KeyMap.map;

        TorvovanLogger.Log("需要修改的手柄为：" + paramName);
        TorvovanLogger.Log("修改内容为：" + JsonMapper.ToJson(temp_new_KeyMap) + ";需要修改");
        for (int i = 0; i < ALL_InputConfig_JOYPAD_Extra_list.Count; i++)
        {
            if (paramName.Equals(ALL_InputConfig_JOYPAD_Extra_list[i].keymap_vendor_product))
            {
                TorvovanLogger.Log("查找到：" + paramName + "位于键位列表第" + i + "位");

                InputConfig_JOYPAD_Extra old_KeymapList = ALL_InputConfig_JOYPAD_Extra_list[i];

                bool isOveride = false;
                //无论写入什么，先清除原有的key中与新写入重复的function
                for (int j = 0; j < old_KeymapList.absList.Count; j++)
                {
                    // Here absList is cleared first and then buttonsList; direction maps are
                    // exempt, as in the button overload.
                    temp_new_KeyMap.map = temp_new_mapname;
                    if (!temp_new_KeyMap.map.Equals("l") && !temp_new_KeyMap.map.Equals("r") && !temp_new_KeyMap.map.Equals("u") && !temp_new_KeyMap.map.Equals("d"))

                    {
                        if (old_KeymapList.absList[j].map.Equals(temp_new_mapname))
                        {
                            old_KeymapList.absList[j].map = "";
                        }

                    }
                }
                for (int j = 0; j < old_KeymapList.buttonsList.Count; j++)
                {
                    temp_new_KeyMap.map = temp_new_mapname;
                    if (!temp_new_KeyMap.map.Equals("l") && !temp_new_KeyMap.map.Equals("r") && !temp_new_KeyMap.map.Equals("u") && !temp_new_KeyMap.map.Equals("d"))
                    {
                        if (old_KeymapList.buttonsList[j].map.Equals(temp_new_mapname))
                        {
                            old_KeymapList.buttonsList[j].map = "";
                        }

                    }
                }
                //如果新配置中找不到命令，则需要添加(一般在修改button时候执行)
                //如果找到命令，就把新按键填上去
                for (int j = 0; j < old_KeymapList.absList.Count; j++)
                {

                    if (old_KeymapList.absList[j].key.Equals(temp_new_KeyMap.key) && old_KeymapList.absList[j].state.Equals(temp_new_KeyMap.state))
                    {
                        TorvovanLogger.Log("abs列表中的map：" + JsonMapper.ToJson(old_KeymapList.absList[j]) + ";需要修改");
                        old_KeymapList.absList[j].map = temp_new_mapname;
                        TorvovanLogger.Log("abs列表中的map修改后：" + JsonMapper.ToJson(old_KeymapList.absList[j]));

                        isOveride = true;
                    }
                }
                if (!isOveride)
                {
                    old_KeymapList.absList.Add(temp_new_KeyMap);
                }

                JsonData temp_new_JsonData = new JsonData();
                temp_new_JsonData.SetJsonType(JsonType.Array);
                for (int ik = 0; ik < old_KeymapList.absList.Count; ik++)
                {
                    temp_new_JsonData.Add(JsonMapper.ToObject(JsonMapper.ToJson(old_KeymapList.absList[ik])));
                }

                for (int ik = 0; ik < old_KeymapList.buttonsList.Count; ik++)
                {
                    temp_new_JsonData.Add(JsonMapper.ToObject(JsonMapper.ToJson(old_KeymapList.buttonsList[ik])));

                }

                for (int ik = 0; ik < old_KeymapList.axisList.Count; ik++)
                {
                    temp_new_JsonData.Add(JsonMapper.ToObject(JsonMapper.ToJson(old_KeymapList.axisList[ik])));

                }
                string temp_keymapstr = JsonMapper.ToJson(temp_new_JsonData);
                temp_keymapstr = StringToJsonString(temp_keymapstr);
                TorvovanLogger.Log(string.Format("temp_keymapstr:{0}", temp_keymapstr));
                ReadWriteConfig.WriteConfig("INPUT_JOYPAD", "default", "", paramName, temp_keymapstr, saveNow);
            }


        }
    }
    /// <summary>
    /// Derives left and right thresholds from an axis's min and max, then writes min, left, right
    /// and max under paramName with save set to true. Default_JOYPAD is not updated here, so
    /// GetDefaultABSRange has to run again to pick up the new values.
    /// </summary>
    public static void Write_JOYPAD_ABSRange_InputConfig(string paramName, int min, int max,bool isTrigger)
    {
        TorvovanLogger.Log(string.Format("需要写入的absrange为:{0},min:{1},max:{2}", paramName, min, max));
        Class_KeyMap_JOYPAD_absRange absRang = new Class_KeyMap_JOYPAD_absRange();
        //以正常扳机为例子min -1  max1
        //滑动条为标准值，=负的绝对扳机值/2  和 =负的绝对扳机值/2 的平均值

        if (isTrigger)
        {
            // For a trigger, left is min and right is the truncated midpoint; min -1 and max 1
            // give left -1 and right 0.
            absRang.left = min;
            absRang.right =(min+max)/2;
        }else
        if ((min == -1 && max == 1)||(min == 0 && max == 255)||(min == -32768 && max == 32768))
        {
            // When min is 0, tempint adds one before each halving, rounding up. For min 0 and max
            // 255: mid is 128, left is 129/2 = 64, and right is 384/2 = 192. For -32768 and 32768:
            // mid 0, left -16384, right 16384. For -1 and 1, C# division truncates toward zero, so
            // left and right are both 0.
            int tempint;
            if (min==0)
            {
                tempint = 1;
            }
            else
            {
                tempint = 0;
            }
            int mid = (min + max + tempint) / 2;
            absRang.left = (min + mid + tempint) / 2;
            absRang.right = (mid + max + tempint) / 2;
            TorvovanLogger.Log(string.Format("此按键min:{0},max:{1},,left为:{2},ringht{3},在程序范围内,无需写入", min, max, absRang.left, absRang.right));
        }
        else
        {
            // The arithmetic matches the branch above; the two branches differ only in their log
            // line, and both go on to the write.
            int tempint;
            if (min == 0)
            {
                tempint = 1;
            }
            else
            {
                tempint = 0;
            }
            int mid = (min + max+ tempint) / 2;
            absRang.left = (min + mid+ tempint) / 2;
            absRang.right = (mid + max+ tempint) / 2;
        }
        TorvovanLogger.Log(string.Format("最小值为:{0},最大值为:{1},left为:{2},ringht{3}", min, max, absRang.left, absRang.right));

        JsonData temp_new_JsonData = new JsonData();
        temp_new_JsonData["min"] = min;
        temp_new_JsonData["left"] = absRang.left;
        temp_new_JsonData["right"] = absRang.right;
        temp_new_JsonData["max"] = max;

        string temp_keymapstr = temp_new_JsonData.ToJson();
        temp_keymapstr = StringToJsonString(temp_keymapstr);
        TorvovanLogger.Log(string.Format("temp_keymapstr:{0}", temp_keymapstr));
        ReadWriteConfig.WriteConfig("INPUT_JOYPAD", "default", "", paramName, temp_keymapstr, true);
    }
    /// <summary>
    /// Serializes a complete device, abs then buttons then axes, under its own vendor_product key.
    /// ALL_InputConfig_JOYPAD_Extra_list is not touched, so ReadInputConfig_JOYPAD must run for the
    /// new device before the editing writers can find it.
    /// </summary>
    public static void Write_NewJOYPAD_InputConfig(InputConfig_JOYPAD_Extra newJoypad, bool saveNow)
    {

        JsonData temp_new_JsonData_Extra = new JsonData();
        temp_new_JsonData_Extra.SetJsonType(JsonType.Array);

        for (int i = 0; i < newJoypad.absList.Count; i++)
        {
            temp_new_JsonData_Extra.Add(JsonMapper.ToObject(JsonMapper.ToJson(newJoypad.absList[i])));

        }
        for (int i = 0; i < newJoypad.buttonsList.Count; i++)
        {
            temp_new_JsonData_Extra.Add(JsonMapper.ToObject(JsonMapper.ToJson(newJoypad.buttonsList[i])));
        }
        for (int i = 0; i < newJoypad.axisList.Count; i++)
        {
            temp_new_JsonData_Extra.Add(JsonMapper.ToObject(JsonMapper.ToJson(newJoypad.axisList[i])));
        }
        
        string temp_keymapstr = temp_new_JsonData_Extra.ToJson();
        temp_keymapstr = StringToJsonString(temp_keymapstr);
        TorvovanLogger.Log(string.Format("temp_keymapstr:{0}", temp_keymapstr));
        ReadWriteConfig.WriteConfig("INPUT_JOYPAD", "default", "", newJoypad.keymap_vendor_product, temp_keymapstr, saveNow);

    }
    /// <summary>
    /// Returns its input unchanged; every writer passes its JSON through here before calling
    /// ReadWriteConfig.WriteConfig.
    /// </summary>
    private static string StringToJsonString(string str)
    {
        return str;
    }

}
