/*
 * Binds the NAMS transformation base to the gateway MQ client request and response contract types.
 */
using Torronix.NAMS.AC.Services.Interface.V2.MQContracts;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Hmg.Nams
{
    public class EswTransformationStrategy : NamsTransformationStrategyBase<NAMSMQGatewayClientRequestType, NAMSMQGatewayClientResponseType>
    {
    }
}
