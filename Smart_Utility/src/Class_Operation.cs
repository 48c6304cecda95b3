using System.Reflection;

namespace Smart_Utility
{
    class Class_Operation
    {
        // Language table name (Language\<f_sLanguage>.txt and .MNU): YMOD_ENG, YMOD_CHS, YMOD_CHT or YMOD_OTH.
        public static string f_sLanguage = "YMOD_ENG";
        public static string g_strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
