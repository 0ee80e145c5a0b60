namespace SeldeVan.Waf.BsActionControllers.Common
{
    using SeldeVan.Waf.BsActionControllers.Common.Common;

    /// <summary>
    /// One node of a rule tree: tells whether its condition holds for the given facts, logging the result.
    /// </summary>
    public interface IEvaluator
    {
        bool Evaluate(IEvaluationData evaluationData, IEvaluatorResultLogger resultLogger);
    }

    /// <summary>
    /// The root of a rule tree, as <see cref="BooleanLogicDeserializer"/> reads it.
    /// </summary>
    public interface IBooleanLogic : IEvaluator
    {
    }
}
