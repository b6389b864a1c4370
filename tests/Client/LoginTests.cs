using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext sends and posts through one static control,
        /// made on the first thread in the process that made a control; the program has one UI
        /// thread, the tests drive the client on theirs. The control is made again on the calling
        /// thread, which then drives the client (a Send to an earlier test's thread, which no
        /// longer runs a message loop, never returned: 069's warnings in the ribbon test).
        /// </summary>
        internal static void MarshalToThisThread()
        {
            FieldInfo marshaling = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (marshaling == null)
                return; // not Mono: a context per thread
            Control control = new Control();
            control.CreateControl();
            marshaling.SetValue(null, control);
        }

        [Fact]
        public void AWrongPasswordShowsTheRefusalTheRightOneLogsInAndTheStartEndsAtTheLicenceCheck()
        {
            // The program starts with no user logged in (other tests log in through TryLogin).
            AppRuntime._CurrentUserID = 0;
            // Windows of the tests before (e.g. General's command-line receiver) are not the start's.
            List<Form> before = OpenForms();
            List<Form> seen = new List<Form>(before);
            bool started = true;
            Thread main = new Thread(() => started = AppRuntime.Initialize());
            main.SetApartmentState(ApartmentState.STA);
            main.IsBackground = true;
            main.Start();
            try
            {
                LoginDialog login = (LoginDialog)WaitFor(seen, f => f is LoginDialog);
                Enter(login, SecurityServiceTests.Login, "falsch");
                Form refusal = WaitFor(seen, f => true);
                Assert.IsType<UnhandledExceptionDialog>(refusal);
                Assert.Equal(Dorrezo.Evlerio.Client.SR.UnhandledExceptionLannetorCaption, refusal.Text);
                CloseUntilGone(refusal);
                Enter(login, SecurityServiceTests.Login, "geheim");
                // After the login the start shows only the licence check's error (ExcClientTypeUndefiend;
                // Mono's message box draws its text, so its caption is what can be read).
                Form licence = WaitFor(seen, f => true);
                Assert.IsNotType<UnhandledExceptionDialog>(licence);
                Assert.Equal(Dorrezo.Evlerio.Client.SR.MessageDialogErrorCaption, licence.Text);
            }
            finally
            {
                // The start ends: each window is closed until Initialize returns (a close that
                // reaches a window before its loop runs is lost, so it is sent again).
                for (int i = 0; i < 300 && main.IsAlive; i++)
                {
                    foreach (Form open in OpenForms().Except(before))
                        Close(open);
                    main.Join(200);
                }
            }
            Assert.False(main.IsAlive);
            Assert.False(started);
            Assert.Equal(User.FindByLogin(SecurityServiceTests.Login).ID, AppRuntime._CurrentUserID);
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }

        /// <summary>The first open form that matches and was not seen before, waited for up to a minute.</summary>
        internal static Form WaitFor(List<Form> seen, Func<Form, bool> match)
        {
            for (int i = 0; i < 600; i++)
            {
                Form form = OpenForms().FirstOrDefault(f => !seen.Contains(f) && f.IsHandleCreated && f.Visible && match(f));
                if (form != null)
                {
                    seen.Add(form);
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No such window opened.");
        }

        /// <summary>The open windows of every thread (the list changes on their threads meanwhile).</summary>
        internal static List<Form> OpenForms()
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException) when (i < 10)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>Closes the window, again until it is gone (for up to ten seconds).</summary>
        private static void CloseUntilGone(Form form)
        {
            for (int i = 0; i < 50 && OpenForms().Contains(form); i++)
            {
                Close(form);
                Thread.Sleep(200);
            }
        }

        /// <summary>Asks the window's thread to close it, if it is still there.</summary>
        internal static void Close(Form form)
        {
            try
            {
                if (form.IsHandleCreated && !form.IsDisposed)
                    form.BeginInvoke((Action)form.Close);
            }
            catch (InvalidOperationException)
            {
                // Its handle went meanwhile: closed already.
            }
        }

        /// <summary>Types the user name and password into the login window and presses its OK button, as a user does.</summary>
        internal static void Enter(LoginDialog login, string userName, string password)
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
