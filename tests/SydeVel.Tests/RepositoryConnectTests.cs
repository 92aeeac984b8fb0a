using SydeVel.ApplicationFramework;
using Xunit;

namespace SydeVel.Tests
{
    public class RepositoryConnectTests
    {
        [Fact]
        public void ConfiguredRepositoryOpensAndAMissingOneDoesNot()
        {
            string connect = TestRepository.Create();

            Assert.True(Configuration.TestConnectionString(connect));
            Assert.True(ConfigurationRunningValues.CurrentConnectionOk);
            Assert.False(Configuration.TestConnectionString(connect.Replace("Initial Catalog=Repository", "Initial Catalog=Missing")));
        }
    }
}
