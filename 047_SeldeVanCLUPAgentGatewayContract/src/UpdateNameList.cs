using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// List of update names
    /// </summary>
    [CollectionDataContract(Namespace = Constants.Namespace, ItemName = "UpdateNameList")]
    public class UpdateNameList : List<UpdateName>
    {
    }
}
