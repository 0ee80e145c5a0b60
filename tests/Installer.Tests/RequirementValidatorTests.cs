using log4net;
using SeldeVan.Installer.Bootstrapper.Manager;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.RequirementValidator;
using Xunit;

namespace Installer.Tests
{
    /// <summary>
    /// 036: the requirement validation with the requirements the bootstrapper ships.
    /// </summary>
    public class RequirementValidatorTests
    {
        internal static TTPreReq ShippedRequirements()
        {
            var stream = typeof(ManagerFactory).Assembly.GetManifestResourceStream(Constants.TTPreReqResource);
            return XmlManager<TTPreReq>.FromStream(stream);
        }

        [Fact]
        public void ShippedRequirementsAreReadWithTheirLimits()
        {
            TTPreReq preReq = ShippedRequirements();

            Assert.Equal(2, preReq.OS.Length);
            Assert.Equal(4, preReq.OS[1].Bit64.RamRequierd.GB);
            Assert.Equal(TTPreReqGraphicsColorMode.Item24Bit, preReq.Graphics.ColorMode);
            Assert.True(preReq.USBSupport.Available.Mandatory);
        }

        [Fact]
        public void ValidationFailsWithTheErrorsWhenTheSystemCannotBeQueried()
        {
            // There is no WMI here: every check fails in its own catch, which marks the requirements as not met.
            Validator.Log = LogManager.GetLogger(typeof(RequirementValidatorTests));

            TestResult result = Validator.Execute(ShippedRequirements(), true);

            Assert.False(result.Passed);
            Assert.False(string.IsNullOrEmpty(result.ErrMessage));
        }
    }
}
