using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Module.General.KVConnect;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// The mailbox from the client's window, behind the login and the licence check: the
    /// practice's KIM mails stored at the host are listed in the account's folders of 099's
    /// KIM/KV-Connect mailbox, opened by its ribbon tool.
    /// </summary>
    public class KVConnectMailboxTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public KVConnectMailboxTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        [Fact]
        public void ThePracticesKimMailsAreListedInTheirAccountsFolders()
        {
            string account = "KIM Praxis " + Guid.NewGuid().ToString("N").Substring(0, 8);
            long costCenter = 0;
            // The start's and the command's error dialogs are closed and kept (a module whose ribbon group this licence lacks reports it).
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
            Timer closer = null;
            try
            {
                // The mailbox's ribbon tool is enabled for this client type only (099's ModuleInitialization).
                closer = Dorrezo.Evlerio.Tests.Modules.ScheinEntryTests.Start(errors, AppClientType.SOLVOROOne);
                AppRuntime.MainWindow.Show();
                Application.DoEvents();
                // The host gives the test user no cost center: the practice is one of the test's
                // own, made as the World makes a loaded one.
                costCenter = -(600000000 + new Random().Next(1, 99999999));
                CostCenterBase selected = (CostCenterBase) Activator.CreateInstance(typeof(CostCenter), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { costCenter, World.Instance.CurrentUser.Organisation, new CostCenterData { Name = "Testpraxis KIM" } }, null);
                Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>().SetCostCenterSelection(selected);

                // The practice's KIM account, an unread doctor's letter and a read message.
                RoundRobinServiceTests.Run("INSERT INTO KIMPraxisAccount (CostCenterId, AccountFriendlyName) VALUES (" + costCenter + ", '" + account + "')");
                RoundRobinServiceTests.Run("INSERT INTO KIMMail (CareProviderID, CostCenterId, MailTimeStamp, MailDirection, MailIsRead, MailType, MIMEMsgID) VALUES " +
                    "(-1, " + costCenter + ", NOW(), 1, FALSE, 1, '<brief@kim.test>'), (-1, " + costCenter + ", NOW(), 1, TRUE, 2, '<nachricht@kim.test>')");

                errors.Clear();
                ExecutedState state = Dorrezo.Common.Services.ServiceManager.GetService<IUIService>().GetButton("ribbon.button.kvconnect_mailbox", "ribbon.patientlists").LinkedCommand.Execute(null);
                Assert.True(state == ExecutedState.Success, state + string.Join("\n", errors));
                Application.DoEvents();
                KVConnectDocument document = (KVConnectDocument) AppRuntime.LayoutManager.FindDocument(typeof(KVConnectDocument).FullName);
                TreeView accounts = (TreeView) ((Control) document.ChildWindow.ActiveSubView).Controls.Find("tvMailbox", true).Single();
                TreeNode practice = accounts.Nodes.Cast<TreeNode>().Single(n => n.Text == account);
                Assert.Equal(new[] { "eArztbrief (1/1)", "Sonstiges/Unkategorisiert (1)" }, practice.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM KIMMail WHERE CostCenterId = " + costCenter + " AND MIMEMsgID IN ('<brief@kim.test>', '<nachricht@kim.test>')");
                RoundRobinServiceTests.Run("DELETE FROM KIMPraxisAccount WHERE AccountFriendlyName = '" + account + "'");
                closer?.Dispose();
                AppRuntime.Shutdown();
            }
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
