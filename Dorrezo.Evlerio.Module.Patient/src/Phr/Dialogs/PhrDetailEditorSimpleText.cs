/*
 * Edits the text of a SimpleTextEntryDetail in a rich text control. When an IHausarztPlusService
 * is found, the constructor enables spell checking and registers the control, keeping the handle
 * for deregistration. LoadText fills the control from the detail, and the inherited SaveEntry runs
 * CheckUserInput, then Save, which writes the text back, persists the entry and disposes the
 * control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using TXTextControl;
using Dorrezo.Evlerio.Beo.Text;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	[ToolboxItem(false)]
	public class PhrDetailEditorSimpleText : PhrDetailEditorBase
	{
		private SimpleTextEntryDetail _Detail;
		private PatientRecordEntry    _Entry;
		private Object                _TextEditor;
		private TXTextControl.TextControl tbText;
		private TXTextControl.RulerBar rulerBar1;
		private TXTextControl.RulerBar rulerBar2;
		private System.ComponentModel.IContainer components = null;


		public PhrDetailEditorSimpleText()
		{
		}

		public PhrDetailEditorSimpleText(PatientRecordEntry entry)
		{
			InitializeComponent();
			_Entry = entry;
			_Detail = entry.EntryDetail as SimpleTextEntryDetail;
			// The cast yields null for any other detail type, so such entries are rejected with an
			// exception.
			Guard.ArgumentNotNull(_Detail, "Der Texteditor ist für diesen Eintragstyp nicht erlaubt");

			IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();
			if (service != null)
			{
				//die folgenden zeilen müssen immer zusammen auftreten!!!
				try
				{
					// Checker assignment and enabling stay together; an exception from either is
					// swallowed and registration still follows.
					tbText.SpellChecker = SpellCheckerSingleton.SpellChecker;
					tbText.IsSpellCheckingEnabled = true;
				}
				catch { }
				//ende
				
				_TextEditor = service.RegisterTextEditor(tbText, SpellCheckerSingleton.SpellChecker, TextRegion.SimpleTextPhrTextTemplateEntry, 
					_TextEditor_DataChanged, false);
			}
		}


		protected override Boolean Save()
		{
			// TextControl speichert ggfs. mehr Zeichenketten
			String chrArrVal = String.Empty;

			// The trimmed plain text goes to Text, while the binary export keeps formatting in
			// DataBin, which LoadText prefers.
			tbText.Save(out chrArrVal, TXTextControl.StringStreamType.PlainText);
			_Detail.Text = chrArrVal.Trim();
			
			byte[] chrArrBin = null;
			tbText.Save(out chrArrBin, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
			_Detail.DataBin = chrArrBin;

			using (IPhrService service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
			{
				// The service returns a saved copy whose ids are copied back so the in-memory
				// entry and detail match the stored record.
				PatientRecordEntry tmpEntry = service.SaveSimpleTextEntryDetail(_Entry);
				_Entry.IdEntry = tmpEntry.IdEntry;
				_Detail.IdDetail = tmpEntry.EntryDetail.IdDetail;
				// set unsaved file-ids to created ids
				_Entry.EntryFiles = tmpEntry.EntryFiles;
			}
			// The control is disposed after persisting, so it cannot be reused after a successful
			// save.
			Dispose();
			return true;
		}

		protected override Boolean CheckUserInput()
		{
			// TextControl speichert ggfs. mehr Zeichenketten
			String chrArrVal = String.Empty;

			tbText.Save(out chrArrVal, TXTextControl.StringStreamType.PlainText);
			
			// Leerer Text erlaubt ?
			if (String.IsNullOrEmpty(@chrArrVal.Trim()))
			{
				MessageDialog.ShowError(this, SR.DetailEditorSimpleText_EmptyText);
				return false;
			}
			return true;
		}

		internal void LoadText()
		{
			if (_Detail != null)
			{
				// Null or zero-length binary data falls back to the plain Text.
				if (_Detail.DataBin != null && _Detail.DataBin.Length > 0)
				{
					tbText.Load(_Detail.DataBin, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
				}
				else
				{
					tbText.Load(_Detail.Text, TXTextControl.StringStreamType.PlainText);
				}
			}
		}


		void _TextEditor_DataChanged(TextEditorTextChangedEventArgs t)
		{
		}


		/// <summary>
		/// Hides the inherited Dispose: deregisters the handle, clears references, disposes tbText
		/// unless it is already disposing, forces a collection, then runs normal disposal.
		/// </summary>
		public new void Dispose()
		{
			if (_TextEditor != null)
			{
				IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();
				if (service != null)
				{
					service.DeRegisterTextEditor(_TextEditor, _TextEditor_DataChanged);
					service = null;
				}
			}
			_Detail = null;
			_Entry = null;
			_TextEditor = null;
			if (tbText != null && !tbText.Disposing && !tbText.IsDisposed) tbText.Dispose();
			GC.Collect();
			base.Dispose();
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			// Nulling the handle after deregistering keeps a later call from deregistering it
			// twice.
			if (disposing && _TextEditor != null)
			{
				IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();
				if (service != null)
				{
					service.DeRegisterTextEditor(_TextEditor, _TextEditor_DataChanged);
				}
				_TextEditor = null;
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhrDetailEditorSimpleText));
			System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			this.tbText = new TXTextControl.TextControl();
			System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
			this.rulerBar1 = new TXTextControl.RulerBar();
			this.rulerBar2 = new TXTextControl.RulerBar();
			this.SuspendLayout();
			//
			// tbText
			//
			resources.ApplyResources(this.tbText, "tbText");
			this.tbText.IsSpellCheckingEnabled = true;
			this.tbText.Name = "tbText";
			this.tbText.RulerBar = this.rulerBar1;
			this.tbText.VerticalRulerBar = this.rulerBar2;
			this.tbText.ViewMode = TXTextControl.ViewMode.PageView;
			//
			// rulerBar1
			//
			resources.ApplyResources(this.rulerBar1, "rulerBar1");
			this.rulerBar1.Name = "rulerBar1";
			//
			// rulerBar2
			//
			this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Left;
			resources.ApplyResources(this.rulerBar2, "rulerBar2");
			this.rulerBar2.Name = "rulerBar2";
			//
			// PhrDetailEditorSimpleText
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbText);
			this.Controls.Add(this.rulerBar2);
			this.Controls.Add(this.rulerBar1);
			this.Name = "PhrDetailEditorSimpleText";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
