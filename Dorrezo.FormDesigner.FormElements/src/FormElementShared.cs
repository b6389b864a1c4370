using System;
using System.Text;
using System.ComponentModel;
using Dorrezo.FormDesigner.Common;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using Dorrezo.FormDesigner.FormElements.Binding;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Printing;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Provides element behavior that is shared by all FormElements that extend 
    /// .Net Windows.Forms.Control objects.
    /// </summary>
    internal class FormElementShared
    {
        #region Data
        /// <summary>
        /// The element this helper serves. It is required by the constructor and never reassigned.
        /// </summary>
        private IFormElement _Element;
        private Size _PrintSize;
        private Point _PrintLocation;
        private bool _CustomizedPrinting;
        private FormElementCollection _Children;
        private IFormElement _Parent;
        /// <summary>
        /// Starts empty, and the BindingKey setter normalises null back to empty, so it is never
        /// null after a set.
        /// </summary>
        private string _BindingKey = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Throws for a null element. The children collection is created with the element as its
        /// owner.
        /// </summary>
        public FormElementShared(IFormElement element)
        {
            Guard.ArgumentNotNull(element, "element");
            _Children = new FormElementCollection(element);
            _Element = element;
        }

        #endregion

        #region Validation

        public void ValidateName(String name)
        {
            // Throws for null or empty before any site check, so unsited elements still reject
            // blank names.
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            ISite site = _Element.Site;
            //The name must be validated if the element is sited
            if (site != null && site.DesignMode)
            {
                // A sited element in design mode must have the name validation service. Its
                // absence throws instead of accepting the name unchecked.
                INameValidationService service = site.GetService(typeof(INameValidationService)) as INameValidationService;
                //this must not be null since by defintion the design mode for an element can not be entered
                //without a name validation service
                if (service == null)
                {
                    throw new InvalidOperationException(SR.FormElementShared_NameValidationServiceMissing);
                }
                //Validate the name against the service
                service.ValidateName(name);
                //Validation successfull, set the name and add the 
                //validated name to the valid name cache
                site.Name = name;
                // Runs only after service.ValidateName has not thrown and the site has been
                // renamed, so a rejected name is never cached as valid.
                service.AddValidName(name);
            }
        }

        public bool ValidateSize(Size size)
        {
            Guard.ArgumentNotNull(_Element, "_Element");
            // Only exactly 0,0 is rejected. A size such as 0,20 passes.
            return (size != Size.Empty);
        }

        public bool ValidateLocation(Point point)
        {
            Guard.ArgumentNotNull(_Element, "_Element");
            // Only the origin is rejected. Points on an axis, such as 0,15, pass.
            return (point != Point.Empty);
        }

        public bool ValidatePrintSize(Size size)
        {
            Guard.ArgumentNotNull(_Element, "_Element");
            return (size != Size.Empty);
        }

        public bool ValidatePrintLocation(Point point)
        {
            Guard.ArgumentNotNull(_Element, "_Element");
            return (point != Point.Empty);
        }

        public bool ValidateTabIndex(Nullable<Int32> index)
        {
            Guard.ArgumentNotNull(_Element, "_Element");
            // Null, zero and negative indices are rejected, so 1 is the lowest index accepted.
            return (index.HasValue && index.Value > 0);
        }

        public bool ValidateText(string value)
        {
            //nulls are ok here
            return true;
        }

        public bool ValidateColor(Color value)
        {
            Guard.ArgumentNotNull(_Element, "_Element");
            // Any non-empty colour passes, including Transparent.
            return (value != Color.Empty);
        }
        #endregion

        #region Public Static Helper Methods

        /// <summary>
        /// Attempts to find a particular row by name in the form data and convert it into the requestd type
        /// </summary>
        /// <param name="table">A valid form data table</param>
        /// <param name="name">The name of the row to find</param>
        /// <param name="relatedRow">A form data related row, one will be added if necessary</param>
        public static DateTime? FindDateTime(FormSet.FormDataDataTable table, String name, out FormSet.FormDataRow relatedRow)
        {
            // The out parameter is assigned before the throw, as C# requires on every path.
            relatedRow = null;
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            try
            {
                string value = FindString(table, name, out relatedRow);
                // Parses with the invariant culture, to match UpdateRow(DateTime). An empty stored
                // value throws FormatException and returns null. FindString may still have added a
                // blank row.
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Attempts to find a particular row by name in the form data and convert it into the requestd type
        /// </summary>
        /// <param name="table">A valid form data table</param>
        /// <param name="name">The name of the row to find</param>
        /// <param name="relatedRow">A form data related row, one will be added if necessary</param>
        public static string FindString(FormSet.FormDataDataTable table, String name, out FormSet.FormDataRow relatedRow)
        {
            relatedRow = null;
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            try
            {
                // A null name returns empty without creating a row, and relatedRow stays null.
                // Callers must check it before calling UpdateRow, which throws on null.
                if (name == null || table == null) return string.Empty;
                // The lookup is by name. Only a missing name causes a blank row to be added.
                relatedRow = table.FindByName(name);
                if (relatedRow == null)
                {
                    //Data does not exist yet, add a blank record
                    relatedRow = table.NewFormDataRow();
                    relatedRow.Name = name;
                    relatedRow.TextValue = string.Empty;
                    table.AddFormDataRow(relatedRow);
                }
                return relatedRow.TextValue;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
            catch (System.Data.StrongTypingException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Attempts to find a particular row by name in the form data and convert it into the requestd type
        /// </summary>
        /// <param name="table">A valid form data table</param>
        /// <param name="name">The name of the row to find</param>
        /// <param name="relatedRow">A form data related row, one will be added if necessary</param>
        public static bool? FindBoolean(FormSet.FormDataDataTable table, string name, out FormSet.FormDataRow relatedRow)
        {
            relatedRow = null;
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            
            try
            {
                string value = FindString(table, name, out relatedRow);
                // Boolean.Parse accepts "True" or "False" in any case, surrounded by white space,
                // which matches what UpdateRow(bool) writes. An empty or other value returns null.
                return Boolean.Parse(value);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Attempts to find a particular row by name in the form data and convert it into the requestd type
        /// </summary>
        /// <param name="table">A valid form data table</param>
        /// <param name="name">The name of the row to find</param>
        /// <param name="relatedRow">A form data related row, one will be added if necessary</param>
        public static long? FindLong(FormSet.FormDataDataTable table, string name, out FormSet.FormDataRow relatedRow)
        {
            relatedRow = null;
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            try
            {
                string value = FindString(table, name, out relatedRow);
                // Invariant parsing of a whole number. Empty or non-numeric text returns null. A
                // value outside the long range throws OverflowException, which is not caught here.
                return Int64.Parse(value, CultureInfo.InvariantCulture);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Updates the form data table row with a new value (if necessary)
        /// </summary>
        /// <param name="row">A valid form data row</param>
        /// <param name="value">The new or updated string value to save</param>
        public static void UpdateRow(FormSet.FormDataRow row, string value)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            try
            {
                //Only update the value if it has changed (or setting to null)
                if (string.Compare(row.TextValue, value,
                        false, CultureInfo.CurrentCulture) != 0)
                {
                    row.TextValue = value;
                }
            }
            catch (ArgumentException exc)
            {
                if (exc != null)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Updates the form data table row with a new value (if necessary)
        /// </summary>
        /// <param name="row">A valid form data row</param>
        /// <param name="value">The new or updated value to save</param>
        public static void UpdateRow(FormSet.FormDataRow row, bool value)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            // bool.ToString gives "True" or "False", which FindBoolean reads back.
            UpdateRow(row, value.ToString());
        }

        /// <summary>
        /// Updates the form data table row with a new value (if necessary)
        /// </summary>
        /// <param name="row">A valid form data row</param>
        /// <param name="value">The new or updated value to save</param>
        public static void UpdateRow(FormSet.FormDataRow row, DateTime value)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            // Written with the invariant culture, so FindDateTime parses it the same way whatever
            // the machine's locale.
            UpdateRow(row, value.ToString(CultureInfo.InvariantCulture));
        }
        #endregion

        #region Public Helper Methods

        public void ParentWalk(Action<IFormElement> walker)
        {
            Guard.ArgumentNotNull(walker, "walker");
            // Starts at the immediate parent, so the element itself is not visited. The walk stops
            // at the first null parent.
            for (IFormElement parent = _Element.Parent; parent != null; parent = parent.Parent)
            {
                walker(parent);
            }
        }

        public RectangleF TranslateToDisplay()
        {
            if (!_Element.CustomizedPrinting)
            {
                return new RectangleF(_Element.Location.X, _Element.Location.Y, _Element.Size.Width, _Element.Size.Height);
            }

            // Print values are whole millimetres. Multiplying by 10 gives tenths of a millimetre,
            // the unit PrinterUnitConvert takes. For example, X 25 becomes 250 tenths, 25 mm,
            // about 98 display units (hundredths of an inch).
            int xValue = _Element.PrintLocation.X * 10;
            int yValue = _Element.PrintLocation.Y * 10;
            int width = _Element.PrintSize.Width * 10;
            int height = _Element.PrintSize.Height * 10;

            // Conversion rounds to whole display units before widening to float.
            Rectangle rect = PrinterUnitConvert.Convert(new Rectangle(xValue, yValue, width, height),
                PrinterUnit.TenthsOfAMillimeter,
                PrinterUnit.Display);

            return new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static RectangleF ScaleToFit(RectangleF targetArea, Image img)
        {
            // Scale image to fit
            RectangleF drawArea = new RectangleF(targetArea.Location, targetArea.Size);

            // Compares aspect ratios by cross-multiplying, which avoids a division. If the target
            // is proportionally taller, the width is kept and the height shrinks. Otherwise the
            // height is kept, the width shrinks, and the image is centred horizontally. For
            // example, a 200x100 target with a 400x100 image gives 100*400 > 200*100, so the
            // height becomes 200*100/400 = 50.
            if (drawArea.Height * img.Width > drawArea.Width * img.Height)
            {
                drawArea.Height = drawArea.Width * img.Height / img.Width;
            }
            else
            {
                drawArea.Width = drawArea.Height * img.Width / img.Height;
                // Center the picture box
                drawArea.X += (targetArea.Width - drawArea.Width) / 2;
            }

            return drawArea;
        }

        public static Rectangle ScaleToFit(Rectangle targetArea, Image img)
        {
            // Scale image to fit
            Rectangle drawArea = new Rectangle(targetArea.Location, targetArea.Size);

            // This is the integer twin of the method above. Its divisions truncate, so a 3-unit
            // gap centres with an offset of 1.
            if (drawArea.Height * img.Width > drawArea.Width * img.Height)
            {
                drawArea.Height = drawArea.Width * img.Height / img.Width;
            }
            else
            {
                drawArea.Width = drawArea.Height * img.Width / img.Height;
                // Center the picture box
                drawArea.X += (targetArea.Width - drawArea.Width) / 2;
            }

            return drawArea;
        }
        #endregion

        #region Printing Related Properties
        public Size PrintSize
        {
            get { return _PrintSize; }
            set
            {
                _PrintSize = value;
            }
        }

        public Point PrintLocation
        {
            get { return _PrintLocation; }
            set
            {
                _PrintLocation = value;
            }
        }

        public bool CustomizedPrinting
        {
            get { return _CustomizedPrinting; }
            set { _CustomizedPrinting = value; }
        }
        #endregion

        #region IFormElement Implementation
        public FormElementCollection Children
        {
            get { return _Children; }
        }

        public bool HasChildren
        {
            // True as soon as one child is added to the collection.
            get { return _Children.Count > 0; }
        }

        public IFormElement Parent
        {
            get { return _Parent; }
            set
            {
                _Parent = value;
                // Keeps the Windows Forms parent in step with the form-element parent. A
                // non-Control value sets ctrl.Parent to null and detaches the control.
                Control ctrl = _Element as Control;
                Control parent = value as Control;
                if (ctrl != null)
                {
                    ctrl.Parent = parent;
                }
            }
        }
        #endregion

        #region IBindableElement Implementation

        public string BindingKey
        {
            get { return _BindingKey; }
            set
            {
                _BindingKey = value;

                //Flush the element when the value is None to stop data
                //being returned for it on save.
                if ((!string.IsNullOrEmpty(_BindingKey) && string.Compare(_BindingKey, "None", false, CultureInfo.InvariantCulture) == 0)
                    || string.IsNullOrEmpty(_BindingKey))
                {
                    //We are being told to stop binding - call flush to remove the cruft 
                    //from our parent control if required
                    _Element.Flush();
                    //Set to empty string in case string was originally null
                    _BindingKey = String.Empty;
                }
                else
                {
                    //Bind request for a new element, lets make sure that we have
                    //the correct example text in the display
                    if (value != null && _Element.Site != null && _Element.Site.DesignMode)
                    {
                        IBindingService service = _Element.Site.GetService(typeof(IBindingService)) as IBindingService;
                        // The binding service is optional. Without it the key is stored and no
                        // example text is shown.
                        if (service != null)
                        {
                            service.ApplyExampleValue(_Element);
                        }
                    }
                }
            }
        }
        #endregion

        #region Shoud Serialize Helpers

        public bool ShouldSerializeCustomizedPrinting()
        {
            return _CustomizedPrinting;
        }

        public bool ShouldSerializePrintSize()
        {
            return _CustomizedPrinting;
        }

        public bool ShouldSerializePrintLocation()
        {
            return _CustomizedPrinting;
        }

        public bool ShouldSerializeFont()
        {
            // Compares against the shared static default, so only fonts that differ from it are
            // written out.
            return !_Element.Font.Equals(Font);
        }

        public bool ShouldSerializeBindingKey()
        {
            return !string.IsNullOrEmpty(_Element.BindingKey);
        }

        public bool ShouldSerializeBindingDependant()
        {
            // Binding-dependent values are serialized only when no binding key is set.
            return !ShouldSerializeBindingKey();
        }

        public bool ShouldSerializeText()
        {
            // Text is written out only for unbound elements that have text, because bound elements
            // get their text from the data.
            if (ShouldSerializeBindingDependant())
            {
                return !string.IsNullOrEmpty(_Element.Text);
            }
            return false;
        }

        public bool ShouldSerializeChildren()
        {
            return (_Element.Children.Count > 0);
        }
        #endregion

        #region Static Properties
        /// <summary>
        /// A single Font instance is shared by every element that uses the default, so it must stay
        /// undisposed for the life of the process.
        /// </summary>
        static Font _Font = new Font("Courier New", 12f, FontStyle.Regular);
        static Color _Color = Color.Black;

        public static Font Font
        {
            get { return _Font; }
        }
        public static Color Color
        {
            get { return _Color; }
        }
        #endregion
    }
}
