using Xunit;

namespace FenneLia.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ProgramAssemblyLoads()
        {
            Assert.Equal("FenneLia", typeof(FenneLia.Model.Usr).Assembly.GetName().Name);
        }
    }
}
