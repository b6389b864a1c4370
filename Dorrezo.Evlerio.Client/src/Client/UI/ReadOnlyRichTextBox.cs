/*
 * A rich text box that shows text but cannot be edited, tabbed into or focused. WndProc keeps the
 * arrow cursor over it. OnGotFocus and OnEnter pass focus on to other controls. The ReadOnly and
 * TabStop properties are hidden by ones that always report true and false and ignore assignment,
 * so the base values set in the constructor stay in force.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Part of the Xhtml label control, represents a read only rich text box.
	/// </summary>
	[ToolboxItem(false)]
	public class ReadOnlyRichTextBox : RichTextBox
	{
		private const int WM_SETCURSOR = 0x0020;
		private const int IDC_ARROW = 32512;

		public ReadOnlyRichTextBox()
		{
			base.ReadOnly = true;
			base.TabStop = false;
			base.Cursor = Cursors.Default;
			this.SetStyle( ControlStyles.Selectable, false );
		}
		/// <summary>
		/// Returning without calling base on WM_SETCURSOR stops the box from setting its own text
		/// cursor.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_SETCURSOR) 
			{
				NativeMethods.SetCursor(NativeMethods.LoadCursor(IntPtr.Zero, new IntPtr(IDC_ARROW)));
				return;
			}
			base.WndProc(ref m);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// SEE: http://support.microsoft.com/default.aspx?scid=kb;en-us;831802
			this.Parent.Focus();			
		}
		
		/// <summary>
		/// Tries the next control forward without wrapping, then with wrapping, and focuses the
		/// parent only if both fail. It needs a form, since FindForm is dereferenced.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if(!this.FindForm().SelectNextControl(this, true, true, true, false)
				&& !this.FindForm().SelectNextControl(this, true, true, true, true))
			{
				this.Parent.Focus(); // SEE: http://support.microsoft.com/default.aspx?scid=kb;en-us;831802
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool ReadOnly
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool TabStop
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
	}
}
