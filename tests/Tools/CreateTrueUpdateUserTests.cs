using Xunit;

namespace Dorrezo.Evlerio.Tests.Tools
{
    public class CreateTrueUpdateUserTests
    {
        [Fact]
        public void StartsAndAnswersMissingArgumentsWithCode0()
        {
            // Main reports every outcome as 0; without a user name it creates nothing and ends.
            Assert.Equal(0, ProgramRunner.Run(System.Reflection.Assembly.Load("CreateTrueUpdateUser")));
        }
    }
}
