using System.IO;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Tools
{
    public class MMIv7DbCheckTests
    {
        private static readonly System.Reflection.Assembly Program = System.Reflection.Assembly.Load("MMIv7DbCheck");

        [Fact]
        public void MissingArgumentsGiveCode1()
        {
            Assert.Equal(1, ProgramRunner.Run(Program, "-installpath:/tmp"));
        }

        [Fact]
        public void MissingDatabaseAndZipGiveCode2()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Assert.Equal(2, ProgramRunner.Run(Program, "-setupfilespath:" + dir, "-installpath:" + dir));
        }
    }
}
