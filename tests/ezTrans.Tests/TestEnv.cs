using System;
using System.IO;
using System.Reflection;

namespace ezTrans.Tests
{
    /// <summary>Points the settings file at a folder of the test run's own and reads private fields.</summary>
    static class TestEnv
    {
        static readonly string s_strConfig = Path.Combine(Path.GetTempPath(), "ezTransTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>Starts from an empty settings file; returns its path.</summary>
        public static string FreshSettings()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", s_strConfig);
            string strIni = Path.Combine(s_strConfig, "melmeTix", "melmeTixOfficeAddin.ini");
            if (File.Exists(strIni)) File.Delete(strIni);
            return strIni;
        }

        /// <summary>The checkout's top folder, the one holding ezTrans.sln.</summary>
        public static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ezTrans.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static T Field<T>(object a_obj, string a_strName)
        {
            return (T)a_obj.GetType().GetField(a_strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(a_obj);
        }
    }
}
