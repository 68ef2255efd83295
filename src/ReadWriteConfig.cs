using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// The config store: one JSON object a file, config/&lt;type&gt;/&lt;fileName&gt;.json under ConfigFolder.
/// A write changes the value in memory at once and reaches the file with the first saved write
/// of that file.
/// </summary>
public class ReadWriteConfig
{
    /// <summary>
    /// The crosshair the player chose, an index into GunCalibration.spriteCrosshair.
    /// </summary>
    public static int GunIndex = 0;

    private static string configFolder = "config";

    private static Dictionary<string, JsonData> files = new Dictionary<string, JsonData>();

    /// <summary>
    /// The folder of the config files, relative to the working directory unless rooted; a change
    /// reads the files afresh.
    /// </summary>
    public static string ConfigFolder
    {
        get { return configFolder; }
        set
        {
            configFolder = value;
            files.Clear();
        }
    }

    /// <summary>
    /// A text value comes back as it is, an array or object as JSON text, and "error" when the
    /// file or the value is missing.
    /// </summary>
    public static string ReadConfig(string type, string fileName, string section, string param)
    {
        JsonData node = Section(type, fileName, section, false);
        if (node == null || !node.ContainsKey(param) || node[param] == null)
        {
            return "error";
        }
        return node[param].IsString ? (string)node[param] : node[param].ToJson();
    }

    public static void WriteConfig(string type, string fileName, string section, string param, string jsonText, bool saveNow)
    {
        Section(type, fileName, section, true)[param] = JsonMapper.ToObject(jsonText);
        if (saveNow)
        {
            string path = FilePath(type, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            JsonWriter writer = new JsonWriter { PrettyPrint = true };
            files[path].ToJson(writer);
            File.WriteAllText(path, writer.ToString());
        }
    }

    /// <summary>
    /// Sends a command to the light gun and returns its answer: 0 success, -15 sending failed,
    /// -2 invalid target, -1 internal error.
    /// </summary>
    public static int CalibrateLightgun(int vendor, int product, int point)
    {
        return LightgunDevice.Send(vendor, product, point);
    }

    private static string FilePath(string type, string fileName)
    {
        return Path.Combine(configFolder, type, fileName + ".json");
    }

    /// <summary>
    /// The object that holds the file's values, or its nested section; null when missing, unless
    /// create makes it.
    /// </summary>
    private static JsonData Section(string type, string fileName, string section, bool create)
    {
        string path = FilePath(type, fileName);
        if (!files.ContainsKey(path))
        {
            if (File.Exists(path))
            {
                files[path] = JsonMapper.ToObject(File.ReadAllText(path));
            }
            else if (create)
            {
                files[path] = NewObject();
            }
            else
            {
                return null;
            }
        }
        JsonData node = files[path];
        if (!string.IsNullOrEmpty(section))
        {
            if (!node.ContainsKey(section))
            {
                if (!create)
                {
                    return null;
                }
                node[section] = NewObject();
            }
            node = node[section];
        }
        return node;
    }

    private static JsonData NewObject()
    {
        JsonData node = new JsonData();
        node.SetJsonType(JsonType.Object);
        return node;
    }
}
