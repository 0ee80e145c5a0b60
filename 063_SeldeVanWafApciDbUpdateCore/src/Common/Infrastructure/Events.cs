/*
 * Extension helpers that invoke an event delegate with the caller as sender, doing nothing when
 * there is no handler.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure
{
    using System;
    

    public static class Events
    {
        public static void RaiseEvent(this object callerObject, object eventObject)
        {
            // Only a non-generic EventHandler is invoked. A null value or any other delegate type
            // is silently ignored.
            var eh = eventObject as EventHandler;
            if (eh != null)
            {
                eh.Invoke(callerObject, new EventArgs());
            }
        }

        public static void RaiseEvent<T>(this object callerObject, EventHandler<T> eventObject,
            T eventArgs) where T : EventArgs
        {
            var eh = eventObject;
            // A null delegate means no subscribers, so nothing is raised.
            if (eh != null)
            {
                eh(callerObject, eventArgs);
            }
        }
    }
}
