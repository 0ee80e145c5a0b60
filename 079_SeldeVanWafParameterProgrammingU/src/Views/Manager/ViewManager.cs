/*
 * Keeps a stack of entries, each pairing a view model with the view the factory builds for it and
 * the host that shows it, plus one static Instance that other code reaches the manager through.
 * NavigateTo adds an entry that borrows the host of the current top, or the base host when the
 * stack is empty, and shows a view by assigning it to its host's CurrentView. NavigateBack pops
 * the top and shows the entry beneath it again. Dialogs push an entry whose host is a factory-made
 * popup window and keep it on the stack only while the modal dialog runs. SetBaseHost has to be
 * called before the first NavigateTo, because the first entry takes its host from it. Dispose
 * closes open popups and clears Instance so a new manager can be created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager
{
    internal class ViewManager : IViewManager, IDisposable
    {
        private readonly IViewFactory viewFactory;

        private INavigableHostUserControl baseHost;

        /// <summary>
        /// Only one manager can exist at a time: Instance is set here and cleared only in Dispose,
        /// so constructing a second one before disposing the first throws.
        /// </summary>
        public ViewManager(IViewFactory viewFactory)
        {
            if (Instance != null)
            {
                throw new InvalidOperationException("ViewManager cannot be created twice!");
            }

            this.viewFactory = viewFactory;
            this.ViewStack = new List<IViewStackMember>();
            Instance = this;
        }

        public static IViewManager Instance { get; private set; }

        private List<IViewStackMember> ViewStack { get; set; }

        /// <summary>
        /// The top of the stack is the active entry; an empty stack gives null.
        /// </summary>
        public IViewModel ActiveViewModel
        {
            get
            {
                var activeViewStackMember = this.ViewStack.LastOrDefault();
                return activeViewStackMember == null ? null : activeViewStackMember.ViewModel;
            }
        }

        /// <summary>
        /// Resolves the window that contains the top view; with an empty stack it falls back to the
        /// application's main window, or to null when no WPF Application is running.
        /// </summary>
        public Window ActiveWindow
        {
            get
            {
                var activeViewStackMember = this.ViewStack.LastOrDefault();
                if (activeViewStackMember == null)
                {
                    if (Application.Current == null)
                    {
                        return null;
                    }

                    return Application.Current.MainWindow;
                }

                return Window.GetWindow(activeViewStackMember.View as System.Windows.Controls.UserControl);
            }
        }

        public void SetBaseHost(INavigableHostUserControl baseHost)
        {
            this.baseHost = baseHost;
        }

        /// <summary>
        /// Entries with a null view model are never popped. Popping the last entry shows nothing
        /// new, so the host keeps displaying the removed view.
        /// </summary>
        public void NavigateBack()
        {
            var activeViewStackMember = this.ViewStack.LastOrDefault();
            if (activeViewStackMember != null && activeViewStackMember.ViewModel != null)
            {
                this.ViewStack.Remove(activeViewStackMember);
                var previousStackMember = this.ViewStack.LastOrDefault();
                if (previousStackMember != null)
                {
                    this.NavigateTo(previousStackMember);
                }
            }
        }

        public void NavigateTo(IViewModel target)
        {
            // A view model already on the stack reuses its entry, so its view is created only
            // once, and entries above it are not removed. Example: with the stack A, B,
            // NavigateTo(A) shows A's view while B stays on top.
            var viewStackMember = this.ViewStack.FirstOrDefault(m => m.ViewModel == target);
            if (viewStackMember == null)
            {
                var activeViewStackMember = this.ViewStack.LastOrDefault();
                viewStackMember = new ViewStackMember
                                      {
                                          ViewModel = target,
                                          View = this.viewFactory.CreateView(target),
                                          Host = activeViewStackMember != null ? activeViewStackMember.Host : this.baseHost
                                      };

                this.ViewStack.Add(viewStackMember);
            }

            this.NavigateTo(viewStackMember);
        }

        private void NavigateTo(IViewStackMember member)
        {
            member.Host.CurrentView = member.View;
        }

        public bool ShowDialog(IViewModel target)
        {
            // A dialog entry gets its own popup host instead of inheriting one.
            var viewStackMember = new ViewStackMember
                                      {
                                          ViewModel = target,
                                          View = this.viewFactory.CreateView(target)
                                      };
            // ActiveWindow is read before the push, so the popup's owner is the window of the
            // previous top entry.
            viewStackMember.Host = this.viewFactory.CreatePopupWindow(viewStackMember.View, this.ActiveWindow);

            this.ViewStack.Add(viewStackMember);

            // Blocks until the popup closes; a false or null result both count as not confirmed.
            var result = (viewStackMember.Host as IPopUpWindow).ShowDialog();

            // Removing the entry after closing makes ActiveWindow and ActiveViewModel point back
            // at the caller's view.
            this.ViewStack.Remove(viewStackMember);
            return result == true;
        }

        public bool ShowUserMessageDialog(UserMessageType userMessageType, string header, string message, IButtonDefinition buttons)
        {
            bool? result = false;
            // The active window is passed both to the factory and as the owner for the dialog
            // call.
            System.Action action = () => result = this.viewFactory.CreateUserMessageDialog(this.ActiveWindow).ShowDialog(userMessageType, header, message, buttons, this.ActiveWindow);

            // Dispatcher.Invoke runs the dialog on the UI thread and waits for it, so result is
            // set before it is read below; without a dispatcher the dialog runs on the calling
            // thread.
            if (Application.Current != null && Application.Current.Dispatcher != null)
            {
                Application.Current.Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }

            return result == true;
        }

        public InlineMessage GetInlineMessage(IProduct currentProduct, bool isSimulatedMode, bool containsInvalidParameters, IUserAuthorization userAuthorization)
        {
            return this.viewFactory.CreateInlineMessage(currentProduct, isSimulatedMode, containsInvalidParameters, userAuthorization);
        }

        public void Dispose()
        {
            this.baseHost = null;
            
            // Only popup hosts that are still enabled are closed; navigable hosts are just dropped
            // with the stack.
            foreach (var item in this.ViewStack)
            {
                var popUpWindow = item.Host as IPopUpWindow;
                if (popUpWindow != null && popUpWindow.IsEnabled)
                {
                    popUpWindow.Close();
                }
            }
            this.ViewStack.Clear();
            Instance = null;
        }
    }
}
