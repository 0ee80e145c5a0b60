namespace SeldeVan.Waf.BsActionControllers.Common.Common
{
    /// <summary>
    /// Records what each evaluator of a rule tree answered, and why when it says so.
    /// </summary>
    public interface IEvaluatorResultLogger
    {
        void LogResult(object evaluator, bool result);

        void LogResult(object evaluator, bool result, string reason);
    }
}
