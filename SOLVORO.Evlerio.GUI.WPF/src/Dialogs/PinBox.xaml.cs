/*
 * Asks for a PIN in a modal window and closes with DialogResult true only once the typed PIN is
 * non-blank and at least the minimum length long. Callers pick the hint flag, account text,
 * minimum length, prompt and hint through the constructor chain, where empty arguments keep the
 * field defaults. The PIN is then read as a SecureString through Pin.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SOLVORO.Evlerio.GUI.WPF;


namespace SOLVORO.Evlerio.GUI.WPF.Dialogs
{
    /// <summary>
    /// Interaktionslogik für PinBox.xaml
    /// </summary>
    public partial class PinBox : Window
    {

		private Boolean _showHinweis = true;
        private string _accountMsg = "(keines)";
		private int _minimumPinLength = 4;
		private string _promptMessage = "KVConnect-Konto:";
		private string _hintMessage = SR.PinBoxDefaultMessage;

		

		public PinBox()
        {
            InitializeComponent();

            this.DataContext = this;
        }


		/// <summary>
		/// Each shorter constructor forwards to the five-argument one, passing 4 as the minimum
		/// length and null for the omitted texts, so their defaults stay.
		/// </summary>
		public PinBox(Boolean showHinweis)
			: this(showHinweis, null, 4, null, null)
        {
        }

		public PinBox(Boolean showHinweis, String accountMessage)
			: this(showHinweis, accountMessage, 4, null, null)
		{
		}

		public PinBox(Boolean showHinweis, String accountMessage, int minimumPinLength)
			: this(showHinweis, accountMessage, minimumPinLength, null, null)
		{
		}

		public PinBox(Boolean showHinweis, String accountMessage, int minimumPinLength, String promptMessage) 
			: this(showHinweis, accountMessage, minimumPinLength, promptMessage, null)
		{
		}

		public PinBox(Boolean showHinweis, String accountMessage, int minimumPinLength, String promptMessage, String hintText) 
			: this()
		{
			this._showHinweis = showHinweis;
			if(!String.IsNullOrEmpty(accountMessage)) 
			{
				this._accountMsg = accountMessage;
			}
			// Lengths below one are raised to one, so 0 becomes 1 while 6 stays 6; the
			// MinimumPINLength setter applies the same rule.
			if(minimumPinLength >= 1) 
			{
				this._minimumPinLength = minimumPinLength;
			}
			else
			{
				this._minimumPinLength = 1;
			}
			if(!String.IsNullOrEmpty(promptMessage))
			{
				this._promptMessage = promptMessage;
			}
			if (!String.IsNullOrEmpty(hintText))
			{
				this._hintMessage = hintText;
			}
			// Resetting DataContext to null and back makes the bindings re-read the fields set
			// above, since these properties raise no change notification.
			this.DataContext = null;
			this.DataContext = this;
		}


		public Boolean ShowHinweis
		{
			get
			{
				return this._showHinweis;
			}
			set
			{
				this._showHinweis = value;
			}
		}

        public System.Security.SecureString Pin
        {	
            get { return this.passwordBox.SecurePassword; }
        }

        public Visibility IsAccountTextVisible
        {
            get
            {
                // The constructor ignores empty account texts, so this collapses only when
                // AccountMessage is later set to blank text.
                if (String.IsNullOrWhiteSpace(this._accountMsg))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        public String AccountMessage
        {
            get
            {
                return this._accountMsg;
            }
            set
            {
                this._accountMsg = value;
            }
        }

		public int MinimumPINLength
		{
			get
			{
				return this._minimumPinLength;
			}
			set
			{
				if (value >= 1)
				{
					this._minimumPinLength = value;
				}
				else
				{
					this._minimumPinLength = 1;
				}
			}
		}

		public String HintMessage
		{
			get
			{
				return this._hintMessage;
			}
			set
			{
				this._hintMessage = value;
			}
		}

		public String PromptMessage
		{
			get
			{
				return this._promptMessage;
			}
			set
			{
				this._promptMessage = value;
			}
		}

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Checks the plain Password text; if the check fails, the window stays open with a red
            // border.
            if (this.ValidatePassword(this.passwordBox.Password))
            {
               this.DialogResult = true;
               this.Close();
            }
        }

        private bool ValidatePassword(String password)
        {
            Border aBorder = new Border();
            // With a minimum of 4, "123" and "    " are rejected and "1234" is accepted. The
            // border is set black or red on every check, so a corrected entry loses the red.
            if (!String.IsNullOrWhiteSpace(password) && password.Length >= this._minimumPinLength)
            {
                aBorder.BorderBrush = Brushes.Black;
                this.passwordBox.BorderBrush = aBorder.BorderBrush;
                return true;
            }
            else
            {
                aBorder.BorderBrush = Brushes.Red;
                this.passwordBox.BorderBrush = aBorder.BorderBrush;
                return false;
            }
        }
	}
}
