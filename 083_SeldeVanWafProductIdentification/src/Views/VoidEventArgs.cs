/*
 * Event arguments that carry no data; ToString returns "void".
 */
using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    public class VoidEventArgs : EventArgs
    {
        public override string ToString()
        {
            return "void";
        }
    }
}
