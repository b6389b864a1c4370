#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
    /// <summary>
    /// Lists printer profiles so they can be marked for deletion.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PrinterProfileDeleteControl : UserControl, IPrinterProfileAssistantControl 
    {
        /// <summary>
        /// Explicit interface members that forward to the control's own Visible and Enabled.
        /// </summary>
        bool IPrinterProfileAssistantControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
        bool IPrinterProfileAssistantControl.Enabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        private string _ClientName = null;

        #region ContructorControl
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterProfileDeleteControl"/> class.
        /// </summary>
        /// <param name="list"></param>
        public PrinterProfileDeleteControl(List<PrinterProfile> list)
        {
            InitializeComponent();
            Fill(list);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Sets the client name.
        /// </summary>
        /// <value>The client name.</value>
        public string ClientName
        {
            set { _ClientName = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has valid data.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has valid data; otherwise, <c>false</c>.
        /// </value>
        public bool HasValidData
        {
            get
            {
                // True only when at least one row is marked for deletion.
                return ControlInformation != null && ControlInformation.Count>0;
            }
        }

        /// <summary>
        /// Gets the list of profiles marked for deletion.
        /// </summary>
        /// <value>The list of profiles.</value>
        public List<PrinterProfile> ControlInformation
        {
            get
            {
                List<PrinterProfile> list = new List<PrinterProfile>();
                // Every child of the panel is taken to be a DefineProfilePrinterControl, as Fill
                // adds nothing else; reading Profile also writes each row's fields back into its
                // profile.
                foreach (DefineProfilePrinterControl c in _tblLayoutPanel.Controls)
                {
                    if (c.MarkForDeletion)
                        list.Add(c.Profile);
                }
                return list;
            }
        }

        public int ControlCount { get; set; }
        #endregion


        /// <summary>
        /// Adds a row with a profile control for each profile in the list.
        /// </summary>
        /// <param name="list"></param>
        private void Fill(List<PrinterProfile> list)
        {
            // A Win32Exception while building rows is logged and ends filling; rows already added
            // remain.
            try
            {
                // One 120-pixel row per profile; existing row styles are cleared first so they do
                // not mix with these.
                _tblLayoutPanel.RowCount = list.Count;
                _tblLayoutPanel.RowStyles.Clear();
                list.ForEach(delegate(PrinterProfile profile)
                                         {
                                             _tblLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 120));
                                             _tblLayoutPanel.Controls.Add(InitProfileControl(profile));
                                         }
                    );
            }
            catch (Win32Exception ex)
            {
                Dorrezo.Common.Diagnostics.Log.Error(SR.LoadInstalledPrinterError,ex);
            }
        }

        private DefineProfilePrinterControl InitProfileControl(PrinterProfile profile)
        {
            // Rows are built in delete mode; Profile is set by the initializer after the
            // constructor, so its fields show read-only with the delete box.
            DefineProfilePrinterControl profileControl = new DefineProfilePrinterControl(true)
            {
                Profile = profile,
                Dock = DockStyle.Fill
            };
            profileControl.PrinterProfile_DataChanged += DefineProfilePrinterControl_DataChanged;
            return profileControl;
        }

        void DefineProfilePrinterControl_DataChanged(object sender, EventArgs e)
        {
            // Any change in a row, including ticking its delete box, is passed on as AllowForward
            // with this panel as sender, when a handler is attached.
            EventHandler handler = _AllowForward;
            if (handler != null)
                handler(this, e);
        }

        private event EventHandler _AllowForward;
        /// <summary>
        /// Occurs when [allow forward].
        /// </summary>
        public event EventHandler AllowForward
        {
            add { _AllowForward += value; }
            remove { _AllowForward -= value; }
        }
    }
}
