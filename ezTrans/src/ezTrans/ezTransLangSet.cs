namespace ezTrans
{
    /// <summary>
    /// 언어 코드: row indexes of ezTransRibbonCommon.m_aryLangUsed (ENG, CHN, JPN, KOR).
    /// </summary>
    public class ezTransLangSet
    {
        public const int g_SHORT_LANG_CODE__ENGLISH = 0;
        public const int g_SHORT_LANG_CODE__JAPANESE = 2;
        public const int g_SHORT_LANG_CODE__KOREAN = 3;
    }
}
