/*
 * Reads and writes string values in a Windows INI file through the kernel32 private-profile
 * functions. The file path is fixed when the object is built, and each call opens the file by that
 * path.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ezTrans
{
    class IniFile2
    {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile2(string INIPath)
        {
            path = INIPath;
        }

        public long IniWriteValue(string Section, string Key, string Value)
        {
            // Passes the Win32 result straight back; zero means the write failed.
            long result = WritePrivateProfileString(Section, Key, Value, this.path);
            return result;
        }

        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters. Longer values come back cut to fit, and a missing
            // section or key gives the empty default string.
            StringBuilder builder = new StringBuilder(0xff);
            GetPrivateProfileString(Section, Key, "", builder, 0xff, this.path);
            return builder.ToString();
        }
    }
}
