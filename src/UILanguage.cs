/// <summary>
/// Defaults to languageType 1 and language "en" until they are assigned.
/// </summary>
public class UILanguage
{
    public int languageType { get; set; } = 1;
    public string language { get; set; } = "en";
}
