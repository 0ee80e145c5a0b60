/*
 * Lets XAML bind an ICommand to an element's MouseUp event through the attached MouseUp property.
 * Setting the property hooks one shared static handler onto the element, and clearing it unhooks
 * the handler. On each mouse-up, the handler reads the command currently stored on the element and
 * runs it. A Selector passes its SelectedValue as the command parameter; for other elements the
 * parameter is null.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    #region Using Directives

    using System;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    #endregion

    /// <summary>
    /// Attached property MouseUp for controls which applies to the whole control - need to since for Button
    /// there is Command property, but still original Event property is being used.
    /// </summary>
    public class EventToCommand
    {
        #region Constants and Fields

        /// <summary>
        /// Attach property for MouseUp of Button and Click event are
        /// different and thus trigger different routed event, which
        /// avoids simple binding already being set to Command property.
        /// </summary>
        public static DependencyProperty MouseUpProperty = DependencyProperty.RegisterAttached(
            "MouseUp",
            typeof(ICommand),
            typeof(EventToCommand),
            new UIPropertyMetadata(MouseUpChanged));
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Sets the command fired on mouse up.
        /// </summary>
        /// <param name="target">Target of binding</param>
        /// <param name="value">The command</param>
        public static void SetMouseUp(DependencyObject target, ICommand value)
        {
            target.SetValue(MouseUpProperty, value);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Binding is attached and MouseUp command is being fired. This event handler will fire
        /// command defined in view
        /// </summary>
        /// <param name="target">Target of binding</param>
        /// <param name="e">Event that happened</param>
        private static void MouseUpChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var element = target as UIElement;
            if (element == null)
            {
                // Setting the property on any non-UIElement throws at once, because only UIElement
                // exposes MouseUp.
                throw new InvalidOperationException("This behavior can be attached to UIElement item only.");
            }

            // The handler is attached only when the value goes from null to a command, and removed
            // only when it goes back to null. Swapping one command for another keeps the single
            // subscription, which then reads the new command at event time, so an element never
            // gets the handler twice.
            if (e.NewValue != null && e.OldValue == null)
            {
                element.MouseUp += MouseUp;
            }
            else if (e.NewValue == null && e.OldValue != null)
            {
                element.MouseUp -= MouseUp;
            }
        }

        /// <summary>
        /// Handler of Command which checks if the command was set and if it is not, it will be fired.
        /// </summary>
        /// <param name="sender">Sender, which sets the command.</param>
        /// <param name="e">Event for mouse up, which is sent to Command.</param>
        private static void MouseUp(object sender, MouseButtonEventArgs e)
        {
            var uiElement = (UIElement)sender;
            var command = (ICommand)uiElement.GetValue(MouseUpProperty);
            var selector = sender as Selector;
            object data = selector == null ? null : selector.SelectedValue;

            // CanExecute receives the same data that Execute receives. The command is never null
            // here, because the handler is removed when the property becomes null.
            if (command.CanExecute(data))
            {
                command.Execute(data);
            }
        }
        #endregion
    }
}
