/*
 * Connects an update-progress view model to the window that hosts this control. The hosting window
 * closes when the view model raises Closed or when the Close command runs. Closing the window and
 * running the command are both allowed only while the view model's CanClose returns true. After
 * the window has closed, the Close command binding is removed.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.ViewModels;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Views
{
    public partial class UpdateProgressUserControl
    {
        private UpdateProgressUserControl()
        {
            this.InitializeComponent();
        }

        public UpdateProgressUserControl(IUpdateProgressViewModel viewModel)
            : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }
            this.DataContext = viewModel;
            // Both this handler and OnClose close only a direct Window parent, so if the control
            // is not placed straight into a Window, raising Closed has no effect.
            viewModel.Closed += (sender, args) =>
            {
                this.CloseParentWindow();
            };
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
        }

        /// <summary>
        /// Handlers are attached only when the logical Parent is a Window and DataContext already
        /// holds the view model, which the public constructor sets before the control can be
        /// parented.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            Tracer.TraceVerboseEntered();
            var viewModel = this.DataContext as IUpdateProgressViewModel;
            var window = this.Parent as Window;
            if (viewModel != null && window != null)
            {
                window.Closing += (sender, args) =>
                {
                    args.Cancel = !viewModel.CanClose();
                };
                window.Closed += (sender, args) =>
                {
                    this.CommandBindings.Remove(this.CloseCommand);
                };
            }

            Tracer.TraceVerboseLeaving();
            base.OnVisualParentChanged(oldParent);
        }

        private void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewModel = this.DataContext as IUpdateProgressViewModel;
            // Without a view model, CanExecute keeps its default of false, so the Close command
            // stays disabled.
            if (viewModel != null)
            {
                e.CanExecute = viewModel.CanClose();
            }
        }

        private void OnClose(object sender, ExecutedRoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            CloseParentWindow();

            Tracer.TraceVerboseLeaving();
        }

        private void CloseParentWindow()
        {
            Tracer.TraceVerboseEntered();

            // Only a Window that is the direct logical parent is closed; inside any other element
            // this does nothing.
            var parent = this.Parent as Window;
            if (parent != null)
            {
                parent.Close();
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
