/*
 * Checks that the command-availability gate reports commands as unavailable for a null application
 * or one with no active document, and available once a document is active.
 */
using alleBex.CsvDataExchange.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class CommandAvailabilityTests
    {
        [Fact]
        public void CommandsAreAvailableOnlyWithAnActiveDocument()
        {
            var availability = new CommandAvailability();
            var application = new UIApplication();

            Assert.False(availability.IsCommandAvailable(null, new CategorySet()));
            Assert.False(availability.IsCommandAvailable(application, new CategorySet()));

            // Any UIDocument counts here; a new, empty document is enough.
            application.ActiveUIDocument = new UIDocument();
            Assert.True(availability.IsCommandAvailable(application, new CategorySet()));
        }
    }
}
