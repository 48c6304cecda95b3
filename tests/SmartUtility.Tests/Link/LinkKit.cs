using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xunit;

namespace SmartUtility.Tests
{
    [CollectionDefinition("SmartUtility", DisableParallelization = true)]
    public class SmartUtilityCollection { }

    /// <summary>
    /// Starts the stand-in module (stubs/run-module.sh) and reaches Form1's private members.
    /// </summary>
    internal static class LinkKit
    {
        const BindingFlags BF = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static string RepoDir()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
            return d;
        }

        /// <summary>
        /// The stand-in, started with args, once it says it is ready. Dispose stops it.
        /// </summary>
        public static Process StandIn(string args)
        {
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(RepoDir(), "stubs", "run-module.sh") + " " + args)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            });
            string line = p.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("ModuleStandIn ready")) Assert.Fail(line + p.StandardError.ReadToEnd());
            return p;
        }

        /// <summary>
        /// Reads the shipped English texts, as the program does at its start: the language name
        /// leads from the test host's folder to this folder's Language\.
        /// </summary>
        public static void EnglishTexts()
        {
            typeof(Smart_Utility.Form1).Assembly.GetType("Smart_Utility.Class_Operation").GetField("f_sLanguage").SetValue(null,
                string.Concat(Enumerable.Repeat("..\\", 20)) + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "YMOD_ENG").TrimStart('/').Replace('/', '\\'));
            Static("Class_Language", "ReadLangTable");
        }

        public static object Call(object o, string name, params object[] a)
        {
            try { return o.GetType().GetMethod(name, BF).Invoke(o, a); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BF).GetValue(o);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// A static method of an internal class of Smart Utility.
        /// </summary>
        public static object Static(string type, string name, params object[] a)
        {
            try { return typeof(Smart_Utility.Form1).Assembly.GetType("Smart_Utility." + type).GetMethod(name, BF).Invoke(null, a); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>
        /// Sets Properties.Settings.Default.name for this run (not saved).
        /// </summary>
        public static void Setting(string name, object value)
        {
            object s = typeof(Smart_Utility.Form1).Assembly.GetType("Smart_Utility.Properties.Settings").GetProperty("Default", BF).GetValue(null);
            s.GetType().GetProperty(name, BF).SetValue(s, value);
        }
    }
}
