using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// PaneHeader allows the display of a linear gradient region along with
	/// text in a contained area. All sizing is determined by the containing
	/// control the PaneHeader derives from Control and therefore has full access
	/// to all the behaviours and members exposed by Control.
	/// </summary>
	[ToolboxItem( false )]
	public class PaneHeader : Control
	{   
		// Container for any resources this control may use
		private System.ComponentModel.Container  _Components = null;
		private Color                            _LeftColor;
		private Color                            _RightColor;
		/// <summary>
		/// Replaced on every resize and colour change. CreateBrush disposes the previous brush
		/// first.
		/// </summary>
		private LinearGradientBrush		         _GradBrush;
		private Rectangle                        _OurRect;
		private RectangleF			             _TextRect;

		/// <summary>
		/// Constructor
		/// </summary>
		public PaneHeader()
		{
			// Setting Size here already raises OnResize, which builds a brush while both colours
			// are still unset. The CreateBrush call at the end of the constructor replaces that
			// brush, so it must stay after the colours are assigned.
			InitializeComponent();

			// setup text rect
			_TextRect = new RectangleF( 0f, 0f, 1f, 1f );

			// set colors
			_LeftColor = System.Drawing.SystemColors.ActiveCaption;
			// The default gradient runs horizontally from the caption colour on the left to the
			// control colour on the right.
			_RightColor = System.Drawing.SystemColors.Control;

			// for us it makes sense for the control to use font color assigned
			ForeColor = System.Drawing.SystemColors.ActiveCaptionText;

			// create brush to paint
			CreateBrush();
		}

		/// <summary>
		/// OnDispose override used for cleanup.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( null != _GradBrush )
				_GradBrush.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// Inits the control area and defaults as expected by the container
        /// </summary>
        private void InitializeComponent()
		{
			_Components = new System.ComponentModel.Container();

			// set size and font
			Size = new System.Drawing.Size( 276, 20 );
			Font = new Font( "Tahoma", 8 );
		}

		/// <summary>
		/// OnPaintBackground override to do nothing since we will paint the background
		/// ourselves in the OnPaint event. Otherwise we get this annoying flicker effect.
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground( PaintEventArgs pevent )
		{
		}

		/// <summary>
		/// OnPaint is used to paint the state of the
		/// control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint( PaintEventArgs e )
		{
			// paint the rect
			e.Graphics.FillRectangle( _GradBrush, 0, 0, Width, Height );

			// paint the text
			using ( SolidBrush brush = new SolidBrush( ForeColor ) )
			{
				e.Graphics.DrawString( Text, Font, brush, _TextRect );
			}
		}

		/// <summary>
		/// OnResize override repaints the control and rebuilds the brush for the new size.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			// call base to let the framework it's job
			base.OnResize(e);

			// generate a complete paint cycle since size affects the gradient
			Invalidate( ClientRectangle, false );

			// create the brush
            CreateBrush();
		}

		/// <summary>
		/// Creates the linear gradient brush used
		/// to paint the primary color gradient.
		/// </summary>
		protected void CreateBrush()
		{
			// create the text rect
			_TextRect = new RectangleF( 0, 0, Width, Height );

			// Under Mono the header, docked where the tree leaves no room yet, is 0 wide, and a
			// gradient brush refuses an empty rectangle: the brush takes at least one pixel.
			_OurRect = new Rectangle(0, 0, Math.Max(1, Width), Math.Max(1, Height));

			if ( null != _GradBrush)
				_GradBrush.Dispose();

			// The gradient is sized to the whole control, so it has to be rebuilt whenever Width
			// or Height changes.
			_GradBrush = new LinearGradientBrush( _OurRect, _LeftColor, _RightColor, LinearGradientMode.Horizontal);
		}
        
		/// <summary>
		/// Left color of the gradient
		/// </summary>
		[Category("Appearance"), Description("The color on the left-hand side of the gradient")]
		public Color LeftColor
		{
			get
			{
				return _LeftColor;
			}

			set
			{
				_LeftColor = value;
                
				// build a new brush
				CreateBrush();
	    
				// The brush is rebuilt before the repaint so OnPaint uses the new colour.
				Invalidate();
			}
		}

		/// <summary>
		/// Right color of the gradient
		/// </summary>
		[Category("Appearance"), Description("The color on the right-hand side of the gradient")]
		public Color RightColor
        {
            get
            {
                return _RightColor;
            }

			set
            {
                _RightColor = value;
                
                // build a new brush
                CreateBrush();
    
                Invalidate();
            }
        }

		/// <summary>
		/// Repaints the control immediately when the text changes.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			Invalidate( ClientRectangle, false );
			// Update forces the repaint now instead of waiting for the next idle paint.
			Update();
		}
	}
}
