using BugTacker.Common;
using Xunit;

namespace BugTracker.Tests
{
    public class CommonRoutinesTests
    {
        [Fact]
        public void EnsureNotNull_GivesEmptyForNull()
        {
            Assert.Equal(string.Empty, CommonRoutines.EnsureNotNull(null));
        }
    }
}
