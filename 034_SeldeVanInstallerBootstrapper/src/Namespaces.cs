// Namespaces of the bootstrapper that its files import but whose types are all declared elsewhere.
namespace SeldeVan.Installer.Bootstrapper.Client { }
namespace SeldeVan.Installer.Bootstrapper.Events { }
namespace SeldeVan.Installer.Bootstrapper.Service { }
namespace SeldeVan.Installer.Bootstrapper.WebServices.CLUP { }
namespace SeldeVan.Installer.Bootstrapper.ViewModel.Communication { }
namespace SeldeVan.Installer.Bootstrapper.CloudServices { }
namespace SeldeVan.Installer.Bootstrapper.Model.ExtensionModel { }
namespace SeldeVan.Installer.Bootstrapper.PageViews { }
namespace SeldeVan.Installer.GUI.ViewModel { }
namespace SeldeVan.Installer.HelperClasses.Model { }
namespace SeldeVan.Installer.HelperClasses.Common { }
namespace SeldeVan.Installer.HelperClasses.Controller { }
namespace SeldeVan.Installer.HelperClasses.Enum { }
namespace SeldeVan.Installer.HelperClasses.EventArguments { }
namespace SeldeVan.Installer.HelperClasses.Wrappers { }
