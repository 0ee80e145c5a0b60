/*
 * Builds HeaderInformation from a service prefix, a pattern type and the lambda expression that
 * describes the call.
 */
using System.Linq.Expressions;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg.Nams
{
    public interface INamsHmgInformation
    {
        HeaderInformation GetHeaderInformation(string servicePrefix, PatternType patternType, LambdaExpression lambdaExpression);
    }
}
