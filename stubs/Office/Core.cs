// Stand-in for Microsoft.Office.Core: the enums the add-ins use. Not Microsoft's assembly.
namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateToggle = -3, msoTriStateMixed = -2 }
    public enum MsoShapeType { msoAutoShape = 1, msoGroup = 6, msoPicture = 13, msoTextBox = 17, msoTable = 19 }
    public enum MsoThemeColorIndex { msoNotThemeColor = 0, msoThemeColorText1 = 13 }
}
