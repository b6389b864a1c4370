/*
 * Modal wait dialog that runs a supplied delegate on a background thread and closes itself when
 * the delegate ends. ShowAsDialog calls the InitializeDialog hook and then shows the form modally.
 * The Shown handler starts the thread, which applies the application culture, optionally reveals
 * the interrupt label, runs Start and stores any exception in StartException. The thread then
 * posts CloseDialog to the UI thread; until CloseDialog sets the finished flag, FormClosing
 * cancels every close attempt. Callers read StartException after the modal call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Dorrezo;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	public class LengthyOperationDialogBase : Form
	{
		public string Description { get; set; }

		public LengthyOperationStart Start
		{
			get
			{
				return this._Start;
			}
			set
			{
				this._Start = value;
			}
		}

		protected bool LengthyOperationFinished
		{
			get
			{
				return this._LengthyOperationFinished;
			}
			set
			{
				this._LengthyOperationFinished = value;
			}
		}

		public Exception StartException
		{
			get
			{
				return this._StartException;
			}
		}

		public bool Interruptable { get; set; }

		public LengthyOperationDialogBase()
		{
			this.InitializeComponent();
			this._OperationType = LogoType.DORREZO;
		}

		public LengthyOperationDialogBase(LogoType logo)
		{
			this.InitializeComponent();
			this._OperationType = logo;
		}

		private void LengthyOperationDialogBaseFormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}
			// Blocks every close, whether from the user or from code, until CloseDialog has set
			// the finished flag. Subclasses can change this rule by overriding CanCloseDialog.
			e.Cancel = !this.CanCloseDialog();
		}

		private void LengthyOperationDialogBaseShown(object sender, EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}
			// With no delegate there is nothing to wait for, so the dialog closes right after it
			// appears.
			if (this._Start == null)
			{
				this.CloseDialog();
				return;
			}
			this.Refresh();
			this._BackgroundThread = new Thread(new ParameterizedThreadStart(this.InvokeStart));
			this._BackgroundThread.Start();
		}

		private void LengthyOperationDialogBase_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.Interruptable && e.KeyCode == Keys.Escape)
			{
				// Abort raises ThreadAbortException inside InvokeStart. The catch there stores it
				// as StartException, and the finally still posts the close.
				this._BackgroundThread.Abort();
			}
		}

		private void InvokeStart(object state)
		{
			try
			{
				// A new thread does not take the UI thread's culture, so it is set here before
				// Start runs.
				Thread.CurrentThread.CurrentCulture = AppRuntime.AppCulture;
				Thread.CurrentThread.CurrentUICulture = AppRuntime.AppCulture;
				if (this.Interruptable)
				{
					this.Invoke(new ThreadStart(delegate()
					{
						this.SetAbbruchDialog();
					}));
				}
				this._Start();
			}
			catch (Exception ex)
			{
				this._StartException = ex;
			}
			finally
			{
				// Runs whether Start returned or threw. The close is posted without waiting, so an
				// Abort from the UI thread cannot deadlock with it; a form without a handle any more
				// is left alone.
				try
				{
					this.BeginInvoke(new ThreadStart(delegate()
					{
						this.CloseDialog();
					}));
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		internal DialogResult ShowAsDialog(IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			this.InitializeDialog();
			return this.ShowDialog(owner);
		}

		protected void SetAbbruchDialog()
		{
			this.Abbruch.Text = SR.Interrupt_Lengthy;
			this.Abbruch.Visible = true;
		}

		protected void CloseDialog()
		{
			// Set before Close so that the FormClosing check lets this close through.
			this._LengthyOperationFinished = true;
			this.Close();
		}

		protected virtual bool CanCloseDialog()
		{
			return this._LengthyOperationFinished;
		}

		protected virtual void InitializeDialog()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LengthyOperationDialogBase));
			this.Abbruch = new Label();
			base.SuspendLayout();
			resources.ApplyResources(this.Abbruch, "Abbruch");
			this.Abbruch.Name = "Abbruch";
			this.Abbruch.UseWaitCursor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ControlBox = false;
			base.Controls.Add(this.Abbruch);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "LengthyOperationDialogBase";
			this.ShowInTaskbar = false;
			this.UseWaitCursor = true;
			base.Shown += this.LengthyOperationDialogBaseShown;
			base.FormClosing += this.LengthyOperationDialogBaseFormClosing;
			this.KeyDown += this.LengthyOperationDialogBase_KeyDown;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private bool _LengthyOperationFinished;

		private LengthyOperationStart _Start;

		private Exception _StartException;

		internal LogoType _OperationType;

		private Thread _BackgroundThread;

		private IContainer components;

		private Label Abbruch;
	}
}
