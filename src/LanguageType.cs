/// <summary>
/// The game's languages: the member names are the language names handed to I2.
/// </summary>
public enum LanguageType
{
    Chinese,
    English,
}
