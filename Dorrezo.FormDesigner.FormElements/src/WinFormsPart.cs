/*
 * A user control that stands for one form part on the designer surface and implements IPart. Size,
 * location and color checks, the print settings and the child element list are handed to a
 * FormElementShared helper, which the constructor creates first. OnControlAdded and
 * OnControlRemoved keep that child list in step with the WinForms Controls collection. At design
 * time, renaming goes through the designer's INameValidationService. PrintElement turns the part's
 * bounds, background image and orientation into a PartPrintElement. The property attributes hide
 * several layout and IPart members from the property grid, and the binding, data and flush members
 * of IPart have no effect here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.ComponentModel.Design.Serialization;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Serializer;
using System.ComponentModel;
using System.ComponentModel.Design;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// This user control is created for every form (part) within the form
    /// designer. The designer surface uses this control to create the 
    /// look of the part. You can set visual properties as coordinates or 
    /// add your own visual control to the user control, all in the way
    /// .NET User Control works.
    /// </summary>
    public class WinFormsPart : UserControl, IPart
    {
        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Orientation flag handed to PartPrintElement when the part is printed.
        /// </summary>
        private Boolean _Landscape;
        /// <summary>
        /// Starts true; this class only stores and returns it.
        /// </summary>
        private bool _Locked = true;
        /// <summary>
        /// Backing fields for the deprecated IPart members below; nothing else in the class reads
        /// them.
        /// </summary>
        private Int32? _FormId;
        private DateTime _ValidFrom;
        private FormSet _Data;
        private String _DisplayName;
        private String _Description;
        private FormType _FormType;
        /// <summary>
        /// Defaults to true, so the background image is printed unless this is switched off.
        /// </summary>
        private bool _PrintBackground = true;
        /// <summary>
        /// Holds validation, print settings and the child list; it must exist before any property
        /// setter that consults it runs.
        /// </summary>
        private FormElementShared _SharedProps;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public WinFormsPart()
        {
            // Created before InitializeComponent because that method sets Size, and the Size
            // setter calls _SharedProps.ValidateSize; in the reverse order the setter would hit a
            // null reference.
            _SharedProps = new FormElementShared(this);

            // Sets AutoScaleMode to Font, limits the size to between 100x100 and 2000x2000, and
            // assigns Name while the control is not yet sited, so the Name setter takes its
            // unsited branch.
            InitializeComponent();

            // Only the date part is kept, so the default validity starts at midnight of the
            // creation day.
            _ValidFrom = DateTime.Now.Date;

            this.BackgroundImageLayout = ImageLayout.None;
            this.DoubleBuffered = true;
            // Every part starts with the font shared by all form elements.
            this.Font = FormElementShared.Font;            
            // Overrides the Font scaling set in InitializeComponent, so the part keeps its pixel
            // size regardless of font.
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = false;
        }

        /// <summary>
        /// This func is called when .NET framework is disposing. 
        /// </summary>
        /// <param name="disposing">If disposing should disposing finish</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The part takes ownership of its current background image: the image is disposed
            // along with the control, so it cannot be used elsewhere afterwards.
            if (this.BackgroundImage != null)
                this.BackgroundImage.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Implementation of IFormElement

        /// <summary>
        /// Information about if the form element has children.
        /// </summary>
        [Browsable(false)]
        public virtual bool HasChildren
        {
            get { return _SharedProps.HasChildren; } 
        }

        /// <summary>
        /// Name of Form Element (part)
        /// </summary>
        [Browsable(true)]
        [SRCategory("Category_Misc")]
        [SRDisplayName("IFormElement_Name")]
        [SRDescription("IFormElement_Name_Description")]
        public virtual new String Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Three cases: in design mode the name is validated and registered; when sited
                // outside design mode it is accepted only while the designer host is loading; when
                // unsited it is assigned directly.
                ISite site = this.Site;
                if (site != null && site.DesignMode)
                {
                    INameValidationService nameValidationService = site.GetService(typeof(INameValidationService)) as INameValidationService;
                    // Design mode without the validation service is treated as an error rather
                    // than letting an unchecked name through.
                    if (nameValidationService == null) 
                        throw new InvalidOperationException( SR.FormElementShared_NameValidationServiceMissing );

                    // Validation runs before the assignment, so a rejected name leaves the old
                    // name in place; registration follows only after the assignment succeeds.
                    nameValidationService.ValidateName(value);
                    base.Name = value;
                    nameValidationService.AddValidName(value);
                }
                else if (site != null)
                {
                    IDesignerHost host = site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                    // Outside loading, a sited control in non-design mode drops the new name
                    // without any error.
                    if (host != null && host.Loading)
                        base.Name = value;
                }
                else
                    base.Name = value;
            }
        }

        /// <summary>
        /// Determines width and height of a form element control
        /// </summary>
        [SRCategory("Category_Layout")]
        [TypeConverterAttribute(typeof(SRSizeConverter))]
        [SRDisplayName("IFormElement_Size")]
        public virtual new Size Size
        {
            get { return base.Size; }
            // A size the shared helper rejects is dropped silently; WinForms additionally clamps
            // the size to MinimumSize and MaximumSize.
            set { if ( _SharedProps.ValidateSize(value) ) base.Size = value; }
        }

        /// <summary>
        /// Determines location, the top-left corner, of this the control
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual new Point Location
        {
            get { return base.Location; }
            // Hidden from the grid and from serialization; a location the helper rejects is
            // dropped silently.
            set { if ( _SharedProps.ValidateLocation(value) ) base.Location = value; }
        }


        /// <summary>
        /// Background image of a part/form
        /// </summary>
        [XmlPropertyConverter(typeof(XmlImagePropertyConverter))]
        [TypeConverter(typeof(ImageConverter))]
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_BackgroundImage")]
        public virtual new Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Background color of a form element control
        /// </summary>
        [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_BackColor")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            // A color the shared helper rejects leaves the current color unchanged.
            set { if ( _SharedProps.ValidateColor(value) ) base.BackColor = value; }
        }

        [TypeConverter(typeof(SRBooleanConverter))]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_PrintSize")]
        [SRDescription("IFormElement_PrintSize_Description")]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }

        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_PrintLocation")]
        [SRDescription("IFormElement_PrintLocation_Description")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }

        /// <summary>
        /// The constructor sets None, so the background image is drawn at the top-left corner at
        /// its original size.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual new String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual new Boolean AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        #region TabIndex
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual new Int32 TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }
        #endregion

        /// <summary>
        /// This collection contains all child elements.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormElementCollection Children { get { return _SharedProps.Children; } }

        /// <summary>
        /// This property should be used if the form element belongs
        /// to another form element. That way the form element can not 
        /// be removed if the parent is formelement is used.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IFormElement Parent
        {
            get { return _SharedProps.Parent; }
            set { _SharedProps.Parent = value; }
        }

        #endregion

        #region IPart Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            set
            {
                base.Dock = value;
            }
        }

        [Browsable(false)]
        public bool Locked
        {
            get { return _Locked; }
            set { _Locked = value; }
        }

        /// <summary>
        /// Only stored; unlike the label, the part loads no text of its own from the data.
        /// </summary>
        [Browsable(false)]
        public FormSet Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Has no effect for a part; it keeps no data row of its own.
        /// </summary>
        public void ApplyDataChanges()
        {
            
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                RectangleF rect = _SharedProps.TranslateToDisplay();

                // The position is zeroed so the part prints from the page origin with only its
                // translated size, e.g. {X=12, Y=30, W=500, H=700} becomes {0, 0, 500, 700}.
                rect.Y = 0;
                rect.X = 0;

                // With PrintBackground off, no image is passed and only the bounds and orientation
                // reach the print element.
                Image bg = PrintBackground ? BackgroundImage : null;

                return new PartPrintElement(rect, bg, _Landscape);
            }
        }

        #region Font
        [Browsable(false)]
        public new Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
            }
        }
        #endregion

        #region BindingKey
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BindingKey 
        {
            // Always null, and the setter ignores input, so a part can never be bound.
            get { return null; }
            set { }                 // no op.
        }
        #endregion

        /// <summary>
        /// Has no effect for a part; it caches no text.
        /// </summary>
        public void Flush()
        {
            
        }

        [SRDisplayName("IPart_PrintBackground")]
        [TypeConverter(typeof(SRBooleanConverter))]
        [SRDescription("IPart_PrintBackground_Description")]
        [SRCategory("Category_Print")]
        public bool PrintBackground 
        {
            get { return _PrintBackground; }
            set { _PrintBackground = value; }
        }

        /// <summary>
        /// Specifying if part should be printed in landscape mode.
        /// </summary>
        [SRCategory("Category_Print")]
        [SRDisplayName("IPart_Landscape")]
        [SRDescription("IPart_Landscape_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
        public Boolean Landscape
        {
            get { return _Landscape; }
            set { _Landscape = value; }
        }

        #endregion

        # region IPart (DEPRECATED) Members

        [Browsable(false)]
        [Obsolete]
        public Int32? PartNr { get { return 0; } }

        [Browsable(false)]
        [Obsolete]
        public Int32? FormId
        {
            get { return _FormId; }
            set { _FormId = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Obsolete]
        public DateTime ValidFrom
        {
            get { return _ValidFrom; }
            // DateTime.MinValue is ignored, so an unset date from a caller keeps the creation date
            // assigned in the constructor.
            set { if (value != DateTime.MinValue) _ValidFrom = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Obsolete]
        public FormType FormType
        {
            get { return _FormType; }
            set { _FormType = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Obsolete]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Obsolete]
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        # endregion

        #region ControlCollection event handlers

        protected sealed override void OnControlAdded(ControlEventArgs e)
        {
            // The base call runs first so the ControlAdded event fires as usual. Form-element
            // controls are then mirrored into Children, and FormElementCollection.Add sets their
            // Parent to this part. Contains compares names, so a control whose name matches an
            // existing child's name is not added. Plain WinForms controls are not tracked.
            base.OnControlAdded(e);
            //This code handles the scenario when regular .NET controls gets 
            //Added to this user control. This code handles these situations.
            IFormElement formElement = e.Control as IFormElement;
            if ( formElement != null )
            {
                if ( !_SharedProps.Children.Contains(formElement) )
                    _SharedProps.Children.Add(formElement);
            }
        }

        protected sealed override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            //This code handles the scenario when regular .NET controls gets 
            //Removed from this user control. This code handles these situations.
            IFormElement formElement = e.Control as IFormElement;
            if ( formElement != null )
            {
                // Contains matches by name, while Remove clears the element's Parent and removes
                // it by list equality.
                if ( _SharedProps.Children.Contains(formElement) )
                    _SharedProps.Children.Remove(formElement);
            }
        }

        #endregion

        #region property serialization

        // Needed by the serializer.
        private Boolean ShouldSerializeBackColor() { return true; }
        /// <summary>
        /// Print size and print location follow the customized-printing check rather than checks of
        /// their own.
        /// </summary>
        private bool ShouldSerializePrintSize() { return _SharedProps.ShouldSerializeCustomizedPrinting(); }
        private bool ShouldSerializePrintLocation() { return _SharedProps.ShouldSerializeCustomizedPrinting(); }
        private bool ShouldSerializeCustomizedPrinting() { return _SharedProps.ShouldSerializeCustomizedPrinting(); }
        private bool ShouldSerializeFont() { return _SharedProps.ShouldSerializeFont(); }
        /// <summary>
        /// Children is marked for content serialization; whether the child list is written is
        /// decided by the shared helper.
        /// </summary>
        private bool ShouldSerializeChildren() { return _SharedProps.ShouldSerializeChildren(); }
        /// <summary>
        /// The deprecated strings are written only when they are non-empty.
        /// </summary>
        private Boolean ShouldSerializeDisplayName() { return !String.IsNullOrEmpty(_DisplayName); }
        private Boolean ShouldSerializeDescription() { return !String.IsNullOrEmpty(_Description); }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WinFormsPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximumSize = new System.Drawing.Size( 2000,   2000);
            this.MinimumSize = new System.Drawing.Size(100,    100);
            this.Name = "WinFormsPart";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
