/*
 * Names the four binding kinds a caller can choose between for communication.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
    public enum BindingType
    {
        NetNamedPipe,
        BasicHttp,
        NetTcp,
        WSDualHttp
    }
}
