using System.Collections.Generic;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetSupportedLanguagesResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetSupportedLanguagesResponse
    {

        private List<string> languageCodes;

        /// <summary>
        /// A list of the language code (IETF language tag) for all languages supported.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "LanguageCodes")]
        public List<string> LanguageCodes
        {
            get { return this.languageCodes; }
            set { this.languageCodes = value; }
        }
    }
}
