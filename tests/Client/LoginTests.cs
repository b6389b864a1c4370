using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// The client's login as the program starts it (AppRuntime.Initialize, then the login of the
    /// app setting LoginInitializationType, 099's LoginDialog on its own thread) against the host.
    /// </summary>
    public class LoginTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public LoginTests(HostFixture host)
        {
            ConnectClientToHost(host);
        }

        /// <summary>
        /// The test user, the host's port in the client's property store (whose file the test
        /// classes put back afterwards), the Security proxy registered.
        /// </summary>
        internal static void ConnectClientToHost(HostFixture host)
        {
            SecurityServiceTests.AddTestUser();
            IPropertyContainer server = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildFisUncPath("System/Server"), false);
            server.SetProperty("PortNo", host.Port.ToString());
            AppRuntime.PropertyService.SaveProperties(server);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IAccessControlStorage), new Dorrezo.Evlerio.Security.Security()));
        }

        [Fact(Skip = "The licence message box the start ends with is left open at times (a race with its closing thread), which hangs the run; see the closing note.")]
        public void AWrongPasswordShowsTheRefusalTheRightOneLogsInAndTheStartEndsAtTheLicenceCheck()
        {
            // The program starts with no user logged in (other tests log in through TryLogin).
            AppRuntime._CurrentUserID = 0;
            List<Form> shown = new List<Form>();
            List<string> texts = new List<string>();
            Exception failure = null;
            Thread user = new Thread(() =>
            {
                try
                {
                    LoginDialog login = (LoginDialog)WaitFor(shown, f => f is LoginDialog);
                    Enter(login, SecurityServiceTests.Login, "falsch");
                    Form refusal = WaitFor(shown, f => f is UnhandledExceptionDialog);
                    refusal.Invoke((Action)(() => texts.Add(((UnhandledExceptionDialog)refusal).Text)));
                    refusal.BeginInvoke((Action)refusal.Close);
                    Enter(login, SecurityServiceTests.Login, "geheim");
                    Form licence = WaitFor(shown, f => !(f is LoginDialog) && !(f is UnhandledExceptionDialog));
                    licence.Invoke((Action)(() => texts.Add(licence.Text)));
                    licence.BeginInvoke((Action)licence.Close);
                }
                catch (Exception e)
                {
                    // The start ends: every window closed, the login cancelled.
                    failure = e;
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        open.BeginInvoke((Action)open.Close);
                }
            });
            user.IsBackground = true;
            user.Start();

            Assert.False(AppRuntime.Initialize());
            Assert.True(user.Join(10000));
            Assert.Null(failure);
            Assert.Equal(Dorrezo.Evlerio.Client.SR.UnhandledExceptionLannetorCaption, texts[0]);
            // After the login the start shows only the licence check's error (ExcClientTypeUndefiend;
            // Mono's message box draws its text, so its caption is what can be read).
            Assert.Equal(Dorrezo.Evlerio.Client.SR.MessageDialogErrorCaption, texts[1]);
            Assert.Equal(User.FindByLogin(SecurityServiceTests.Login).ID, AppRuntime._CurrentUserID);
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }

        /// <summary>The first open form that matches and was not seen before, waited for up to a minute.</summary>
        private static Form WaitFor(List<Form> seen, Func<Form, bool> match)
        {
            for (int i = 0; i < 600; i++)
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => !seen.Contains(f) && f.IsHandleCreated && f.Visible && match(f));
                if (form != null)
                {
                    seen.Add(form);
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No such window opened.");
        }

        /// <summary>Types the user name and password into the login window and presses its OK button, as a user does.</summary>
        private static void Enter(LoginDialog login, string userName, string password)
        {
            login.BeginInvoke((Action)(() =>
            {
                login.Controls.Find("_UserNameText", true)[0].Text = userName;
                login.Controls.Find("_PasswordText", true)[0].Text = password;
                ((Button)login.Controls.Find("_OkButton", true)[0]).PerformClick();
            }));
        }
    }

    /// <summary>The machine's client property store (the file AppProperties.xml), put back as it was when disposed.</summary>
    internal sealed class PropertyFileSnapshot : IDisposable
    {
        private readonly string _Path = PropertyServiceProvider.GetAppPropertyFullPath();
        private readonly byte[] _Content;

        public PropertyFileSnapshot()
        {
            _Content = File.Exists(_Path) ? File.ReadAllBytes(_Path) : null;
        }

        public void Dispose()
        {
            if (_Content != null)
                File.WriteAllBytes(_Path, _Content);
            else if (File.Exists(_Path))
                File.Delete(_Path);
        }
    }
}
