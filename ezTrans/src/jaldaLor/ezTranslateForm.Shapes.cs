using Word = Microsoft.Office.Interop.Word;

namespace jaldaLor
{
    public partial class ezTranslateForm
    {
        /// <summary>
        /// Translates the text frame of each shape of a_srgOrig into the shape at the same index of
        /// a_srgTran. Shapes without text are passed over; a cancel returns true at once.
        /// </summary>
        private bool TranShapeRange(ref Word.ShapeRange a_srgOrig, ref Word.ShapeRange a_srgTran, bool a_bUseProgressBar)
        {
            for (int i = 1; i <= a_srgOrig.Count; i++)
            {
                if (m_bStopTran)
                    return true;
                if (a_srgOrig[i].TextFrame == null || a_srgOrig[i].TextFrame.HasText == 0)
                    continue;

                Word.Range rngOrig = a_srgOrig[i].TextFrame.TextRange;
                Word.Range rngTran = a_srgTran[i].TextFrame.TextRange;
                if (!TranTextRange2(ref rngOrig, ref rngTran, a_bUseProgressBar))
                    return false;
            }
            return true;
        }
    }
}
