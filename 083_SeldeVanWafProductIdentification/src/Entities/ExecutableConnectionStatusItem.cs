/*
 * Status entry that also carries an action and the argument to hand to it, so a selected entry can
 * run a callback. Both are public readonly fields, set once in the constructor.
 */
using System;
using System.Windows;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    internal class ExecutableConnectionStatusItem : ConnectionStatusItem
    {
        public readonly Action<object> Command;
        /// <summary>
        /// May be null, as CommunicationModeNotFullySupportedScenario passes null; the action
        /// receives exactly what is stored here.
        /// </summary>
        public readonly object CommandParameter;

        public ExecutableConnectionStatusItem(Action<object> command,
                                              object commandParameter,
                                              ImageTypeSmall icon,
                                              string description,
                                              string tooltip = null)
            : base(icon, description, tooltip)
        {
            this.Command = command;
            this.CommandParameter = commandParameter;
        }
    }
}
