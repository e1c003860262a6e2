using System;
using Xunit;

namespace Tests
{
    public class RolloffTests
    {
        [Fact]
        public void DisposedRolloffReleasesItsGainTables()
        {
            var rolloff = new RolloffCPP.RolloffCPP(4);
            rolloff.Dispose();
            Assert.Throws<NullReferenceException>(() => rolloff.r_gainf[0] = 1f);
        }
    }
}
