/*
 * Holds the read-only outcome of one check: whether it passed, plus error, system and warning
 * message strings.
 */
namespace SeldeVan.Installer.RequirementValidator
{
    public class TestResult
    {
        private bool _passed;
        private string _errMessage;
        private string _systemMessage;
        private string _WarnMessage;

        /// <summary>
        /// Values are fixed here, because the properties expose getters only.
        /// </summary>
        public TestResult(bool passed, string errMessage, string systemMessage, string WarnMessage)
        {
            _passed = passed;
            _errMessage = errMessage;
            _systemMessage = systemMessage;
            _WarnMessage = WarnMessage;
        }

        public bool Passed
        {
            get { return _passed; }
        }

        public string ErrMessage
        {
            get { return _errMessage; }
        }

        public string SystemMessage
        {
            get { return _systemMessage; }
        }

        
        public string WarnMessage
        {
            get { return _WarnMessage; }
            
        }
    }
}
