/*
 * Binds the NAMS transformation base to the APCI provider MQ request and response contract types,
 * adding nothing else.
 */
using Torronix.NAMS.AC.Services.Interface.V2.MQContracts.Apci;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Hmg.Nams
{
    public class ApciTransformationStrategy : NamsTransformationStrategyBase<NAMSMQApciProviderClientRequestType, NAMSMQApciProviderClientResponseType>
    {
    }
}
