/*
 * Picture box that shows a patient's stored photo, or a gender-based placeholder when the patient
 * has none, and can enlarge itself while the mouse hovers over it. Assigning SelectedPatient
 * drives everything: photo bytes are decoded into a bitmap this control owns, while placeholders
 * come from AppRuntime.ContentManager and are set as both Image and InitialImage. The hover
 * handler relies on that Image/InitialImage equality so that it zooms only real photos. It also
 * saves the size so the leave handler can restore it. The owned bitmap is released whenever a
 * placeholder replaces it and when the control is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Hidden from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PatientPictureBox : PictureBox
    {
        #region Private Members
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _SelectedPatient;
        private bool _AllowExtend;
        /// <summary>
        /// Multiplier for width and height on hover; it is 0 until assigned, and a hover with 0
        /// would shrink the control to zero size.
        /// </summary>
        private float _ZoomFactor;
        /// <summary>
        /// True from an enlarging hover until the next mouse leave; it stops repeated hover events
        /// from compounding the growth and tells the leave handler there is a size to restore.
        /// </summary>
        private bool _IsZoomed;
        /// <summary>
        /// Photo decoded for the current patient; placeholders are shared and never stored here.
        /// </summary>
        private Image _PhotoImage;
        /// <summary>
        /// Size before the zoom, put back on mouse leave.
        /// </summary>
        private Size _OriginalSize;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor and Destructor
        public PatientPictureBox()
            : base()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                // The hover and leave handlers implement the temporary enlargement.
                this.MouseHover += new EventHandler(PatientPictureBox_MouseHover);
                this.MouseLeave += new EventHandler(PatientPictureBox_MouseLeave);
            }								
        }
        #endregion

        #region Public Properties
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient SelectedPatient
        {
            get { return _SelectedPatient; }
            set
            {
                //Bei der Filmdesigner Initialisierung nie den Inhalt setzen.
                if (!this.DesignMode)
                {
                    // The unknown placeholder is set here only when no patient was set before and
                    // none is set now; a null replacing an existing patient leaves the current
                    // picture as it is.
                    if (_SelectedPatient == null && value == null)
                    {
                        this.InitialImage = AppRuntime.ContentManager.ImageUnknown;
                        this.Image = this.InitialImage;
                        ReleasePhoto();
                    }
                    _SelectedPatient = value;
                    // With no patient, there is nothing more to display.
                    if (_SelectedPatient == null)
                    {
                        return;
                    }
                    //Foto
                    if (_SelectedPatient.Photo != null)
                    {
                        // The old bitmap is kept aside and disposed only after the control points
                        // at the new one, so the control never paints a disposed image.
                        Image previous = _PhotoImage;
                        // Image.FromStream needs its stream for the image's lifetime, so the
                        // pixels are copied into a new Bitmap and both the stream and the decoded
                        // image can be disposed at once. If the bytes are not a valid image,
                        // FromStream throws, the earlier photo stays shown, and _SelectedPatient
                        // already refers to the new patient.
                        using (MemoryStream ms = new MemoryStream(_SelectedPatient.Photo, false))
                        {
                            using (Image decoded = Image.FromStream(ms))
                            {
                                _PhotoImage = new Bitmap(decoded);
                            }
                        }
                        this.Image = _PhotoImage;
                        if (previous != null)
                        {
                            previous.Dispose();
                        }
                    }
                    else
                    {
                        //Keines vorhanden -> nach Geschlecht einen anderen Standard verwenden.
                        switch (_SelectedPatient.Gender)
                        {
                            case GenderDef.Male:
                                this.InitialImage = AppRuntime.ContentManager.ImageMale;
                                break;
                            case GenderDef.Female:
                                this.InitialImage = AppRuntime.ContentManager.ImageFemale;
                                break;
                            case GenderDef.Neutral:
                                this.InitialImage = AppRuntime.ContentManager.ImageDivers;
                                break;
                            default:
                                this.InitialImage = AppRuntime.ContentManager.ImageUnknown;
                                break;
                        }
                        // The placeholder becomes both Image and InitialImage, which the hover
                        // handler reads as "no photo", so it never zooms it.
                        this.Image = this.InitialImage;
                        // Released after the control has switched to the placeholder, so no
                        // disposed bitmap stays on screen.
                        ReleasePhoto();
                    }
                }
            }
        }

        public bool AllowExtend
        {
            get { return _AllowExtend; }
            set { _AllowExtend = value; }
        }

        public float ZoomFactor
        {
            get { return _ZoomFactor; }
            set { _ZoomFactor = value; }
        }
        #endregion
        #region Event Handling

        /// <summary>
        /// Disposes and forgets the owned photo bitmap; repeated calls do nothing since it checks
        /// for null.
        /// </summary>
        private void ReleasePhoto()
        {
            if (_PhotoImage != null)
            {
                _PhotoImage.Dispose();
                _PhotoImage = null;
            }
        }

        void PatientPictureBox_MouseHover(object sender, System.EventArgs e)
        {
            // Image equal to InitialImage means a placeholder is shown, so only real photos are
            // enlarged.
            if (_AllowExtend && (_IsZoomed == false) &&
                (this.Image != this.InitialImage))
            {
                // Example: 80x100 with ZoomFactor 1.5 becomes 120x150, and the cast drops any
                // fraction; the saved 80x100 is restored on leave.
                _OriginalSize = new Size(this.Width, this.Height);

                this.Width = (int)(this.Width * _ZoomFactor);
                this.Height = (int)(this.Height * _ZoomFactor);

                // Lifts the enlarged box above sibling controls so it can overlap them.
                this.BringToFront();

                _IsZoomed = true;
            }
        }
        void PatientPictureBox_MouseLeave(object sender, System.EventArgs e)
        {
            if (_IsZoomed)
            {
                this.Height = _OriginalSize.Height;
                this.Width = _OriginalSize.Width;
                // Places the box behind all of its siblings rather than restoring its former
                // stacking position.
                this.SendToBack();
                _IsZoomed = false;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Frees the owned photo bitmap, while the shared placeholders are left alone.
                ReleasePhoto();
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
