using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    /// <summary>
    /// Borderless pop-up listing four colors. A mouse pick closes it, while navigation keys move
    /// the selection without closing. Losing focus also closes it.
    /// </summary>
    public class LannetorColorChooser : System.Windows.Forms.Form
    {
        private Color _SelectedColor;
        private ColorPicker _Picker;
        /// <summary>
        /// True while SelectedColor changes the selection itself, so the resulting change event
        /// does not close the pop-up.
        /// </summary>
        private bool _IsInit;
        /// <summary>
        /// Set by navigation keys and after every selection change, and cleared by a mouse press. A
        /// change closes the pop-up only while this is false.
        /// </summary>
        private bool _IsCursorKey = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LannetorColorChooser()
        {
            InitializeComponent();
            _Picker = new ColorPicker ();
            _Picker.Dock = DockStyle.Fill;
            CustomColorCollection colors = new CustomColorCollection ();
            colors.Add (Color.White);
            colors.Add (Color.Red);
            colors.Add (Color.Yellow);
            colors.Add (Color.Green);
            _Picker.Items = colors;
            // Done before the handlers are attached, so the initial selection cannot close the
            // pop-up.
            _Picker.SelectedText = "White";
            _Picker.SelectedValueChanged += new System.EventHandler(this.Picker_SelectedValueChanged);
            _Picker.KeyDown += new System.Windows.Forms.KeyEventHandler(this._Picker_KeyDown);
            _Picker.MouseDown += new System.Windows.Forms.MouseEventHandler(this._Picker_MouseDown);
            this.Controls.Add(_Picker);
        }

        private void _Picker_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clearing here means the selection change caused by this click closes the pop-up.
            this._IsCursorKey = false;
        }
        
        private void _Picker_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                // Hide instead of Close leaves the form undisposed, so the caller can still read
                // SelectedColor and DialogResult.
                HidePopup();
            }

            // Next and Prior are Page Down and Page Up.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior ||
                e.KeyCode == Keys.End || e.KeyCode == Keys.Home)
            {
                this._IsCursorKey = true;
            }

            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                HidePopup();
            }
        }
        /// <summary>
        /// Hiding the active pop-up deactivates it, and its Deactivate handlers (closing it, taking
        /// the choice) run. A pop-up that is not the active form gets no Deactivate from hiding:
        /// Mono's forms are activated only by a window manager, and without one the pop-up never
        /// becomes active, so it is deactivated here once instead.
        /// </summary>
        private void HidePopup()
        {
            bool active = ActiveForm == this;
            Hide();
            if (!active)
                OnDeactivate(EventArgs.Empty);
        }
        private void LannetorColorChooser_Deactivate(object sender, System.EventArgs e)
        {
            // Clicking outside the pop-up dismisses it.
            Close();
        }
        private void Picker_SelectedValueChanged(object sender, System.EventArgs e)
        {
            SelectedColor = Color.FromName (_Picker.SelectedText);
            //wenn via Maus geklickt wurde, dann soll der LannetorColorChooser geschlossen werden,
            // wenn PfeilTaste gedrückt wurde, dann soll LannetorColorChooser nicht geschlossen werden
            // wenn SelectedValueChanged initialisiert wird, dann soll LannetorColorChooser nicht geschlossen werden
            if (this._IsInit == false && this._IsCursorKey == false)
            {
                DialogResult = DialogResult.OK;
                HidePopup();
            }
            // Set after every change, so each later change needs a fresh mouse press to close the
            // pop-up.
            this._IsCursorKey = true;
        }
        public Color SelectedColor
        {
            get
            {
                return _SelectedColor;
            }
            set
            {
                // Wraps the programmatic selection so that Picker_SelectedValueChanged sees
                // _IsInit and does not hide the form.
                this._IsInit = true;
                _SelectedColor = value;
                _Picker.SelectedText = _SelectedColor.Name;
                this._IsInit = false;
            }
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Reapplied after showing, because the size from the resources differs from the
            // 52-pixel picker width.
            Width = 52;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorColorChooser));
            this.SuspendLayout();
            // 
            // LannetorColorChooser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "LannetorColorChooser";
            this.Deactivate += new System.EventHandler(this.LannetorColorChooser_Deactivate);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
