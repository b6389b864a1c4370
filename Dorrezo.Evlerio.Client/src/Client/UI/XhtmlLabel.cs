using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Read-only label that renders Xhtml content as rich text.
	/// </summary>
	[ToolboxItem(false)]
	public class XhtmlLabel : ReadOnlyRichTextBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container _Components;

		/// <summary>
		/// Replaced by the translator's list on every Xhtml assignment. A reference taken earlier
		/// keeps the old errors.
		/// </summary>
		ArrayList _Errors = new ArrayList();
		string _Xhtml = String.Empty;
	
		public XhtmlLabel()
		{
			this.InitializeComponent();
			this.BackColor = Color.FromKnownColor(KnownColor.Control);
			this.BorderStyle = BorderStyle.None;
			this.ScrollBars = RichTextBoxScrollBars.Vertical;
		}

		public ArrayList Errors
		{
			get
			{
				return _Errors;
			}
		}

		public string Xhtml
		{
			get
			{
				return _Xhtml;
			}
			set
			{
				_Xhtml = value;
				XhtmlToRtfTranslator translator = new XhtmlToRtfTranslator(value);
				// _Xhtml is stored first. If translation throws, Xhtml returns the new value while
				// Rtf and Errors keep the previous ones.
				base.Rtf = translator.ToRtfDocument().ToString();
				_Errors = translator.Errors;					
			}
		}

		/// <summary>
		/// Always empty and ignores writes; content is set only through Xhtml.
		/// </summary>
		public override string Text
		{
			get
			{
				return String.Empty;
			}
			set
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_Components != null)
					_Components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// Create the component container
			this._Components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
