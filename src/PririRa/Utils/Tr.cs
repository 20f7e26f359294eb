namespace PririRa.Utils
{
    /// <summary>
    /// Texts looked up by their key, e.g. the names of missing arguments in exceptions.
    /// </summary>
    public static class Tr
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static string GetString(string key)
        {
            if (resourceMan == null)
            {
                resourceMan = new global::System.Resources.ResourceManager("PririRa.Utils.Properties.Tr", typeof(Tr).Assembly);
            }
            return resourceMan.GetString(key);
        }
    }
}
