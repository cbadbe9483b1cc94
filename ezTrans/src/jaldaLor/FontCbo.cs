namespace System.Windows.Forms
{
	/// <summary>
	/// An item of the font lists in OptionForm: one font, shown by its name.
	/// </summary>
	public class FontCbo
	{
		public FontCbo(System.Drawing.Font a_Font)
		{
			FCFont = a_Font;
		}

		public System.Drawing.Font FCFont { get; private set; }

		public override string ToString()
		{
			return FCFont.Name;
		}
	}
}
