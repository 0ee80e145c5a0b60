/*
 * Four parameterless events that request a pushed update, a forced update, a swap-only update or a
 * close.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal interface IOrchestratorEvents
    {
        event EventHandler RequestPushedUpdate;

        event EventHandler RequestForcedUpdate;

        event EventHandler RequestSwapOnlyUpdate;

        event EventHandler RequestClose;
    }
}
