using System.IO;
using System.Reflection;
using LitJson;

/// <summary>
/// The interface language. The texts of a language are the table config/LANGUAGE/&lt;state&gt;.json,
/// bound into a LanguageString by member name, so the members it leaves out stay English.
/// </summary>
public class Language
{
    /// <summary>
    /// The names are the tables' keywords.
    /// </summary>
    public enum State
    {
        cn,
        cht,
        en,
        kor,
        spn
    }

    public static State state = State.en;

    /// <summary>
    /// The text of the member whose English default is text, in the current language; English
    /// when the language has no table, and text itself when it is no member's default.
    /// </summary>
    public static string GetText(string text)
    {
        LanguageString english = new LanguageString();
        LanguageString table = english;
        string path = Path.Combine(ReadWriteConfig.ConfigFolder, "LANGUAGE", state + ".json");
        if (File.Exists(path))
        {
            table = JsonMapper.ToObject<LanguageString>(File.ReadAllText(path));
        }
        foreach (PropertyInfo member in typeof(LanguageString).GetProperties())
        {
            if (text.Equals(member.GetValue(english)))
            {
                return (string)member.GetValue(table);
            }
        }
        return text;
    }
}
