/*
 * Event payload that carries one settable ContextProcessStep value for status notifications.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal class ContextStatusEventArgs : EventArgs
    {
        public ContextProcessStep ContextProcessStep { get; set; }
    }
}
