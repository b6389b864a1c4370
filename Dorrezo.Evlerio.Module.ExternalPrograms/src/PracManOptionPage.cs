using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    /// <summary>
    /// Option page of the PracMan link: the address PracMan is opened with. The presenter reads it
    /// from and saves it to the workstation's properties.
    /// </summary>
    [ToolboxItem(false)]
    public class PracManOptionPage : OptionPage
    {
        private readonly PracManOptionPresenter _Presenter;
        private readonly Label labelURL;
        private readonly TextBox textBoxURL;

        public PracManOptionPage()
            : base()
        {
            this.labelURL = new Label();
            this.textBoxURL = new TextBox();
            this.SuspendLayout();
            this.labelURL.AutoSize = true;
            this.labelURL.Location = new System.Drawing.Point(12, 15);
            this.labelURL.Text = "URL:";
            this.textBoxURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxURL.Location = new System.Drawing.Point(60, 12);
            this.textBoxURL.Width = 380;
            this.Controls.Add(this.labelURL);
            this.Controls.Add(this.textBoxURL);
            this.ResumeLayout(false);
            this.PerformLayout();

            this._Presenter = new PracManOptionPresenter(this);
        }

        protected override void InitializePage()
        {
            base.InitializePage();
            _Presenter.Initialize();
        }

        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            _Presenter.ApplyChanges();
        }

        public string URL
        {
            get { return this.textBoxURL.Text; }
            set { this.textBoxURL.Text = value; }
        }
    }
}
