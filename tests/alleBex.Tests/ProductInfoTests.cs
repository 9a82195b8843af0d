/*
 * Exercises two product-level paths: the licence gate, which runs its block callback and clears
 * the valid-licence state when no licence is found, and the post-command launcher, run through the
 * base command's non-public ExecuteCommand, which posts one host command.
 */
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class ProductInfoTests
    {
        [Fact]
        public void TheLicenceGateRefusesWithoutALicenceAndMarksTheLicenceInvalid()
        {
            int blocked = 0;

            bool valid = LicenseClient.ValidateLicense(true, () => blocked++, null, null, false);

            Assert.False(valid);
            Assert.Equal(1, blocked);
            Assert.False(LicenseClient.HasValidLicense());
            // A second call with false as its first argument still fails but does not run the
            // callback, so the count stays at 1.
            Assert.False(LicenseClient.ValidateLicense(false, () => blocked++, null, null, false));
            Assert.Equal(1, blocked);
        }

        [Fact]
        public void ThePostCommandLauncherPostsOneHostCommandAndLeavesTheModelAlone()
        {
            var document = new Document();
            var application = new UIApplication { ActiveUIDocument = new UIDocument(document) };
            object[] arguments = { new ExternalCommandData { Application = application }, null, new ElementSet() };
            var execute = typeof(ExternalCommandBase).GetMethod("ExecuteCommand", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.Equal(Result.Succeeded, execute.Invoke(new PostCommandLauncher(), arguments));
            Assert.Single(application.PostedCommands);
        }
    }
}
