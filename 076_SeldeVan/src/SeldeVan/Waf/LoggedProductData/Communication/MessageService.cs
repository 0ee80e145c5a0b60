namespace SeldeVan.Waf.LoggedProductData.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common.States;
    using SeldeVan.Waf.Common.States.ProductIdentificationStates;
    using SeldeVan.Waf.LoggedProductData.Services;

    /// <summary>
    /// Manages the callback subscriptions.
    /// </summary>
    public class MessageService
    {
        #region Private Definitions

        const string _typeName = "MessageService";

        #endregion

        private static List<ILoggedProductDataProgressCallback> m_ProgressCallbackStore = new List<ILoggedProductDataProgressCallback>();
        private static List<ILoggedProductDataStatusCallback> m_StatusCallbackStore = new List<ILoggedProductDataStatusCallback>();

        // StateProvider : It is to report TIM and other client application.
        private static IStateProviderManager stateProviderManager = null;
        
        public static IStateProviderManager StateProviderManager
        {
            get
            {
                return stateProviderManager ?? (stateProviderManager = new StateProviderManager());
            }
            set
            {
                stateProviderManager = value;
            }
        }

        /// <summary>
        /// Adds the given subscribers callback object to the list of subscribers
        /// </summary>
        /// <param name="o">
        /// The Callback object instance of the subscriber to be added.
        /// </param>
        public static void SubscribeProgress(object o)
        {
            lock (typeof(MessageService))
            {
                ILoggedProductDataProgressCallback callback = (ILoggedProductDataProgressCallback)o;
                m_ProgressCallbackStore.Add(callback);
            }
        }

        /// <summary>
        /// Removes the given subscribers callback object to the list of subscribers
        /// </summary>
        /// <param name="o">
        /// The Callback object instance of the subscriber to be removed.
        /// </param>
        public static void UnsubscribeProgress(object o)
        {
            lock (typeof(MessageService))
            {
                ILoggedProductDataProgressCallback callback = (ILoggedProductDataProgressCallback)o;
                m_ProgressCallbackStore.Remove(callback);
            }
        }

        /// <summary>
        /// Adds the given subscribers callback object to the list of subscribers
        /// </summary>
        /// <param name="o">
        /// The Callback object instance of the subscriber to be added.
        /// </param>
        public static void SubscribeStatus(object o)
        {
            lock (typeof(MessageService))
            {
                ILoggedProductDataStatusCallback callback = (ILoggedProductDataStatusCallback)o;
                m_StatusCallbackStore.Add(callback);
            }
        }

        /// <summary>
        /// Removes the given subscribers callback object to the list of subscribers
        /// </summary>
        /// <param name="o">
        /// The Callback object instance of the subscriber to be removed.
        /// </param>
        public static void UnsubscribeStatus(object o)
        {
            lock (typeof(MessageService))
            { 
                ILoggedProductDataStatusCallback callback = (ILoggedProductDataStatusCallback)o;
                m_StatusCallbackStore.Remove(callback);
            }
        }

        /// <summary>
        /// This method publishes the new status to all its subscribers asynchronously
        /// </summary>
        /// <param name="newStatus">The new read out status report.</param>
        public static void PublishStatusChanged(object newStatus)
        {
            int count = 0;
            ReadoutStatus status = ReadoutStatus.Pending;
            lock (typeof(MessageService))
            {
                try
                {
                    Tracer.TraceVerboseEntered();

                    if (m_StatusCallbackStore != null)
                    {
                        count = m_StatusCallbackStore.Count;
                    }
                    status = (ReadoutStatus)Enum.Parse(typeof(ReadoutStatus), newStatus.ToString(), true);
                    Tracer.TraceInformation("Published Status: {0}, No of Subscribers: {1}", status.ToString(), count);

                    WaitCallback fire = delegate (object subscriber)
                    {

                        try
                        {
                            ((ILoggedProductDataStatusCallback)subscriber).StatusChanged(new DataReadoutResponse { CurrentStatus = status });
                        }
                        catch (Exception ex)
                        {
                            Tracer.TraceException(ex);
                            lock (typeof(MessageService))
                            {
                                m_StatusCallbackStore.Remove((ILoggedProductDataStatusCallback)subscriber);   //If error occurs, remove subscriber	
                            }
                        }
                        return;
                    };
                    Action<ILoggedProductDataStatusCallback> delegateSubscriber = delegate (ILoggedProductDataStatusCallback subscriber)
                    {

                        ThreadPool.QueueUserWorkItem(fire, subscriber);//Invoke callback	
                        return;
                    };
                    m_StatusCallbackStore.ForEach(delegateSubscriber);//Publish status to all subscribers
                    return;
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    return;
                }
                finally
                {
                    Tracer.TraceVerboseLeaving();
                    StateProviderManager.PublishReadoutStatusChanged(status);
                }
            }
        }

        /// <summary>
        /// This method publishes the progress to all its subscribers
        /// </summary>
        /// <param name="newProgress">The new read out progress report.</param>
        public static void PublishProgressChanged(object newProgress)
        {
            int count = 0;
            int progress = 0;
            lock (typeof(MessageService))
            {
                Tracer.TraceVerboseEntered();
                try
                {
                    progress = (int)newProgress;
                    if (m_ProgressCallbackStore != null)
                    {
                        count = m_ProgressCallbackStore.Count;
                    }
                    Tracer.TraceInformation("Published Progress: {0}%, No of Subscribers: {1}", progress.ToString(), count);


                    WaitCallback fire = delegate (object subscriber)
                    {

                        try
                        {
                            ((ILoggedProductDataProgressCallback)subscriber).ReadOutProgress(new ReadoutProgressResponse { PercentProgress = progress });
                        }
                        catch (Exception ex)
                        {
                            Tracer.TraceException(ex);
                            lock (typeof(MessageService))
                            {
                                m_ProgressCallbackStore.Remove((ILoggedProductDataProgressCallback)subscriber);   //If error occurs, remove subscriber	
                            }
                        }
                        return;
                    };
                    Action<ILoggedProductDataProgressCallback> delegateSubscriber = delegate (ILoggedProductDataProgressCallback subscriber)
                    {

                        ThreadPool.QueueUserWorkItem(fire, subscriber);//Invoke callback	
                        return;
                    };
                    m_ProgressCallbackStore.ForEach(delegateSubscriber);//Publish progress to all subscribers
                    return;
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    return;
                }
                finally
                {
                    Tracer.TraceVerboseLeaving();

                    //StateProvider, Before report progress change, Status should be change first, So placed it inside of finally block with some nothing compromises.
                    StateProviderManager.PublishReadoutProgressChanged(progress);
                }
            }
        }

    }
}
