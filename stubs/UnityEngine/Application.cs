// Stand-in for UnityEngine.Application: the phone's language, taken from the system's (LANG=zh_CN.UTF-8 gives Chinese).
using System.Globalization;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Chinese,
        English
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.Chinese : SystemLanguage.English;
    }
}
