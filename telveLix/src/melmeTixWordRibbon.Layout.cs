/*
 * Tiles the source and translated document windows over Word's usable area, and does nothing while
 * either document is missing.
 */
namespace telveLix
{
    using OWord = Microsoft.Office.Interop.Word;

    public partial class melmeTixWordRibbon
    {
        /// <summary>
        /// Arranges the source and translated document windows one above the other
        /// (a_bHorizontal) or side by side.
        /// </summary>
        private void SetWindowLayout(bool a_bHorizontal)
        {
            if (m_docSrc == null || m_docDest == null)
                return;

            OWord.Application app = Globals.ThisAddIn.Application;
            OWord.Window[] aryWin = { m_docSrc.ActiveWindow, m_docDest.ActiveWindow };
            for (int i = 0; i < aryWin.Length; i++)
            {
                aryWin[i].WindowState = OWord.WdWindowState.wdWindowStateNormal;
                aryWin[i].Width = a_bHorizontal ? app.UsableWidth : app.UsableWidth / 2;
                aryWin[i].Height = a_bHorizontal ? app.UsableHeight / 2 : app.UsableHeight;
                // Left and Top use the size just set: with UsableWidth 1000 and UsableHeight 800,
                // side by side gives two 500 by 800 windows at Left 0 and 500, and one above the
                // other gives two 1000 by 400 windows at Top 0 and 400.
                aryWin[i].Left = a_bHorizontal ? 0 : i * aryWin[i].Width;
                aryWin[i].Top = a_bHorizontal ? i * aryWin[i].Height : 0;
            }
        }
    }
}
