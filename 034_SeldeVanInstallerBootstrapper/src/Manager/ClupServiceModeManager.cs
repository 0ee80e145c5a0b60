/*
 * Declares a manager with no members of its own, so all its behavior comes from ManagerBase and
 * callers reach it through IClupServiceModeManager.
 */
using System.ServiceProcess;
using SeldeVan.Installer.Bootstrapper.Client;
using SeldeVan.Installer.HelperClasses.Enum;
using SeldeVan.Installer.HelperClasses.Controller;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Common;
using SeldeVan.Installer.Bootstrapper.Events;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    public class ClupServiceModeManager : ManagerBase, IClupServiceModeManager
    {
    }
}
