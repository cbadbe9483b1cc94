/*
 * Meant to be shown modally: after DialogResult.OK the caller reads ID and PWD, while Cancel or
 * Escape returns DialogResult.Cancel. Enter runs the same check as a click on OK, because OK is
 * the AcceptButton.
 */
using System;
using System.Windows.Forms;
using jaldaLor.Properties;

namespace jaldaLor
{
	/// <summary>
	/// 로그인 창: asks for the gateway ID and password. OK closes it only when both are filled in.
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblPWD;
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.TextBox txtPWD;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmLogin()
		{
			InitializeComponent();
		}

		public string ID { get { return this.txtID.Text; } }
		public string PWD { get { return this.txtPWD.Text; } }

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblID = new System.Windows.Forms.Label();
			this.lblPWD = new System.Windows.Forms.Label();
			this.txtID = new System.Windows.Forms.TextBox();
			this.txtPWD = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(12, 15);
			this.lblID.Size = new System.Drawing.Size(70, 20);
			this.lblID.Text = "ID";
			// 
			// lblPWD
			// 
			this.lblPWD.Location = new System.Drawing.Point(12, 45);
			this.lblPWD.Size = new System.Drawing.Size(70, 20);
			this.lblPWD.Text = "Password";
			// 
			// txtID
			// 
			this.txtID.Location = new System.Drawing.Point(90, 12);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(180, 21);
			// 
			// txtPWD
			// 
			this.txtPWD.Location = new System.Drawing.Point(90, 42);
			this.txtPWD.Name = "txtPWD";
			this.txtPWD.PasswordChar = '*';
			this.txtPWD.Size = new System.Drawing.Size(180, 21);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(114, 78);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(195, 78);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.Text = "Cancel";
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 115);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.lblPWD);
			this.Controls.Add(this.txtID);
			this.Controls.Add(this.txtPWD);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.Text = Resources.STR_LOGIN_LABEL;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The ID is rejected when it is blank after trimming, but the password only when it is
		/// empty, so a password made of spaces is accepted. Each rejection keeps the dialog open
		/// and moves focus to the field that needs input.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtID.Text.Trim() == "")
			{
				MessageBox.Show(Resources.STR_LOGIN_PLEASE_ID, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtID.Focus();
				return;
			}
			if (this.txtPWD.Text == "")
			{
				MessageBox.Show(Resources.STR_LOGIN_PLEASE_PWD, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtPWD.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}
