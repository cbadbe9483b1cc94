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

namespace ezTrans.Tests
{
    /// <summary>Runs the host example in-process, as the add-in's user would.</summary>
    static class HostRun
    {
        public static string File(string a_strExt, string a_strText)
        {
            string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "doc" + System.Guid.NewGuid().ToString("N").Substring(0, 8) + a_strExt);
            System.IO.File.WriteAllText(strFile, a_strText);
            return strFile;
        }

        public static string Run(string a_strHost, string a_strFile, System.Action<Microsoft.Office.Tools.Ribbon.OfficeRibbon, object> a_inspect, params string[] a_aryCommands)
        {
            var output = new System.IO.StringWriter();
            var args = new System.Collections.Generic.List<string> { a_strHost, a_strFile };
            args.AddRange(a_aryCommands);
            Xunit.Assert.Equal(0, OfficeHost.Host.Run(args.ToArray(), output, a_inspect));
            return output.ToString();
        }

        /// <summary>A session left by an earlier run: signed in, its token in the settings.</summary>
        public static void SignedIn(string a_strID = "office")
        {
            ezTransGateCli.ezTGSetToken("");
            Xunit.Assert.True(ezTransGateCli.ezTGLogin(a_strID, a_strID + "1234"));
            IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
        }

        public static T Control<T>(object a_ribbon, string a_strName)
        {
            return TestEnv.Field<T>(a_ribbon, a_strName);
        }
    }
}
