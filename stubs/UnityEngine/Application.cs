// Stand-in for Unity's Application: the machine's language, and URLs printed instead of opened.
using System;
using System.Globalization;

namespace UnityEngine
{
    public static class Application
    {
        // Settable here so that tests can choose a language.
        public static SystemLanguage systemLanguage { get; set; } = MachineLanguage();

        static SystemLanguage MachineLanguage()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            while (!culture.IsNeutralCulture && culture.Parent != CultureInfo.InvariantCulture)
                culture = culture.Parent;
            SystemLanguage lang;
            return Enum.TryParse(culture.EnglishName, out lang) ? lang : SystemLanguage.English;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }
}
