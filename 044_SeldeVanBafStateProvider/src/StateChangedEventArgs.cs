/*
 * Event data carrying a new and an old state; only this assembly can set them.
 */
using System;

using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
    public class StateChangedEventArgs : EventArgs
    {
        public IState NewState { get; internal set; }
        public IState OldState { get; internal set; }
    }
}
