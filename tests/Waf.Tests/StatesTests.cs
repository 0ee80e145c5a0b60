using SeldeVan.Waf.Common.States.ProductIdentificationStates;
using Xunit;

namespace Waf.Tests
{
    public class StatesTests
    {
        [Fact]
        public void AReadingReportedCompletedIsSeenAsFinishedByEveryReader()
        {
            // The logged product data reports Completed; the orchestrator waits for Finished and the software
            // administration for Complete.
            var state = new ParametersReadingState(ReadingStatus.Completed);

            Assert.Equal(ReadingStatus.Finished, state.Status);
            Assert.Equal(ReadingStatus.Complete, state.Status);
        }
    }
}
