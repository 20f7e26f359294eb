using System;
using System.Collections.Generic;

namespace PririRa.PlugIns.Exceptions
{
    /// <summary>
    /// Thrown by PlugInManager.LoadPlugins after loading, with every collected loading error; the
    /// message holds them one per line, headline first.
    /// </summary>
    public class PlugInLoadingException : Exception
    {
        public PlugInLoadingException(IList<string> errors)
            : base(string.Join(Environment.NewLine, errors))
        {
            Errors = errors;
        }

        public IList<string> Errors { get; private set; }
    }
}
