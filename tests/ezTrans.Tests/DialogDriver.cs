using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ezTrans.Tests
{
    /// <summary>
    /// Answers the dialogs an add-in opens while a test runs it, as a user would: records each
    /// message box and closes it, types the queued sign-ins into the login dialog, runs a test's
    /// own action on the options dialog, closes the version and notice boxes, and cancels a
    /// translation when told to.
    /// </summary>
    sealed class DialogDriver : IDisposable
    {
        readonly Timer m_timer = new Timer { Interval = 50 };
        readonly HashSet<Form> m_handled = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string[]> Logins = new Queue<string[]>();
        public Action<Form> OnOptionForm;
        public bool CancelTranslation;
        bool m_bLoginPending;

        public DialogDriver()
        {
            m_timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.Visible && !m_handled.Contains(form))
                        Handle(form);
            };
            m_timer.Start();
        }

        static T Control<T>(Form a_form, string a_strName) where T : Control
        {
            return (T)a_form.Controls.Find(a_strName, true)[0];
        }

        void Handle(Form a_form)
        {
            switch (a_form.GetType().Name)
            {
                case "MessageBoxForm":
                    m_handled.Add(a_form);
                    Messages.Add((string)a_form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a_form));
                    a_form.DialogResult = DialogResult.OK;
                    break;
                case "frmLogin":
                    if (m_bLoginPending)
                        break;
                    if (Logins.Count == 0)
                    {
                        m_handled.Add(a_form);
                        a_form.DialogResult = DialogResult.Cancel;
                        break;
                    }
                    string[] aryLogin = Logins.Dequeue();
                    Control<TextBox>(a_form, "txtID").Text = aryLogin[0];
                    Control<TextBox>(a_form, "txtPWD").Text = aryLogin[1];
                    // Posted, so a message box the click opens is answered by a later tick; the
                    // next sign-in is typed only once the click has returned.
                    m_bLoginPending = true;
                    a_form.BeginInvoke(new Action(() =>
                    {
                        Control<Button>(a_form, "btnOK").PerformClick();
                        m_bLoginPending = false;
                    }));
                    break;
                case "OptionForm":
                    m_handled.Add(a_form);
                    Messages.Add("OptionForm");
                    if (OnOptionForm != null) a_form.BeginInvoke(new Action(() => OnOptionForm(a_form)));
                    else a_form.Close();
                    break;
                case "AboutBox":
                case "frmNotify":
                    m_handled.Add(a_form);
                    Messages.Add(a_form.GetType().Name);
                    a_form.DialogResult = DialogResult.OK;
                    break;
                case "ezTranslateForm":
                case "PPTTranForm":
                    if (CancelTranslation)
                    {
                        m_handled.Add(a_form);
                        Control<Button>(a_form, "btCancel").PerformClick();
                    }
                    break;
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
