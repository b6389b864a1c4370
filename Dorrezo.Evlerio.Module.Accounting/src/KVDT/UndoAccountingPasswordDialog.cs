/*
 * Asks for the login password before a submission is undone and reports whether it matched. The OK
 * handler hashes the entered text with MD5 and compares it to a hash read from the property
 * service, counting misses. A wrong entry keeps the dialog open until the miss limit is reached,
 * then lets it close. Callers read PwdChecked and PwdFail afterwards.
 */
namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.Dialogs;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.PropertyService.Common;

    /// <summary>
    /// Passwortabfrage vor dem Zurückbuchen einer Übermittlung.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class UndoAccountingPasswordDialog : DialogBase
    {
        /// <summary>
        /// Wrong entries so far; only ever incremented here.
        /// </summary>
        private int _FailCount;
        private int _MaxFailCount = 3;

        /// <summary>
        /// Set only when a hash matches; never reset.
        /// </summary>
        private bool _PwdChecked;

        /// <summary>
        /// UndoAccountingPasswordDialog
        /// </summary>
        public UndoAccountingPasswordDialog()
        {
            this.InitializeComponent();
            this._tbPassWord.UpdatePasswordChar();
        }

        /// <summary>
        /// Flag das anzeigt, ob der Benutzer das Passwort richtig eingegeben hat
        /// </summary>
        public bool PwdChecked
        {
            get { return _PwdChecked; }
        }

        /// <summary>
        /// Maximalanzahl der erlaubten fehlerhaften Eingaben
        /// </summary>
        public int MaxFailCount
        {
            get { return _MaxFailCount; }
            set { _MaxFailCount = value; }
        }

        /// <summary>
        /// Flag das anzeigt, ob das Maximum der fehlerhaften Passworteingaben überschritten wurde
        /// </summary>
        public bool PwdFail
        {
            // With the default limit of 3 this turns true on the third miss; a limit of 0 makes it
            // true before any attempt.
            get {  return (_FailCount >= _MaxFailCount); }
        }

        /// <summary>
        /// OnOkButtonClick
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Defaults to an empty string when the property is missing, which can never equal a
            // 32-character digest.
            string currentPwd = Client.AppRuntime.PropertyService.GetPropertyContainer(0L,
                UncPathHelper.BuildSysUncPath(
                        UncPathHelper.ExtractPath("System/Temp/LoginPassword")),
                    false).GetString(UncPathHelper.ExtractKey("System/Temp/LoginPassword"), string.Empty);

            // Passwort wird gehashed, das Hash kommt aus einer globalen Property im Speicher
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(this._tbPassWord.Text);
            // Each digest byte becomes two lowercase hex digits, e.g. 0x0A becomes "0a", so the
            // stored value must be lowercase for the case-sensitive Equals.
            StringBuilder sb = new StringBuilder();
            using (HashAlgorithm ha = MD5.Create())
            {
                foreach (byte b in ha.ComputeHash(bytes))
                    sb.AppendFormat("{0:x2}", b);
            }

            // Cleared before comparing so every retry starts with an empty box.
            this._tbPassWord.Text = string.Empty;
            if (currentPwd.Equals(sb.ToString()))
            {
                this._PwdChecked = true;
            }
            else
            {
                // Pre-increment counts this miss first: with a limit of 3 the third miss shows the
                // final message and leaves Cancel unset, so the dialog closes.
                if (++this._FailCount >= this._MaxFailCount)
                    MessageDialog.ShowError(this,
                        string.Format(CultureInfo.CurrentUICulture, SR.WrongPwdNTimes, this._MaxFailCount));
                else
                {
                    MessageDialog.ShowError(this, SR.WrongPwd);
                    this._tbPassWord.Focus();
                    // Keeps the dialog open for another try.
                    e.Cancel = true;
                }
            }
            // Runs in every case; only a non-final miss has Cancel set.
            base.OnOkButtonClick(e);
        }

        private void UndoAccountingPasswordDialog_Shown(object sender, EventArgs e)
        {
            this._tbPassWord.Focus();
        }
    }
}
