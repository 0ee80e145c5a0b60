/*
 * Holds a user's names, password, client id, UserType and authentication flag, all of them
 * settable.
 */
using System;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IUser
    {
        String Username { get; set; }
        String RMIUsername { get; set; }
        String Password { get; set; }
        String ClientID { get; set; }
        UserType Type { get; set; }
        bool Authenticated { get; set; }
    }
}
