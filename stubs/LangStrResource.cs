// Stand-in for the maker's language resource library: no language files exist here.
namespace LangStrResource
{
    /// <summary>
    /// Looks up the text of the current language by key.
    /// </summary>
    public static class ModeBase
    {
        /// <summary>
        /// With no language files, the text it is given.
        /// </summary>
        public static string GetLangStrEx(string text, string key)
        {
            return text;
        }
    }
}
