/*
 * Wine-and-bar languages; Automatic is 0 and therefore the default.
 */
namespace SolviRo.WineAndBar
{
    public enum WineAndBarLanguage
    {
        Automatic,
        English,
        German
    }
}
