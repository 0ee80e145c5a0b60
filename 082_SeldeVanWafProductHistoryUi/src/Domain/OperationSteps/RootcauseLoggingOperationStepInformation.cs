/*
 * A data holder for a root cause logging step. It holds the test's name, id, purpose, evaluation,
 * timing, failure mode and result, plus lists of user inputs and reference values. The later
 * members are virtual, so subclasses can override them.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    using System;
    using System.Collections.Generic;

    internal class RootcauseLoggingOperationStepInformation : OperationStepInformation
    {
        public string TestName { get; set; }

        public int TestId { get; set; }

        public string RootCause { get; set; }

        public string TestPurpose { get; set; }

        public string TestEvaluaution { get; set; }

        public virtual DateTime? StartTime { get; set; }

        public virtual DateTime? StopTime { get; set; }

        /// <summary>
        /// TestTime is stored separately, and nothing here derives it from StartTime and StopTime.
        /// </summary>
        public virtual int TestTime { get; set; }

        public virtual string FailureMode { get; set; }

        public virtual string TestResult { get; set; }
        
        public virtual List<string> UserInput { get; set; }        

        public virtual List<string> ReferenceValue { get; set; }        
    }
}
