namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// Interface for the proxy for the ProductService.
    /// </summary>
    public interface IProductServiceProxy
    {
        /// <summary>
        /// Execute the system request to the ProductService.
        /// </summary>
        /// <typeparam name="TTask"> The type of the task to be executed. </typeparam>
        /// <typeparam name="TTaskResponse"> The type of the task response, this value can be inferred from <paramref name="tasks"/>. </typeparam>
        /// <param name="tasks"> The tasks to be executed. </param>
        /// <returns> The task responses for the given task. </returns>
        List<TTaskResponse> ExecuteSystemRequest<TTask, TTaskResponse>(IEnumerable<TTask> tasks) where TTask : Task where TTaskResponse : TaskResponse;
    }
}
