/*
 * Stores and restores per-section translation font settings in a per-user INI file under the
 * roaming application-data folder. IniFile wraps the Win32 private-profile read and write calls
 * for one file path, and its two static helpers build that path from the APPDATAFOLDER resource.
 * TrnFont starts from defaults picked by the current thread's culture LCID. GetFont then overrides
 * its fields from one INI section, keeping the current value where a name or number key is empty
 * or unparseable.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Threading;

using jaldaLor.Properties;
using ezTrans;

namespace ezTrans
{
	public class IniFile
	{
		private string path;

		[DllImport( "KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall )]
		private static extern int GetPrivateProfileString( string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder retVal, int nSize, string lpFilename );
		[DllImport( "KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall )]
		private static extern int WritePrivateProfileString( string lpAppName, string lpKeyName, string lpString, string lpFilename );
		public IniFile( string INIPath )
		{
			path = INIPath;
		}
		public void WriteValue( string Section, string Key, string Value )
		{
			WritePrivateProfileString( Section, Key, Value, path );
		}
		public string ReadValue( string a_strSection, string a_strKey )
		{
			System.Text.StringBuilder temp = new System.Text.StringBuilder( 255 );
			// The buffer holds 255 characters, so longer values are cut short. A missing key,
			// section or file returns the empty default, which callers read as "not set".
			GetPrivateProfileString( a_strSection, a_strKey, string.Empty, temp, 255, path );
			return temp.ToString();
		}

		static public string ReadEnvInfoFromIniFile( string a_strSection, string a_strKey )
		{
			string strAppDataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
			// Reading does not create the folder, because an absent file simply yields empty
			// strings.
			string strIniFile = string.Format( "{0}\\{1}\\melmeTixOfficeAddin.ini", strAppDataPath, jaldaLor.Properties.Resources.APPDATAFOLDER );
			IniFile kIni = new IniFile( strIniFile );
			string strValue = kIni.ReadValue( a_strSection, a_strKey );
			return strValue;
		}

		static public void WriteEnvInfoToIniFile( string a_strSection, string a_strKey, string a_strValue )
		{
			string strAppDataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
            string strIniPath = strAppDataPath + "\\" +  Resources.APPDATAFOLDER + "\\";
			// WritePrivateProfileString creates the file but not its folder, so the folder is
			// created first. This call does nothing if the folder already exists.
			Directory.CreateDirectory( strIniPath );
			string strIniFile = string.Format( "{0}melmeTixOfficeAddin.ini", strIniPath );
			IniFile kIni = new IniFile( strIniFile );
			kIni.WriteValue( a_strSection, a_strKey, a_strValue );
		}
	}


	//< TrnFont
	public class TrnFont
	{
		public bool bApplyFontName;
		//< Font Name
		public string strFontName_Kor;
		public string strFontName_Eng;
		public string strFontName_Chs;
		public string strFontName_Jpn;
		// Font Name >

		public bool bApplyFontsize;
		public int nFontSize;

		public bool bApplyFontColor;
		public int nFontColorArgb;
		// TrnFont >

		public TrnFont()
		{
			// By default only the font name is applied, while size and colour stay off. The colour
			// is opaque black, which is -16777216 as a signed ARGB int.
			bApplyFontColor = bApplyFontsize = false;
			bApplyFontName = true;
			nFontColorArgb = Color.FromArgb( 255, 0, 0, 0 ).ToArgb();

			strFontName_Eng = "Calibri";
			//< 프로그램을 실행하는 OS의 언어에 따라 놸제
			CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
			// On a Korean (1042) or Japanese (1041) system, that language's font gets its
			// native-script name. On the Chinese LCIDs 1028, 2052, 3076, 4100 and 5124 the Chinese
			// font gets its native name, and every other culture gets English names.
			switch( cultureInfo.LCID )
			{
			case 1042: // Korean language
				strFontName_Kor = "맑은 고딕";
				strFontName_Chs = "Microsoft Yahei";
				strFontName_Jpn = "Meiryo";
				break;
			case 1041:// japan
				strFontName_Kor = "Malgun Gothic";
				strFontName_Chs = "Microsoft Yahei";
				strFontName_Jpn = "メイリオ";
				break;
			case 1028: // chinese
			case 2052:
			case 3076:
			case 4100:
			case 5124:
				strFontName_Kor = "Malgun Gothic";
				strFontName_Jpn = "Meiryo";
				strFontName_Chs = "微软雅黑";
				break;
			default:
				strFontName_Kor = "Malgun Gothic";
				strFontName_Jpn = "Meiryo";
				strFontName_Chs = "Microsoft Yahei";					
				break;
			}
			nFontSize = Constants.g_TrnFont_DefaultFontSize;
			// 프로그램을 실행하는 OS의 언어에 따라 놸제 >
		}

		/// <summary>
		/// This repeats the constructor's culture table so one default can be fetched without an
		/// instance, and the two tables must be changed together. The match is case-sensitive, so
		/// "kor" or any unlisted code returns an empty string, and "ENG" always gives Calibri.
		/// </summary>
		static public string GetDefaultFontName( string a_strReqLangAbbr )
		{
			string strFontName_Eng = "Calibri";
			string strFontName_Kor;
			string strFontName_Chs;
			string strFontName_Jpn;
			
			CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
			switch ( cultureInfo.LCID )
			{
			case 1042:
				strFontName_Kor = "맑은 고딕";
				strFontName_Chs = "Microsoft Yahei";
				strFontName_Jpn = "Meiryo";
				break;
			case 1041:
				strFontName_Kor = "Malgun Gothic";
				strFontName_Chs = "Microsoft Yahei";
				strFontName_Jpn = "メイリオ";
				break;
			case 1028:
			case 2052:
			case 3076:
			case 4100:
			case 5124:
				strFontName_Kor = "Malgun Gothic";
				strFontName_Jpn = "Meiryo";
				strFontName_Chs = "微软雅黑";
				break;
			default:
				strFontName_Kor = "Malgun Gothic";
				strFontName_Jpn = "Meiryo";
				strFontName_Chs = "Microsoft Yahei";
				break;
			}
			
			if ( "KOR" == a_strReqLangAbbr ) return strFontName_Kor;
			if ( "ENG" == a_strReqLangAbbr ) return strFontName_Eng;
			if ( "JPN" == a_strReqLangAbbr ) return strFontName_Jpn;
			if ( "CHN" == a_strReqLangAbbr ) return strFontName_Chs;
			return "";
		}

		// 설정파일로부터 폰트 얻기
		public void GetFont( string a_strSectionName )
		{
			// TrnFontName_Kor
			string strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName , "TrnFontName_Kor"  );
			if ( strValue != "" ) strFontName_Kor = strValue;
			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName  , "TrnFontName_Eng"  );
			if ( strValue != "" ) strFontName_Eng = strValue;
			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName  , "TrnFontName_Chs" );
			if ( strValue != "" ) strFontName_Chs = strValue;
			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName  , "TrnFontName_Jpn" );
			if ( strValue != "" ) strFontName_Jpn = strValue;
			
			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName  , "UseFontName" );
			// Only the exact text "False" turns name application off, so a missing key or
			// lowercase "false" leaves it on.
			if ( strValue == "False" ) bApplyFontName = false;
			else bApplyFontName = true;
			
			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName , "TrnFontSize" );
			try
			{
				// "12" sets the size to 12. "abc" throws FormatException and "99999999999" throws
				// OverflowException, and both are swallowed, keeping the previous size.
				if ( strValue != "" ) nFontSize = Convert.ToInt32( strValue );
			}
			catch ( OverflowException ) {}
			catch ( FormatException ) { }

			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName  , "UseFontSize" );
			// Unlike UseFontName, the size flag needs the exact text "True", so a missing key
			// turns it off.
			if ( strValue == "True" ) bApplyFontsize = true;
			else bApplyFontsize = false;
			// Runs whether or not a size was read, so zero, negative or a parsed "0" falls back to
			// the default size.
			if ( nFontSize < 1 ) nFontSize = Constants.g_TrnFont_DefaultFontSize;

			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName , "TrnFontColor" );
			try
			{
				// The colour is stored as a signed ARGB int, so opaque black is written as
				// -16777216. The unsigned form "4278190080" overflows and is ignored, leaving the
				// previous colour.
				if ( strValue != "" ) nFontColorArgb = Convert.ToInt32( strValue );
			}
			catch ( OverflowException ) {}
			catch ( FormatException ) { }
			strValue = IniFile.ReadEnvInfoFromIniFile( a_strSectionName  , "UseFontColor" );
			// As with size, the colour is applied only when the key reads exactly "True".
			if ( strValue == "True" ) bApplyFontColor = true;
			else bApplyFontColor = false;
		}
	}
}
