/*
 * Tells synchronous request-reply message patterns apart from asynchronous ones.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg.Nams
{
    public enum PatternType
    {
        SynchronousRequestReply,
        AsynchronousRequestReply
    }
}
