/*
 * Shared helpers for the add-in tests. File writes a temporary document. Run starts
 * OfficeHost.Host in-process with a command list and returns what it wrote. SignedIn leaves a
 * signed-in session whose token sits in the MSOffice settings section. Translating commands are
 * preceded by SignedIn; without it the Excel test sees Session expired.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace ezTrans.Tests
{
    /// <summary>Runs the host example in-process, as the add-in's user would.</summary>
    static class HostRun
    {
        public static string File(string a_strExt, string a_strText)
        {
            // Eight hex digits of a new Guid give each call its own name, e.g. doc1a2b3c4d.txt. An
            // empty extension gives a name with none, which the PowerPoint tests use.
            string strFile = Path.Combine(Path.GetTempPath(), "doc" + Guid.NewGuid().ToString("N").Substring(0, 8) + a_strExt);
            System.IO.File.WriteAllText(strFile, a_strText);
            return strFile;
        }

        public static string Run(string a_strHost, string a_strFile, Action<OfficeRibbon, object> a_inspect, params string[] a_aryCommands)
        {
            var output = new StringWriter();
            var args = new List<string> { a_strHost, a_strFile };
            args.AddRange(a_aryCommands);
            // Arguments are the host name, the file, then the commands in order. A non-zero exit
            // code fails the test before the output is read.
            Assert.Equal(0, OfficeHost.Host.Run(args.ToArray(), output, a_inspect));
            return output.ToString();
        }

        /// <summary>A session left by an earlier run: signed in, its token in the settings.</summary>
        public static void SignedIn(string a_strID = "office")
        {
            // The token is cleared before logging in. The password is the id plus 1234, e.g.
            // office1234 or tiny1234.
            ezTransGateCli.ezTGSetToken("");
            Assert.True(ezTransGateCli.ezTGLogin(a_strID, a_strID + "1234"));
            IniFile.WriteEnvInfoToIniFile("MSOffice", "AuthToken", ezTransGateCli.ezTG_getToken());
        }

        public static T Control<T>(object a_ribbon, string a_strName)
        {
            return TestEnv.Field<T>(a_ribbon, a_strName);
        }
    }
}
