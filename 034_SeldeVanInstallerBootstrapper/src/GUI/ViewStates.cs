using System;
using System.Windows.Controls;
using SeldeVan.Installer.Bootstrapper.Model;
using SeldeVan.Installer.Bootstrapper.ViewModel;
using SeldeVan.Installer.GUI.PageViews;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.GUI
{
    /// <summary>
    /// A wizard view state whose view is created once, bound to its view model from the locator.
    /// </summary>
    public abstract class PageViewState : ViewState
    {
        private UserControl view;

        protected PageViewState(string header, ActionType actionType, FooterButtonType button1, FooterButtonType button2,
            FooterButtonType button3, Func<ViewModelLocator, UserControl> createView)
        {
            Header = header;
            ActionType = actionType;
            FooterButton1 = button1;
            FooterButton2 = button2;
            FooterButton3 = button3;
            View = () => view ?? (view = createView(new ViewModelLocator()));
        }
    }

    public class ErrorViewState : PageViewState
    {
        public ErrorViewState()
            : base("Tech Tool cannot be installed", ActionType.ErrorView, FooterButtonType.None, FooterButtonType.None, FooterButtonType.Finish,
                   locator => new ErrorView { DataContext = locator.ErrorViewModel })
        {
        }
    }

    public class WelcomeViewState : PageViewState
    {
        public WelcomeViewState()
            : base("Welcome to the Tech Tool installer", ActionType.Welcome, FooterButtonType.None, FooterButtonType.None, FooterButtonType.Next,
                   locator => new WelcomeView { DataContext = locator.WelcomeViewModel })
        {
        }
    }

    public class LicenceViewState : PageViewState
    {
        public LicenceViewState()
            : base("Licence agreement", ActionType.LicenceAgreement, FooterButtonType.Back, FooterButtonType.None, FooterButtonType.Ok,
                   locator => new LicenceView { DataContext = locator.LicenceViewModel })
        {
        }
    }

    public class LoginViewState : PageViewState
    {
        public LoginViewState()
            : base("Log in", ActionType.Login, FooterButtonType.Back, FooterButtonType.None, FooterButtonType.Next,
                   locator => new LoginView { DataContext = locator.LoginViewModel })
        {
        }
    }

    public class UserConsentViewState : PageViewState
    {
        public UserConsentViewState()
            : base("User consent", ActionType.UserConsent, FooterButtonType.Back, FooterButtonType.None, FooterButtonType.Next,
                   locator => new UserConsentView { DataContext = locator.UserConsentViewModel })
        {
        }
    }

    public class InstallationTypeSelectionViewState : PageViewState
    {
        public InstallationTypeSelectionViewState()
            : base("Select installation type", ActionType.InstallationType, FooterButtonType.Back, FooterButtonType.None, FooterButtonType.Ok,
                   locator => new InstallationTypeSelectionView { DataContext = locator.InstallationTypeSelectionViewModel })
        {
        }
    }

    public class ClupServiceModeViewState : PageViewState
    {
        public ClupServiceModeViewState()
            : base("Update services", ActionType.ClupServiceMode, FooterButtonType.Back, FooterButtonType.None, FooterButtonType.Next,
                   locator => new ClupServiceModeView { DataContext = locator.ClupServiceModeViewModel })
        {
        }
    }

    public class InstallationViewState : PageViewState
    {
        public InstallationViewState()
            : base("Installing Tech Tool", ActionType.Removal, FooterButtonType.None, FooterButtonType.Cancel, FooterButtonType.Next,
                   locator => new InstallationView { DataContext = locator.InstallationViewModel })
        {
        }
    }

    public class UpdateViewState : PageViewState
    {
        public UpdateViewState()
            : base("Updating Tech Tool", ActionType.Update, FooterButtonType.None, FooterButtonType.Cancel, FooterButtonType.Next,
                   locator => new UpdateView { DataContext = locator.UpdateViewModel })
        {
        }
    }

    public class FinishedViewState : PageViewState
    {
        public FinishedViewState()
            : base("Tech Tool setup finished", ActionType.Finished, FooterButtonType.None, FooterButtonType.None, FooterButtonType.Finish,
                   locator => new FinishedView { DataContext = locator.FinishedViewModel })
        {
        }
    }
}
