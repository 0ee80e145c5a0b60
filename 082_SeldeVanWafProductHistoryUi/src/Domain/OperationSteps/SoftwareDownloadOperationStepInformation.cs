/*
 * Describes a software download step: the download operation, the affected nodes and a commercial
 * part number. Two display helpers change their output when the operation is Diagsw.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    using System;
    using System.Collections.Generic;
    using SeldeVan.Waf.EswManagement.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

    internal class SoftwareDownloadOperationStepInformation : OperationStepInformation
    {
        public Operation SwdlOperation { get; set; }

        public IList<AffectedNodeInformation> AffectedNodeInformations { get; set; }

        public string CommercialPartNo { get; set; }

        public string CommercialPartNoString
        {
            get
            {
                // An empty part number shows "-" for Diagsw and the localized unknown text for any
                // other operation. A part number that is set is returned whatever the operation.
                if (string.IsNullOrEmpty(CommercialPartNo))
                {
                    if (SwdlOperation.Equals(Operation.Diagsw))
                    {
                        return "-";
                    }
                    return UiTexts.strOperationStatus_Unknown;
                }
                else
                    return this.CommercialPartNo;
            }
        }

        /// <summary>
        /// False only for Diagsw, the same case in which CommercialPartNoString gives "-".
        /// </summary>
        public bool CommercialPartNumberVisibility
        {
            get 
            {
                if (SwdlOperation.Equals(Operation.Diagsw))
                {
                    return false;
                }
                return true;
            }
        }        
    }
}
