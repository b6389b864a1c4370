using System;
using System.IO;
using Dorrezo.Evlerio.CmdLTran.Message;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Tools
{
    public class CmdLTranTests
    {
        static CmdLTranTests()
        {
            // A terminal session keeps CmdLTran's folders under the user's LocalApplicationData,
            // which Mono takes from XDG_DATA_HOME: here a fresh temporary folder. UserDirectoryInfo
            // reads the folder once, on first use; the session name is set only while the test
            // that writes there runs (left set, it made the client's later starts in this process
            // a terminal session with no chat user).
            string saved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            UserDirectoryInfo.GetConfigFileFullName();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", saved);
        }

        [Fact]
        public void ReadsSwitchesWhateverTheirCase()
        {
            CmdLineParameter p = CmdLineReader.GetCmdLineParameter(new[] { "/ACTION:ALLG00", "/inputfile:C:\\VFA\\in.gdt", "/OutputFile:C:\\VFA\\out.gdt", "/Start:C:\\VFA\\Client.exe", "/Setup" });

            Assert.Equal("ALLG00", p.Action);
            Assert.Equal("C:\\VFA\\in.gdt", p.InputFile);
            Assert.Equal("C:\\VFA\\out.gdt", p.OutputFile);
            Assert.Equal("C:\\VFA\\Client.exe", p.Start);
            Assert.True(p.Setup);
            Assert.False(p.PdfTransfer);
            Assert.Equal("/Action:\"ALLG00\" /InputFile:\"C:\\VFA\\in.gdt\" /OutputFile:\"C:\\VFA\\out.gdt\" /Start:\"C:\\VFA\\Client.exe\"", p.CmdLine);
        }

        [Fact]
        public void DocumentAloneIsAPdfTransferAndMixedIsRefused()
        {
            CmdLineParameter pdf = CmdLineReader.GetCmdLineParameter(new[] { "/Document:C:\\Befund.pdf" });
            Assert.True(pdf.PdfTransfer);
            Assert.Equal("/Document:\"C:\\Befund.pdf\"", pdf.CmdLine);

            Assert.Throws<ApplicationException>(() => CmdLineReader.GetCmdLineParameter(new[] { "/Document:C:\\Befund.pdf", "/Action:ALLG00" }));
            Assert.Throws<ArgumentException>(() => CmdLineReader.GetCmdLineParameter(new[] { "/Action:ALLG00", "/Patient:4711" }));
        }

        [Fact]
        public void SettingsSavedAreReadBackAndFillWhatTheCommandLineLeavesOut()
        {
            string savedSession = Environment.GetEnvironmentVariable("SESSIONNAME");
            Environment.SetEnvironmentVariable("SESSIONNAME", "nc-vspace#1");
            try
            {
                SaveReadAndMerge();
            }
            finally
            {
                Environment.SetEnvironmentVariable("SESSIONNAME", savedSession);
            }
        }

        private static void SaveReadAndMerge()
        {
            ConfigWriter writer = new ConfigWriter();
            writer.SetCmdLineParameter("ALLG00", "C:\\GDT\\in.gdt", "C:\\GDT\\out.gdt", "C:\\Client\\Client.exe");
            writer.SetApplicationOptions(50, 10, 250);
            writer.Save();

            ConfigReader reader = new ConfigReader();
            Assert.Equal("C:\\GDT\\in.gdt", reader.GetCmdLineParameter().InputFile);
            Assert.Equal("C:\\Client\\Client.exe", reader.GetCmdLineParameter().Start);
            Assert.Equal(50, reader.GetApplicationOptions().ProtocolStackSize);
            Assert.Equal(250, reader.GetApplicationOptions().FindWndRetryWaitTime);

            // A second save updates the existing file.
            writer.SetCmdLineParameter("ALLG00", "D:\\GDT\\in.gdt", "D:\\GDT\\out.gdt", "D:\\Client\\Client.exe");
            writer.SetApplicationOptions(20, 30, 40);
            writer.Save();

            ParameterManager manager = new ParameterManager();
            CmdLineParameter merged = manager.GetCmdLineParameter(new[] { "/InputFile:E:\\neu.gdt" });
            Assert.Equal("E:\\neu.gdt", merged.InputFile);
            Assert.Equal("D:\\GDT\\out.gdt", merged.OutputFile);
            Assert.Equal("ALLG00", merged.Action);
            Assert.Equal("D:\\Client\\Client.exe", manager.GetApplicationStartPath());
            Assert.Equal(30, manager.GetAppConfigOptions().FindWndRetryCount);
        }
    }
}
