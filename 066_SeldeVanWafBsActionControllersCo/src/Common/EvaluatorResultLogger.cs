namespace SeldeVan.Waf.BsActionControllers.Common.Common
{
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// Writes each evaluator result to the trace: the evaluator, its comment from the rule file, the result and the reason.
    /// </summary>
    public class EvaluatorResultLogger : IEvaluatorResultLogger
    {
        public static readonly IEvaluatorResultLogger Default = new EvaluatorResultLogger();

        public void LogResult(object evaluator, bool result)
        {
            this.LogResult(evaluator, result, null);
        }

        public void LogResult(object evaluator, bool result, string reason)
        {
            var comment = evaluator == null ? null : evaluator.GetType().GetProperty("Comment")?.GetValue(evaluator, null) as string;

            Tracer.TraceVerbose(string.Format(
                "{0}{1} = {2}{3}",
                evaluator == null ? "(null)" : evaluator.GetType().Name,
                string.IsNullOrEmpty(comment) ? string.Empty : " [" + comment + "]",
                result,
                string.IsNullOrEmpty(reason) ? string.Empty : " " + reason));
        }
    }
}
