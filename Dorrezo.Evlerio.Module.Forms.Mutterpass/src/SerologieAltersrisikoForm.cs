using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Help window of the first-trimester screening: the chart of the age-related risk, opened next
    /// to the pass (not modal). The chart image is not shipped, so a blank placeholder stands in.
    /// </summary>
    public class SerologieAltersrisikoForm : Form
    {
        public SerologieAltersrisikoForm()
        {
            Text = "Altersrisiko";
            ClientSize = new Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            PictureBox chart = new PictureBox();
            chart.Dock = DockStyle.Fill;
            chart.SizeMode = PictureBoxSizeMode.Zoom;
            chart.Image = new Bitmap(600, 420);
            Controls.Add(chart);
        }
    }
}
