namespace PririRa.Gui.Base
{
    /// <summary>
    /// The program's shared state the run setup views read: the texts of the user's language.
    /// </summary>
    public class PyroSmartMain
    {
        private static readonly PyroSmartMain instance = new PyroSmartMain();
        private readonly Strings languageStrings = new Strings();

        public static PyroSmartMain Instance
        {
            get { return instance; }
        }

        public Strings LanguageStrings
        {
            get { return languageStrings; }
        }

        /// <summary>
        /// Texts looked up in the Base LocalizedUserMessages resources (keys "Language_Strings_*").
        /// </summary>
        public class Strings
        {
            public string RunNameTooLong
            {
                get { return LocalizationHelper.GetString("Language", "Strings", "RunNameTooLong"); }
            }

            public string Error
            {
                get { return LocalizationHelper.GetString("Language", "Strings", "Error"); }
            }
        }
    }
}
