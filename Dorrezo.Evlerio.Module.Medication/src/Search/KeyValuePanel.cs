using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// One line of the package details: the key (the control's Text, set from the resources) and
    /// its value beside it. SyncTabs gives the keys of several panels one width so their values
    /// start in one column.
    /// </summary>
    [ToolboxItem(false)]
    public class KeyValuePanel : UserControl
    {
        private readonly Label _KeyLabel;
        private readonly Label _ValueLabel;

        public KeyValuePanel()
        {
            _ValueLabel = new Label { AutoSize = true, Dock = DockStyle.Fill };
            _KeyLabel = new Label { AutoSize = true, Dock = DockStyle.Left };
            Controls.Add(_ValueLabel);
            Controls.Add(_KeyLabel);
        }

        /// <summary>
        /// The key shown before the value.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _KeyLabel.Text; }
            set { _KeyLabel.Text = value; }
        }

        public string Value
        {
            get { return _ValueLabel.Text; }
            set { _ValueLabel.Text = value; }
        }

        public Color KeyForeColor
        {
            get { return _KeyLabel.ForeColor; }
            set { _KeyLabel.ForeColor = value; }
        }

        /// <summary>
        /// Sets the key column of all given panels to the widest key among them.
        /// </summary>
        public static void SyncTabs(params KeyValuePanel[] panels)
        {
            if (panels == null)
                return;

            int width = 0;
            foreach (KeyValuePanel panel in panels)
            {
                if (panel != null)
                    width = Math.Max(width, panel._KeyLabel.PreferredWidth);
            }
            foreach (KeyValuePanel panel in panels)
            {
                if (panel == null)
                    continue;
                panel._KeyLabel.AutoSize = false;
                panel._KeyLabel.Width = width;
            }
        }
    }
}
