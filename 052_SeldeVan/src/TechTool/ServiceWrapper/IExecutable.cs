/*
 * Internal contract for anything that is run with a variable argument list.
 */
namespace SeldeVan.TechTool.ServiceWrapper
{
    internal interface IExecutable
    {
        void Execute(params object[] args);
    }
}
