/*
 * Carries the key the GradeX tool reported as pressed.
 */
using System;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    public sealed class GradeXKeyEventArgs : EventArgs
    {
        public GradeXKeyEventArgs(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }
}
