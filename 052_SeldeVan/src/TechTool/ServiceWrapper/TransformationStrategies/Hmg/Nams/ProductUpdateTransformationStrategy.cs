/*
 * Binds the generic NAMS strategy to the product-update client request and response message types,
 * inheriting all sealing, unsealing and fault handling unchanged.
 */
using TmqRequest = Torronix.NAMS.AC.Services.Interface.V2.MQContracts.ProductUpdate.NAMSMQProductUpdateProviderClientRequestType;
using TmqResponse = Torronix.NAMS.AC.Services.Interface.V2.MQContracts.ProductUpdate.NAMSMQProductUpdateProviderClientResponseType;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Hmg.Nams
{
    public class ProductUpdateTransformationStrategy : NamsTransformationStrategyBase<TmqRequest, TmqResponse>
    {
    }
}
