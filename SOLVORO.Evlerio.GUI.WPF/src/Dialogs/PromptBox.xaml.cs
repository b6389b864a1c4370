/*
 * Asks for a single text input in a modal window, shown either visible or masked depending on
 * HideInput. On OK it replaces each character listed in InvalidChars with an underscore, then
 * closes with DialogResult true.
 */
using System;
using System.Windows;
using Dorrezo.Common.Util;


namespace SOLVORO.Evlerio.GUI.WPF.Dialogs
{
    /// <summary>
    /// Interaktionslogik für PromptBox.xaml
    /// </summary>
    public partial class PromptBox : Window
    {
		private Boolean _hideInput = false;
		private char[] _invalidChars = null;

		public char[] InvalidChars
		{
			get
			{
				return this._invalidChars;
			}
			set
			{
				this._invalidChars = value;
			}
		}

		public PromptBox()
        {
            InitializeComponent();
			this.Title = "Eingabe erforderlich";

            this.DataContext = this;
        }

		public Boolean HideInput
		{
			get
			{
				return this._hideInput;
			}
			set
			{
				this._hideInput = value;
				// Resetting DataContext makes the bindings re-read HideInput, which raises no
				// change notification.
				this.DataContext = null;
				this.DataContext = this;
				if (this._hideInput)
				{
					this.tbHidenInput.Focus();
				}
			}
		}

		public String Prompt
		{
			get
			{
				return this.lblText.Content.ToString();
			}
			set
			{
				this.lblText.Content = value;
			}
		}

		public String InputText
		{
			get
			{
				// Reads and writes go to the box chosen by the current HideInput, so set HideInput
				// before InputText.
				if (this._hideInput)
				{
					return this.tbHidenInput.Password;
				}
				else
				{
					return this.tbInput.Text;
				}
			}
			set
			{
				if (this._hideInput)
				{
					this.tbHidenInput.Password = value;
				}
				else
				{
					this.tbInput.Text = value;
				}
			}
		}

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
			if (!this._invalidChars.IsNullOrEmpty())
			{
				foreach (char invalidChar in this._invalidChars)
				{
					// Going through InputText applies the replacement to whichever box is active;
					// for example, "a/b" with '/' listed becomes "a_b".
					this.InputText = this.InputText.Replace(invalidChar, '_');
				}
			}
            this.DialogResult = true;
            this.Close();
        }

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
			this.Close();
		}
	}
}
