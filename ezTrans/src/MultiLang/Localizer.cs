/*
 * Looks up localized strings from an embedded resource set, picking the language from the current
 * thread's UI culture. The static constructor sets the resource base name and a table of four
 * culture tags once. Callers switch language with ml_UseCulture and then fetch text by numeric ID.
 */
using System.Resources;
using System.Threading;
using System.Globalization;

namespace MultiLang
{
    class Localizer
    {
        private static string RootNamespace;
        private static ResourceManager ResMgr;
        public static string[] SupportedCultures;

        // 手动添加的类构造函数,用来给全局变量赋值
        static Localizer()
        {
            RootNamespace = "valdaZa";
            SupportedCultures = new string[4];
            SupportedCultures[0] = "zh-Hans";
            SupportedCultures[1] = "en";
            SupportedCultures[2] = "ja";
            SupportedCultures[3] = "ko-KR";

            // With a non-empty root the base name becomes root plus ".MultiLang". The resources
            // must be embedded in the executing assembly under that name, or lookups throw
            // MissingManifestResourceException.
            if (RootNamespace.Length > 0)
                ResMgr = new ResourceManager(RootNamespace + ".MultiLang", System.Reflection.Assembly.GetExecutingAssembly());
            else
                ResMgr = new ResourceManager("MultiLang", System.Reflection.Assembly.GetExecutingAssembly());
        }

        public static void ml_UseCulture(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// Text is not used; the result comes only from the resource lookup by ID.
        /// </summary>
        public static string ml_string(int StringID, string Text)
        {
            return ml_resource(StringID);
        }

        public static string ml_resource(int StringID)
        {
            // The key is an underscore followed by the decimal ID, so 17 looks up "_17". The
            // culture used is the UI culture of the calling thread.
            return ResMgr.GetString("_" + StringID.ToString());
        }
    }
}
