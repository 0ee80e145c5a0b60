/*
 * Event data carrying a new height and width, both as doubles.
 */
using System;

namespace SeldeVan.Waf.Utility.Ui
{
    public class SetSizeArgs : EventArgs
    {
        public double NewHeight { get; set; }  

        public double NewWidth { get; set; }
    }
}
