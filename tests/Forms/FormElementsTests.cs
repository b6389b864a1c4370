using System.Linq;
using Dorrezo.FormDesigner.FormElements;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Forms
{
    public class FormElementsTests
    {
        [Fact]
        public void UncheckingRadioButtonsOfAGroupLeavesTheCheckedOneAlone()
        {
            WinFormsRadiobutton[] group = Enumerable.Range(0, 3).Select(i => new WinFormsRadiobutton { Group = "Raucher" }).ToArray();
            try
            {
                // The order a loaded form sets them in.
                group[0].Checked = true;
                group[1].Checked = false;
                group[2].Checked = false;

                Assert.Equal(new[] { true, false, false }, group.Select(b => b.Checked));
            }
            finally
            {
                foreach (WinFormsRadiobutton button in group)
                    button.Dispose();
            }
        }
    }
}
