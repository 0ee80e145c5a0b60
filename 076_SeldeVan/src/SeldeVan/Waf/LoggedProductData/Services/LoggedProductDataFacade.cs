using System;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Communication;
using SeldeVan.Waf.LoggedProductData.Controllers;
using SeldeVan.Waf.LoggedProductData.Gateways.Validators;

namespace SeldeVan.Waf.LoggedProductData.Services
{
    /// <summary>
    /// This is the subscription class for the Progress and Status callbacks.
    /// Do not edit this class. 
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
                     ConcurrencyMode = ConcurrencyMode.Single,
                     Namespace = "http://SeldeVan/Waf/LoggedProductData"
                    )]
    public class LoggedProductDataFacade : ILoggedProductDataSubscribeStatus,
                                           ILoggedProductDataSubscribeProgress,
                                           ILoggedProductData
    {

        #region SubscribeStatus & UnsubscribeStatus IMPLEMENTATION

        /// <summary>
        /// This method is implemented by the service contract to add 
        /// the client's callback channel to the notification list.
        /// </summary>
        [OperationBehavior(Impersonation = ImpersonationOption.NotAllowed)]
        void ILoggedProductDataSubscribeStatus.SubscribeStatus()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                ILoggedProductDataStatusCallback callback = OperationContext.Current.GetCallbackChannel<ILoggedProductDataStatusCallback>();
                ThreadPool.QueueUserWorkItem(MessageService.SubscribeStatus, callback);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }
        
        /// <summary>
        /// This method is implemented by the service contract to remove the client's callback 
        /// channel from the notifications list.
        /// </summary>
        [OperationBehavior(Impersonation = ImpersonationOption.NotAllowed)]
        void ILoggedProductDataSubscribeStatus.UnsubscribeStatus()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                ILoggedProductDataStatusCallback callback = OperationContext.Current.GetCallbackChannel<ILoggedProductDataStatusCallback>();
                ThreadPool.QueueUserWorkItem(MessageService.UnsubscribeStatus, callback);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region SubscribeProgress & UnsubscribeProgress IMPLEMENTATION

        /// <summary>
        /// This method is implemented by the service contract to add the client's callback 
        /// channel to the notifications list.
        /// </summary>
        [OperationBehavior(Impersonation = ImpersonationOption.NotAllowed)]
        public void Subscribe()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                ILoggedProductDataProgressCallback callback = OperationContext.Current.GetCallbackChannel<ILoggedProductDataProgressCallback>();
                ThreadPool.QueueUserWorkItem(MessageService.SubscribeProgress, callback);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// This method is implemented by the service contract to remove the client's callback 
        /// channel from the notification list.
        /// </summary>
        [OperationBehavior(Impersonation = ImpersonationOption.NotAllowed)]
        public void Unsubscribe()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                ILoggedProductDataProgressCallback callback = OperationContext.Current.GetCallbackChannel<ILoggedProductDataProgressCallback>();
                ThreadPool.QueueUserWorkItem(MessageService.UnsubscribeProgress, callback);

            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region StartDataReadOut IMPLEMENTATION

        /// <summary>
        /// This method is implemented by the service contract to start a data
        /// readout.
        /// </summary>
        [OperationBehavior(Impersonation = ImpersonationOption.NotAllowed)]
        public StartDataReadoutResponse StartDataReadOut(DataReadoutRequest request)
        {
            Tracer.TraceVerboseEntered();
            StartDataReadoutResponse rsp = new StartDataReadoutResponse();

            try
            {
                if (!Validators<DataReadoutRequest>.ValidateRequest(request))
                {
                    rsp.CurrentStatus = StartReadoutStatus.OperationFailed;
                    Tracer.TraceError("Validation error. ChassisId is not valid.");
                    Tracer.TraceVerboseLeaving();
                }
                else
                {
                    request.ChassisId.ChassisNumber = request.ChassisId.ChassisNumber.PadLeft(6, '0');
                    rsp = SessionController.Instance.BeginReadout(request);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                rsp.CurrentStatus = StartReadoutStatus.OperationFailed;
            }

            Tracer.TraceVerboseLeaving();
            return rsp;
        }

        #endregion

        #region CancelDataReadOut IMPLEMENTATION

        /// <summary>
        /// This method is implemented by the service contract to cancel a data
        /// readout task.
        /// </summary>
        [OperationBehavior(Impersonation = ImpersonationOption.NotAllowed)]
        public CancelReadoutResponse CancelDataReadOut(CancelReadoutRequest request)
        {
            Tracer.TraceVerboseEntered();
            CancelReadoutResponse rsp = new CancelReadoutResponse();

            try
            {
                if (!Validators<CancelReadoutRequest>.ValidateRequest(request))
                {
                    Tracer.TraceWarning("Validation with errors");
                    rsp.Error = new Error();
                    rsp.Error.Description = "Validation with errors";
                    rsp.CancelationQueued = false;
                    Tracer.TraceVerboseLeaving();
                    return rsp;
                }

                if (!SessionController.Instance.OngoingReadoutIsRunning)
                {
                    Tracer.TraceWarning("No Ongoing readout to cancel");
                    rsp.Error = new Error();
                    rsp.Error.Description = "No Ongoing readout to cancel";
                    rsp.CancelationQueued = false;
                    Tracer.TraceVerboseLeaving();
                    return rsp;
                }

                // queue cancel in background thread
                ThreadPool.QueueUserWorkItem((object o) =>
                    {
                        SessionController.Instance.CancelReadout();
                    });

                Tracer.TraceInformation("Cancel Readout Queued");
                rsp.CancelationQueued = true;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
            return rsp;
        }

        #endregion

        #region GetReadoutStatus IMPLEMENTATION

        /// <summary>
        /// This method is implemented by the service contract to get the current
        /// status of the data readout task.
        /// </summary>
        public GetReadoutStatusResponse GetReadoutStatus(GetReadoutStatusRequest request)
        {
            Tracer.TraceVerboseEntered();
            GetReadoutStatusResponse rsp = new GetReadoutStatusResponse();

            try
            {
                if (!Validators<GetReadoutStatusRequest>.ValidateRequest(request))
                {
                    Tracer.TraceWarning("Validation with errors");
                    rsp.Error = new Error();
                    rsp.Error.Description = "Request not valid";
                    Tracer.TraceVerboseLeaving();
                    return rsp;
                }

                ReadoutStatus currentStatus = (ReadoutStatus)Enum.Parse(typeof(ReadoutStatus), SessionController.Instance.SubscribableStatus.ToString(), true);
                rsp.ReadoutStatus = currentStatus;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                rsp.Error = new Error();
                rsp.Error.Description = "Readout status not available";
            }

            Tracer.TraceInformation("Status: {0}", rsp.ReadoutStatus.ToString());
            Tracer.TraceVerboseLeaving();
            return rsp;
        }

        #endregion
    }
}
