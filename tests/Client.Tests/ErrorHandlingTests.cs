using SeldeVan.Waf.Common.ErrorHandling;
using SeldeVan.Waf.Common.ErrorHandling.Exceptions;
using Xunit;
using BafErrorHandler = SeldeVan.Baf.Utility.ExceptionManagement.ErrorHandler;

namespace Client.Tests
{
    public class ErrorHandlingTests
    {
        public ErrorHandlingTests()
        {
            SeldeVan.Baf.Core.Ui.MonoHost.Install();
        }

        [Fact]
        public void Baf_error_handler_instance_is_the_waf_error_handler()
        {
            Assert.IsType<ErrorHandler>(BafErrorHandler.Instance);
        }

        [Fact]
        public void Mapping_lookup_goes_from_exact_match_to_code_to_module_to_generic()
        {
            var handler = new ErrorHandler();

            Assert.Equal("hdr_PI1123", handler.RetrieveMessageFromMapping("PI", "1123").Header);
            Assert.Equal("hdr_General1123", handler.RetrieveMessageFromMapping("LP", "1123").Header);
            Assert.Equal("hdr_PIGeneral", handler.RetrieveMessageFromMapping("PI", "0042").Header);
            Assert.Equal("hdr_General", handler.RetrieveMessageFromMapping("LP", "0042").Header);
        }

        [Fact]
        public void Exception_code_is_derived_from_the_exception_property_the_mapping_names()
        {
            var handler = new ErrorHandler();
            var ex = new VCADSException(1123);

            var mapping = handler.RetrieveExceptionCodeFromMapping(ex);

            Assert.Equal("01123", handler.GetExceptionCode(mapping, ex));
            Assert.Equal("hdr_General1123", handler.RetrieveMessageFromMapping("WAF", "01123").Header);
        }
    }
}
