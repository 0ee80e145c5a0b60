/*
 * Sends system tasks to the product service, one task per SystemRequest, always tagged with
 * ServiceId. Lock and unlock requests run one at a time across all instances in the process
 * because they share a static lock object; fetching cached product information does not take it.
 * LockProduct and UnlockProduct either return true or throw ProductServiceException, so they never
 * return false. GetCachedProductInformation returns null on any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    class ProductServiceManager : ServiceManager<IProductService>, IProductServiceManager
    {
        /// <summary>
        /// Sent with every request and written into the trace messages.
        /// </summary>
        public const string ServiceId = "APCIDBUPDATE";

        /// <summary>
        /// Static, so every instance waits on the same object.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// Asks the base for a BasicHttp binding, while the other managers use the base
        /// constructor's default.
        /// </summary>
        public ProductServiceManager(IServiceFactory factory) : base(factory, BindingType.BasicHttp)
        {}

        /// <summary>
        /// msToLock becomes LockTimeout, msToWait becomes WaitForLockTimeout, and forced becomes
        /// IsHighPriority on the task.
        /// </summary>
        public bool LockProduct(int msToLock, int msToWait, bool forced)
        {
            lock (LockObject)
            {
                Tracer.TraceVerboseEntered();
                SystemResponse response = SendLockRequest(msToLock, msToWait, forced);
                bool result = GetLockResponse(response);
                Tracer.TraceVerboseLeaving();           
                return result;
            }
        }

        private SystemResponse SendLockRequest(int msToLock, int msToWait, bool forced)
        {
            var lockTask = new LockApciDatabasesTask
            { WaitForLockTimeout = msToWait, LockTimeout = msToLock, IsHighPriority = forced };

            Tracer.TraceVerbose("Sending request for lock to Product Service: [ServiceId: {0}, Time to lock: {1}, Time to wait: {2}]",
                ServiceId, lockTask.LockTimeout, lockTask.WaitForLockTimeout);
          
            return SendSystemRequest(lockTask);          
        }

        private SystemResponse SendSystemRequest(Task task)
        {
             // The task list always holds exactly this one task, so callers read only the first
             // task response.
             SystemResponse response = Service.Proxy.ExecuteSystemRequest(new SystemRequest
            {
                ServiceId = ServiceId,
                TaskList = new List<Task> { task }
            });
            
             return response;
        }

        private static bool GetLockResponse(SystemResponse response)
        {
            // Success needs all three: a response, no top-level Error, and no error flagged in a
            // task.
            if (response != null && response.Error == null && response.ErrorInIncludedTask == false)
            {
                Tracer.TraceInformation("Product Service lock was succesful");
                return true;
            }
     
            // The top-level Error is checked before the first task's error; a task flag with an
            // empty list or a task with no Error falls through to the generic exception.
            if (response != null)
            {
                if (response.Error != null)
                {
                    throw new ProductServiceException(response.Error);
                }

                if (response.ErrorInIncludedTask)
                {
                    TaskResponse firstTaskResponse = response.TaskResponseList.FirstOrDefault();

                    if (firstTaskResponse != null && firstTaskResponse.Error != null)
                    {
                        throw new ProductServiceException(firstTaskResponse.Error);
                    }
                }
            }

            throw new ProductServiceException(new Error() { Description = "Error to get the lock response" });
        }

        public bool UnlockProduct()
        {
            lock (LockObject)
            {
                Tracer.TraceVerboseEntered();
                SystemResponse response = SendUnlockRequest();
                bool result = GetUnlockResponse(response);
                Tracer.TraceVerboseLeaving();           
                return result;
            }
        }

        private SystemResponse SendUnlockRequest()
        {
            var unlockTask = new UnlockApciDatabasesTask();

            Tracer.TraceVerbose("Sending request for unlock to Product Service: [ServiceId: {0}", ServiceId);

            return SendSystemRequest(unlockTask);           
        }

        private static bool GetUnlockResponse(SystemResponse response)
        {
            // Same success test as for locking.
            if (response != null && response.Error == null &&  response.ErrorInIncludedTask == false)
            {
                Tracer.TraceInformation("Product Service unlock was succesful");
                return true;
            }
            
            // When the task flag is set, the first task's error wins even if a top-level Error is
            // also present; a missing task gives an empty Error.
            if (response != null && response.ErrorInIncludedTask)
            {
                TaskResponse firstTaskResponse = response.TaskResponseList.FirstOrDefault();
                throw new ProductServiceException(firstTaskResponse != null ? firstTaskResponse.Error : new Error());                
            }

            // Only reached when the response is null or carries a top-level Error, so a non-null
            // response always supplies a non-null Error here.
            throw new ProductServiceException(response != null ? response.Error : new Error());
        }

        /// <summary>
        /// Unlike lock and unlock, this neither takes LockObject nor traces entry and exit.
        /// </summary>
        public SeldeVan.Waf.ProductService.Services.Product GetCachedProductInformation()
        {
            var infoTask = new GetCachedProductInformationTask();

            Tracer.TraceVerbose("Sending request to get product information to Product Service: [ServiceId: {0}]", ServiceId);

            SystemResponse response = SendSystemRequest(infoTask);
            
            // ErrorInIncludedTask is not checked; only the type of the first task response
            // decides, and the as cast yields null for any other type.
            if (response != null && response.Error == null)
            {
                var responseTask = response.TaskResponseList.FirstOrDefault() as GetCachedProductInformationResponse;
                if (responseTask != null)
                {
                    return  responseTask.Product;
                }
            }

            // The fallback text is also logged when the response has no error but its first task
            // response is missing or of another type.
            Tracer.TraceVerbose("Error when getting cached product information. {0}", 
                response != null && response.Error != null ? response.Error.Description : "Response or Error is null.");

            return null;
        }
    }

    /// <summary>
    /// Carries no data; raising it only signals that a status changed.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        public StatusChangedEventArgs()
        {
        }
    }
}
