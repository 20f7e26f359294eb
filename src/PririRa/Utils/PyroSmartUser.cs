using System;

namespace PririRa.Utils
{
    /// <summary>
    /// The user running the program, named in change logs and edited results.
    /// </summary>
    public class PyroSmartUser
    {
        private static PyroSmartUser instance;

        private PyroSmartUser()
        {
            Name = Environment.UserName;
        }

        public static PyroSmartUser Instance()
        {
            if (instance == null)
            {
                instance = new PyroSmartUser();
            }
            return instance;
        }

        public string Name { get; private set; }
    }
}
