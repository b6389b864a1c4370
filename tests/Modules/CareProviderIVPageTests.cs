using System.Windows.Forms;
using Dorrezo.Evlerio.Module.UserManagement.View.Pages;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>069: the certificate tree of the care provider's IV page.</summary>
    public class CareProviderIVPageTests
    {
        [Fact]
        public void TheTwoRootsOfTheCertificateTreeSortOneWay()
        {
            var sorter = new CareProviderIVPage.NodeSorter();
            TreeNode valid = new TreeNode("Gültige Zertifikate");
            TreeNode expired = new TreeNode("nicht mehr gültige Zertifikate");

            Assert.NotEqual(0, sorter.Compare(valid, expired));
            Assert.Equal(-sorter.Compare(valid, expired), sorter.Compare(expired, valid));
        }
    }
}
