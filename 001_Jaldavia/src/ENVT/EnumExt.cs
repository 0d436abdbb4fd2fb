using System;
using System.Configuration;

namespace Jaldavia.ENVT
{
    public static class EnumExt
    {
        /// <summary>
        /// The program's setting named by the enum member (appSettings in its App.config), or
        /// the default when it has none.
        /// </summary>
        public static string option(this Enum source, string defaultValue)
        {
            return ConfigurationManager.AppSettings[source.ToString()] ?? defaultValue;
        }
    }
}
