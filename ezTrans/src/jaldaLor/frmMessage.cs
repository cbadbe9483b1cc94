/*
 * A tool window with no taskbar entry whose one label fills the client area and centers the text
 * that the caller sets through MSG.
 */
using System.Windows.Forms;
using jaldaLor.Properties;

namespace jaldaLor
{
	/// <summary>
	/// A small borderless box that shows one message, such as the sign-in progress.
	/// </summary>
	public class frmMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMSG;

		public frmMessage()
		{
			InitializeComponent();
		}

		public string MSG
		{
			get { return this.lblMSG.Text; }
			set { this.lblMSG.Text = value; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblMSG = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMSG
			// 
			this.lblMSG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMSG.Name = "lblMSG";
			this.lblMSG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmMessage
			// 
			this.ClientSize = new System.Drawing.Size(300, 70);
			this.Controls.Add(this.lblMSG);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMessage";
			this.ShowInTaskbar = false;
			this.Text = Resources.TITLE_MSG;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
