// Stand-in for the callback subscriber lists of the maker's local Baf services: 046's ISubscriberList<T> (which
// nothing in the repo implements), holding the callback channels of the clients that subscribed.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SeldeVan.Baf.Utility.WCF;

namespace BafServicesStandIn
{
    public class SubscriberList<T> : ISubscriberList<T>
    {
        private readonly List<T> subscribers = new List<T>();

        /// <summary>Adds the callback channel of the client of the current operation.</summary>
        public void AddCurrent()
        {
            RemoveCurrent();
            Add(OperationContext.Current.GetCallbackChannel<T>());
        }

        /// <summary>Removes the callback channel of the current operation's client: the one of the same session (each
        /// operation may hand out another channel object for it).</summary>
        public bool RemoveCurrent()
        {
            string sessionId = OperationContext.Current.SessionId;
            lock (subscribers)
            {
                return subscribers.RemoveAll(s => s is IContextChannel && ((IContextChannel)s).SessionId == sessionId) > 0;
            }
        }

        public void Add(T subscriber)
        {
            lock (subscribers)
            {
                if (!subscribers.Contains(subscriber))
                {
                    subscribers.Add(subscriber);
                }
            }
        }

        public bool Remove(T subscriber)
        {
            lock (subscribers)
            {
                return subscribers.Remove(subscriber);
            }
        }

        public void Clear()
        {
            lock (subscribers)
            {
                subscribers.Clear();
            }
        }

        /// <summary>Calls each subscriber; one whose channel fails is dropped.</summary>
        public void Trigger(Action<T> action)
        {
            T[] current;
            lock (subscribers)
            {
                current = subscribers.ToArray();
            }

            foreach (T subscriber in current)
            {
                try
                {
                    action(subscriber);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Callback to a subscriber failed, dropped: {0}", ex.Message);
                    Remove(subscriber);
                }
            }
        }
    }
}
