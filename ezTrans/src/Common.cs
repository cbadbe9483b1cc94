/// <summary>
/// Numbers translation modes from TrnModeNone at 0, plus default font size.
/// </summary>
public enum eTrnMode
{
	TrnModeNone = 0,
	TrnModeJK,
	TrnModeKJ,
	TrnModeEK,
	TrnModeKE,
	TrnModeCK,
	TrnModeKC
};


internal static class Constants
{
	public const int g_TrnFont_DefaultFontSize = 10;
}
