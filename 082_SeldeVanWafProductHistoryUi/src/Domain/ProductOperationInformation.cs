/*
 * A settable data holder for one product operation. It holds the operation's type and
 * descriptions, pass state and status, start and stop times, job card and replay references, part
 * numbers, label state, and its step records. The visibility flags are set separately and are not
 * derived from the values they govern.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    using System;
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

    internal class ProductOperationInformation
    {       
        public OperationTypes OperationType { get; set; }

        public string OperationTypeDescription { get; set; }

        public string OperationNumber { get; set; }

        public string OperationTitleDescription { get; set; }

        public bool IsPassed { get; set; }

        /// <summary>
        /// IsPassed and IsNotPassed are independent. Nothing here keeps them exclusive, so whoever
        /// fills this object must set both.
        /// </summary>
        public bool IsNotPassed { get; set; }

        public string OperationStatus { get; set; }

        public bool OperationStatusVisible { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public bool IsStopTimeVisible { get; set; }

        public string VcadsJobCardId { get; set; }

        public bool IsPartNumbersVisible { get; set; }

        public string PartNumber { get; set; }
                
        public string CommercialPartNumber { get; set; }

        public string ReplayId { get; set; }

        public string ReplayFile { get; set; }

        public bool IsLabelPrinted { get; set; }

        /// <summary>
        /// Holds base-class step references, so entries can be any concrete step type, such as
        /// ParameterProgrammingOperationStepInformation.
        /// </summary>
        public ICollection<OperationStepInformation> OperationSteps { get; set; }
    }
}
