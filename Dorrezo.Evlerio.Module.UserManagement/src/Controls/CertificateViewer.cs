using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// Shows the details of a certificate: either an X.509 certificate (Certificate) or an HzV
    /// certificate with its info (HACertificate). Setting either to null clears the view.
    /// ShowCSRStatus adds the state of the certificate request.
    /// </summary>
    [ToolboxItem(false)]
    public class CertificateViewer : UserControl
    {
        private readonly ListView _Details;
        private X509Certificate2 _Certificate;
        private OBVINORCertificate _HACertificate;
        private bool _ShowCSRStatus;

        public CertificateViewer()
        {
            _Details = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            _Details.Columns.Add(string.Empty, 140);
            _Details.Columns.Add(string.Empty, 300);
            Controls.Add(_Details);
        }

        public X509Certificate2 Certificate
        {
            get { return _Certificate; }
            set { _Certificate = value; ShowDetails(); }
        }

        public OBVINORCertificate HACertificate
        {
            get { return _HACertificate; }
            set { _HACertificate = value; ShowDetails(); }
        }

        public bool ShowCSRStatus
        {
            get { return _ShowCSRStatus; }
            set { _ShowCSRStatus = value; ShowDetails(); }
        }

        private void ShowDetails()
        {
            _Details.Items.Clear();
            if (_Certificate != null)
            {
                Add("Inhaber", _Certificate.Subject);
                Add("Aussteller", _Certificate.Issuer);
                Add("Seriennummer", _Certificate.SerialNumber);
                Add("Gültig ab", _Certificate.NotBefore.ToString("d"));
                Add("Gültig bis", _Certificate.NotAfter.ToString("d"));
                Add("Fingerabdruck", _Certificate.Thumbprint);
            }
            if (_HACertificate != null && _HACertificate.Info != null)
            {
                OBVINORCertificateInfo info = _HACertificate.Info;
                Add("Inhaber", info.Owner);
                Add("Aussteller", info.Creator);
                Add("Seriennummer", info.SerialNo);
                Add("BSNR", info.BSNR);
                Add("LANR", info.LANR);
                Add("Gültig ab", info.From?.ToString("d"));
                Add("Erstellt", _HACertificate.Created.ToString("d"));
                if (_ShowCSRStatus)
                    Add("Status", info.State.ToString());
            }
        }

        private void Add(string name, string value)
        {
            _Details.Items.Add(new ListViewItem(new string[] { name, value ?? string.Empty }));
        }
    }
}
