using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// This user interface element represents a text box. It extends the standard text box
	/// behaviour to provide extra functionality over and above that found in the .Net Framework
	/// 2.0 TextBox.
	/// 
	/// ### IN SUMMARY; use this TextBox instead of the standard TextBox where possible (or needed). ###
	/// 
	/// The two principal features of the TextBox that extend the the standard TextBox behaviour are:
	/// 
	/// 1) The ability to show a small image (such as a warning or information image) on the left
	/// hand side of the TextBox. The image is centered within its area at the left of the TextBox.
	/// 
	/// 2) The ability to show a grayed out watermark in the TextBox. This is a string dimply used as
	/// a visual aid to inform the user what the TextBox is for and does not represent an actual value.
	/// The TextBox automtically displays this cue banner when the text in the box is empty and hides
	/// it when there is text present.
	/// </summary>
	[ToolboxItem(false)]
	public class EnhancedTextBox : TextBox
	{
		private PictureBox _PictureBox = null;
		private bool _AdjustPositions;
		private string _CueBanner = String.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="EnhancedTextBox"/> class.
		/// </summary>
		public EnhancedTextBox() : base()
		{
			// check that the positions of the images associated with this text box require adjusting
			// to take into account the current DPI (Dots Per Inch) settings on the computer.
			_AdjustPositions = Scaling.ScalingRequired(this);
		}

		#region overrides

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.HandleCreated"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnHandleCreated(EventArgs e) 
		{
			base.OnHandleCreated(e);
			
			// Both calls do nothing before the handle exists, so they are replayed here. ReArrange
			// must run first because the cue padding is measured from the image's right edge,
			// which ReArrange sets.
			this.ReArrange();

			this.UpdateCueBanner();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint(e);
			_PictureBox.Refresh();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.BackColorChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnBackColorChanged(EventArgs e) 
		{
			base.OnBackColorChanged (e);

			if (_PictureBox != null)
			{
				// Keep the image's background transparent.
				_PictureBox.BackColor = this.BackColor;
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.FontChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnFontChanged(EventArgs e) 
		{
			base.OnFontChanged(e);
			// Font, size and multiline changes alter the client height or whether the image may
			// show, so the image and margin are recomputed.
			this.ReArrange();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.SizeChanged"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnSizeChanged(EventArgs e) 
		{
			base.OnSizeChanged(e);
			this.ReArrange();
		}		

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.TextBoxBase.MultilineChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnMultilineChanged(EventArgs e)
		{
			base.OnMultilineChanged(e);

			this.ReArrange();
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets or sets the picture.
		/// </summary>
		/// <value>The image.</value>
		[
		Browsable(true),
		DefaultValue(null),
		]
		public Image Image
		{
			get 
			{ 
				if (_PictureBox == null)
					return null;
				return _PictureBox.Image; 
			}
			set 
			{
				if (_PictureBox == null)
				{
					// Created on first assignment, even of null, and kept hidden until ReArrange
					// finds an image on a single-line box with a handle.
					_PictureBox = new PictureBox();
					_PictureBox.BackColor = this.BackColor;
					_PictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
					_PictureBox.Visible = false;
					_PictureBox.Parent = this;
					_PictureBox.BringToFront();
				}

				_PictureBox.Image = value; 
				this.ReArrange();
				this.UpdateCueBanner();
			}
		}

		/// <summary>
		/// Gets or sets the cue banner.
		/// </summary>
		/// <value>The cue banner.</value>
		[
		Browsable(true),
		DefaultValue(""),
		Localizable(true)
		]
		public string CueBanner
		{
			get { return _CueBanner; }
			set 
			{ 
				// An unchanged value sends no message.
				if (_CueBanner != value)
				{
					_CueBanner = value;
					this.UpdateCueBanner();
				}
			}
		}

		#endregion

		#region private methods that prepare the control for display, rearrange things etc.

		/// <summary>
		/// Updates the cue banner.
		/// </summary>
		private void UpdateCueBanner()
		{
			if (!this.IsHandleCreated)
				return;

			// The cue is only sent when visual styles are in use.
			if (!Application.RenderWithVisualStyles)
			{
				return;
			}

			StringBuilder sb = new StringBuilder();
				
			// An empty banner sends an empty string, clearing any cue set before.
			if (_CueBanner.Length > 0)
			{
				if (_PictureBox != null && _PictureBox.Image != null)
				{
					int adjust = (_AdjustPositions) ? 7 : 0;

					// You have to find out how many spaces fit in the text area
					// so that the cue starts on the right side of the pixmap
					// you're drawing in the text box, else the cue is just drawn
					// over the image
					StringFormat strFmt = new StringFormat();
					strFmt.Trimming = StringTrimming.None;
					// Without this flag trailing spaces measure as zero width, so a string of
					// spaces would never grow wide enough and the loop below would not end.
					strFmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

					string sEnSpaces = String.Empty;

					using (Graphics g = Graphics.FromHwnd(this.Handle))
					{
						// Pads with spaces until they cover the image. For example, image right
						// edge 20 and adjust 7 add spaces until they measure at least 27 pixels.
						while (g.MeasureString(sEnSpaces, this.Font, Int32.MaxValue, strFmt).Width < _PictureBox.Right + adjust)
							sEnSpaces += " ";
					}
					strFmt.Dispose();

					sEnSpaces += " "; // and then one more for specros

					sb.Append(sEnSpaces);
				}
				
				sb.Append(_CueBanner);
			}

			NativeMethods.SendMessage(this.Handle, NativeMethods.EM_SETCUEBANNER, new IntPtr(0), sb);
		}

		/// <summary>
		/// Rearranges this instance.
		/// </summary>
		private void ReArrange()
		{	
			if (_PictureBox == null)
				return;

			if (!this.IsHandleCreated)
				return;

			// With no image, or in multiline mode, the image is hidden and the left margin set
			// back to zero so text uses the full width.
			if (_PictureBox.Image == null || this.Multiline)
			{
				_PictureBox.Visible = false;
				NativeMethods.SendMessage(this.Handle, NativeMethods.EM_SETMARGINS, new IntPtr(NativeMethods.EC_LEFTMARGIN), new IntPtr(0));
				return;
			}
			
			_PictureBox.Left = 0;
			_PictureBox.Top = 0;
			// The image area is at most square. For example, client height 20 gives height 19; a
			// 32-pixel image then gets width 19, a 16-pixel image width 16.
			_PictureBox.Height = this.ClientSize.Height - 1;
			_PictureBox.Width = Math.Min(_PictureBox.Height, (_PictureBox.Image != null) ? _PictureBox.Image.Width : _PictureBox.Height);
			_PictureBox.Visible = true;
			_PictureBox.Refresh();

			int extraCaretAdjust = (_AdjustPositions) ? 3 : 0;
			// The text starts right of the image. For example, width 16 with scaling gives a
			// 19-pixel left margin.
			NativeMethods.SendMessage(this.Handle, NativeMethods.EM_SETMARGINS, new IntPtr(NativeMethods.EC_LEFTMARGIN), new IntPtr(_PictureBox.Width + extraCaretAdjust));
		}
		
		#endregion
	}
}
