/*
 * User control whose group box holding two text boxes and two labels is built only by designer
 * code.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SignaturUC : UserControl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SignaturUC()
        {
            InitializeComponent();
        }
    }
}
