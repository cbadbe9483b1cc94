/*
 * The constructor puts the notice text into a read-only multiline box, and OK, which is also the
 * AcceptButton, closes the dialog with DialogResult.OK.
 */
using jaldaLor.Properties;

namespace jaldaLor
{
	/// <summary>
	/// Shows the notice the gateway gives at sign-in.
	/// </summary>
	public class frmNotify : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNotice;
		private System.Windows.Forms.Button btnOK;

		public frmNotify(string a_strNotice)
		{
			InitializeComponent();
			this.txtNotice.Text = a_strNotice;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtNotice = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtNotice
			// 
			this.txtNotice.Location = new System.Drawing.Point(12, 12);
			this.txtNotice.Multiline = true;
			this.txtNotice.Name = "txtNotice";
			this.txtNotice.ReadOnly = true;
			this.txtNotice.Size = new System.Drawing.Size(360, 120);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(297, 142);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.Text = "OK";
			// 
			// frmNotify
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(384, 178);
			this.Controls.Add(this.txtNotice);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNotify";
			this.Text = Resources.TITLE_NOTIFY;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
