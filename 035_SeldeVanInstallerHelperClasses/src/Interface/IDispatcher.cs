/*
 * Wraps dispatcher operations so code can run, shut down and post delegates without a concrete
 * dispatcher type.
 */
using System;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IDispatcher
    {
        void InvokeShutdown();
        void Run();
        void Invoke(Delegate method);
        void BeginInvoke(Delegate method);
    }
}
