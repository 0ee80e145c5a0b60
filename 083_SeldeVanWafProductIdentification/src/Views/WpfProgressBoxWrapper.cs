/*
 * Adapts WafProgressBox to IProgressBox: each overload builds a box from the given texts, runs the
 * worker action through it and returns its result as bool?.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    internal class WpfProgressBoxWrapper : IProgressBox
    {
        public bool? ShowProgress(string windowTitle, string cancelButtonText, string message, string header, DoWorkEventHandler action, object arg, out bool wasCancelled)
        {
            WafProgressBox progressBox = new WafProgressBox(windowTitle, cancelButtonText, message, header);
            // The worker argument is a two-element list, the caller's arg followed by the progress
            // box, so the action can reach the box. wasCancelled is passed straight through from
            // the box.
            var result = (bool?)progressBox.ShowProgress(action, new List<object> { arg, progressBox }, out wasCancelled);
            // A null result is returned as null, and any other result is returned as its bool
            // value.
            if (result == null) return null;
            return (bool)result;
        }

        public bool? ShowProgress(string windowTitle, string cancelButtonText, DoWorkEventHandler action, object arg, out bool wasCancelled)
        {
            // This overload does the same as the one above but supplies no message or header.
            WafProgressBox progressBox = new WafProgressBox(windowTitle, cancelButtonText);
            var result = (bool?)progressBox.ShowProgress(action, new List<object> { arg, progressBox }, out wasCancelled);
            if (result == null) return null;
            return (bool)result;
        }
    }
}
