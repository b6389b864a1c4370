using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    //---------------------------------------------------------------------
    
    /// <summary>
    /// List box that draws a color swatch for each entry
    /// </summary>
    
    //---------------------------------------------------------------------
    [System.ComponentModel.ToolboxItem(false)]
    public class ColorPicker : ListBox
    {
        /// <summary>
        /// Text offset derivation: 54 = swatch left 4 + swatch width 40 + margin 10.
        /// </summary>
        private const int _RECTCOLOR_LEFT = 4;
        private const int _RECTCOLOR_TOP = 2;
        private const int _RECTCOLOR_WIDTH = 40;
        private const int _RECTTEXT_MARGIN = 10;
        private const int _RECTTEXT_LEFT = 54;

        /// <summary>
        /// Holds the Color values, while base.Items holds their names as strings. Drawing reads the
        /// names.
        /// </summary>
        private IColorCollection _ColorCollection;
        
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Default ctor.
        /// </summary>
        
        //---------------------------------------------------------------------
        public ColorPicker()
        {
            // OwnerDrawFixed makes every row ItemHeight tall and routes all painting through
            // OnDrawItem.
            DrawMode = DrawMode.OwnerDrawFixed;
            // 52 pixels fits the 40-pixel swatch starting at x = 4.
            Width = 52;
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Performs necessary cleanup.
        /// </summary>
        /// <param name="disposing">Indicates whether the dispose event triggered this method.</param>
        
        //---------------------------------------------------------------------
        protected override void Dispose(bool disposing) 
        {
            if (disposing) 
            {
            }
            base.Dispose(disposing);
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Gets or sets the colors to be displayed in the list box. A null value is ignored.
        /// </summary>
        //---------------------------------------------------------------------
        public IColorCollection Items
        {
            get
            {
                return _ColorCollection;
            }
            set
            {
                // Assigning the same instance again or null changes nothing. base.Items is
                // cleared first, so only the new collection's names are listed.
                if (_ColorCollection != value)
                {
                    if (value != null)
                    {
                        _ColorCollection = value;
                        base.Items.Clear();
                        // Known colors give names such as "White". Other colors give their hex
                        // ARGB text as the name.
                        foreach (Color color in value)
                            base.Items.Add(color.Name);
                        Refresh();
                    }
                }
            }
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Gets or sets a value determining which color is selected.
        /// </summary>
        
        //---------------------------------------------------------------------
        public string SelectedText
        {
            get
            {
                // Items here is the color collection, not ListBox.Items. With SelectedIndex -1 the
                // ArrayList lookup throws ArgumentOutOfRangeException.
                return Items[SelectedIndex].Name;
            }
            set
            {
                int index = Items.IndexOf(value);
                if (index > 0)
                    SelectedIndex = index;
            }
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Raises the <see cref="System.Windows.Forms.ListBox.DrawItem"/> event.
        /// </summary>
        /// <param name="e">A <see cref="System.Windows.Forms.DrawItemEventArgs"/> that contains the event data.</param>
        
        //---------------------------------------------------------------------
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Width is reset on every paint so the list keeps the swatch-only width even after
            // docking or resizing.
            Width = 52;

            Graphics g = e.Graphics;
            // Light fallback tint, used only when no other color applies below.
            Color color = Color.FromArgb(255, 245, 251, 254);
            int left = _RECTCOLOR_LEFT;

            // The Selected flag is tested on its own, so combined flags such as Selected | Focus
            // also draw the background.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected || e.State == DrawItemState.None)
                e.DrawBackground();

            // Index -1 means there is no item to draw. The swatch then shows the selected color,
            // or BackColor when nothing is selected.
            if (e.Index == -1)
                color = SelectedIndex < 0 ? 
                        BackColor : ColorFromItemName(SelectedText );
            else 
            { 
                if (!ColorFromItemName ((string)base.Items[e.Index]).Name.Equals (color.Name)) 
                    color = ColorFromItemName ((string)base.Items[e.Index]);
            }

            // farbiges Zeichenrechteck
            using (SolidBrush brush = new SolidBrush (color))
                g.FillRectangle (brush, left, e.Bounds.Top + _RECTCOLOR_TOP, _RECTCOLOR_WIDTH, ItemHeight - 4);
            // Top offset 2 and height ItemHeight - 4 leave 2 pixels above and below. For example,
            // ItemHeight 13 gives a 9-pixel swatch.
            g.DrawRectangle (Pens.Black, left, e.Bounds.Top + _RECTCOLOR_TOP, _RECTCOLOR_WIDTH, ItemHeight - 4);

            // Raises DrawItem after the swatch is painted, so handlers draw on top of it.
            base.OnDrawItem(e);
        }

        private static Color ColorFromItemName(string name)
        {
            Color named = Color.FromName(name);
            int argb;
            if (!named.IsKnownColor && int.TryParse(name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                return Color.FromArgb(argb);
            return named;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPicker));
            
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
	//---------------------------------------------------------------------
	
	/// <summary>
	/// Provides a simple object to contain color data.
	/// </summary>
	/// <remarks>Used by the <see cref="Dorrezo.Evlerio.Module.Patient.Phr.Dialogs.ColorPicker"/> control.</remarks>
	
	//---------------------------------------------------------------------
	public class CustomColorCollection : IColorCollection
	{
		/// <summary>
		/// Stores boxed Color values.
		/// </summary>
		System.Collections.ArrayList _Array;

        public CustomColorCollection()
        {
           _Array = new System.Collections.ArrayList ();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
           return _Array.GetEnumerator ();
        }


        //---------------------------------------------------------------------
        
        /// <summary>
        /// Gets the number of colors in the collection.
        /// </summary>
        /// <value>A <see cref="System.Int32"/> value.</value>
        
        //---------------------------------------------------------------------
        public int Count
        {
            get 
            {
                return _Array.Count;
            }
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Gets the color at the specified index from the collection.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <paramref name="color"/> is out of range.
        /// </exception>
        /// <value>A <see cref="System.Drawing.Color"/>.</value>
        
        //---------------------------------------------------------------------
        public Color this [int color]
        {
            get 
            {
                // An out-of-range index throws ArgumentOutOfRangeException from the ArrayList.
                return (Color)_Array[color];
            }
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Gets the named color (e.g, "White" or "Red", not "#00ff0000").
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><see cref="System.ArgumentNullException"/> occurs when the <paramref name="color"/> is empty.</exception>
        /// <value>A <see cref="System.Drawing.Color"/>.</value>
        
        //---------------------------------------------------------------------
        public Color this [string color]
        {
            get 
            {  
                // Does not search the collection. Any non-empty name goes straight to
                // Color.FromName.
                if (0 == color.Length )
                    throw new ArgumentNullException();
                return Color.FromName(color);
            }
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Adds a new color to the collection.
        /// </summary>
        /// <param name="color">Color to add.</param>
        
        //---------------------------------------------------------------------
        public void Add (Color color)
        {
            _Array.Add(color);
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Removes the specified color from the collection.
        /// </summary>
        /// <param name="color">Color to remove.</param>
        
        //---------------------------------------------------------------------
        public void Remove (Color color)
        {
            // Removes only the first equal entry and does nothing when absent. Color equality also
            // compares name and state, so Color.Red and Color.FromArgb(255, 0, 0) differ.
            _Array.Remove (color);
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Removes the color at the specified index from the collection.
        /// </summary>
        /// <param name="index">Index to use to remove the color at.</param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is out of range.</exception>
        
        //---------------------------------------------------------------------
        public void RemoveAt (int index)
        {
            // Checked here so the exception is thrown before the list is touched.
            if (index < 0 || index >= _Array.Count)
                throw new ArgumentOutOfRangeException();
            
            _Array.RemoveAt (index);
        }
        //---------------------------------------------------------------------
        
        /// <summary>
        /// Returns the zero-based index of the specified color in the collection.
        /// </summary>
        /// <param name="ColorName">A <see cref="System.String"/> that contains the name of a color to get the index for.</param>
        /// <returns>The zero-based index of the color in the collection if the color is found in the collection; otherwise, -1.</returns>
        
        //---------------------------------------------------------------------
        public int IndexOf (string ColorName)
        {
            for (int i = 0; i < _Array.Count; i++)
            {
                if (((Color)_Array[i]).Name == ColorName)
                    return i;
            }
            return -1;
        }
    }
}
