/*
 * Holds subscribers of type T, added directly or through AddCurrent, and runs an Action on them
 * through Trigger.
 */
using System;
using System.ServiceModel;

namespace SeldeVan.Baf.Utility.WCF
{
    public interface ISubscriberList<T>
    {
        void AddCurrent();
        bool RemoveCurrent();
        void Add(T subscriber);
        bool Remove(T subscriber);
        void Clear();
        void Trigger(Action<T> action);
    }
}
