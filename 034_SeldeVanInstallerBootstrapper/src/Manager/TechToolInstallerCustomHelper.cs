/*
 * Supplies a fixed, hard-coded installer setup: a customer user type and exactly one installation
 * type, for Tech Tool. MyGetInstallationTypes builds that installation type in a single object
 * initializer, with its package list, two extensions and four component groups, and returns it
 * inside a one-element list. Every value is a literal, so nothing is read from disk, registry or
 * network, and the result is the same on each call. Each package set is written twice, once as an
 * IPackage list (Packages) and once as a Model.Package list (PackagesXml), and in every place here
 * the two copies hold the same ids in the same order. No state is shared between calls, and no
 * call order is needed.
 */
using System.Collections.Generic;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.Bootstrapper.Model;
using SeldeVan.Installer.GUI.ViewModel;
using SeldeVan.Installer.HelperClasses;
using System.Windows;
using SeldeVan.Baf.Common;
using System.Security.Cryptography;
using SeldeVan.Installer.Bootstrapper.Properties;
using SeldeVan.Installer.GUI.PageViews;
using SeldeVan.Installer.Bootstrapper.PageViews;
using SeldeVan.Installer.Bootstrapper.CloudServices;
using SeldeVan.Installer.Bootstrapper.WebServices.CLUP;
using SeldeVan.Installer.Engine;
using SeldeVan.Installer.Bootstrapper.Model.ExtensionModel;
using SeldeVan.Installer.Bootstrapper.Policy;
using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Static holder with no fields, so both methods can be called at any time and in any order.
    /// </summary>
    public static class TechToolInstallerCustomHelper
    {
        /// <summary>
        /// Takes no input and does not inspect the environment, so the user type is fixed rather
        /// than detected.
        /// </summary>
        public static UserType MyGetUserType()
        {
            // Matches the UserType set on the installation type built below, so the two methods
            // agree.
            return UserType.Customer;

        }
        /// <summary>
        /// Allocates a new list and new objects on every call, so a caller that edits the returned
        /// installation type does not change what a later call returns.
        /// </summary>
        public static List<IInstallationType> MyGetInstallationTypes()
        {
            // Ends up holding exactly one entry, so callers that pick the first or only
            // installation type always get the Tech Tool one.
            List<IInstallationType> iInstallationTypes = new List<IInstallationType>();

            // The top-level package order is n1, n3, n4, n5, n6, n7, n2, n8, and only n1 names an
            // extension (e1). The component groups are common (n1, n3 to n7), normal (empty), dev
            // (d2) and rmi (empty), repeated identically in ComponentsXML and Components.
            // DownloadSize and InstallSize start at 0, Install is false, Enable is true, and the
            // missing-package list is empty with HasMissingPackages false.
            IInstallationType iInstallationType = new MyInstallationType()
            {
                UserType = UserType.Customer,
                ErrorText = null,
                SynchronizeSybeNia = false,
                VerifyClientID = false,
                OrderId = 1,
                Id = 1,
                Title = "Tech Tool",
                Description = "Standard installation (recommended)",
                PackageIds = new MyComponents()
                {
                    Id = null,
                    Packages = new List<IPackage>
                    {
                        new Package(){Id = "n1", Extension = "e1"},
                        new Package(){Id = "n3", Extension = null},
                        new Package(){Id = "n4", Extension = null},
                        new Package(){Id = "n5", Extension = null},
                        new Package(){Id = "n6", Extension = null},
                        new Package(){Id = "n7", Extension = null},
                        new Package(){Id = "n2", Extension = null},
                        new Package(){Id = "n8", Extension = null}
                    },
                    PackagesXml = new List<Model.Package>
                    {
                        new Package(){Id = "n1", Extension = "e1"},
                        new Package(){Id = "n3", Extension = null},
                        new Package(){Id = "n4", Extension = null},
                        new Package(){Id = "n5", Extension = null},
                        new Package(){Id = "n6", Extension = null},
                        new Package(){Id = "n7", Extension = null},
                        new Package(){Id = "n2", Extension = null},
                        new Package(){Id = "n8", Extension = null}
                    }
                },
                ExtensionsXML = null,

                Extensions = new List<IExtension>
                {
                new Extension
                {
                    // Extension e1 is the one that package n1 points to through its Extension
                    // value.
                    Id = "e1",
                    ExtensionsXML = null,
                    Extensions = new List<IComponents>
                    {
                        new MyComponents()
                        {
                            // Within e1, the dev group holds d1, while the rmi and normal groups
                            // both hold the same single package, n2.
                            Id = "dev",
                            Packages
                            = new List<IPackage>
                            {
                                new Package(){Id = "d1", Extension = null}
                            },
                            PackagesXml = new List<Model.Package>
                            {
                                new Package(){Id = "d1", Extension = null}
                            }
                        },
                        new MyComponents()
                        {
                            Id = "rmi",
                            Packages = new List<IPackage>
                            {
                                new Package(){Id = "n2", Extension = null}
                            },
                            PackagesXml = new List<Model.Package>
                            {
                                new Package(){Id = "n2", Extension = null}
                            }
                        },
                        new MyComponents()
                        {
                            Id = "normal",
                            Packages = new List<IPackage>
                            {
                                new Package(){Id = "n2", Extension = null}
                            },
                            PackagesXml = new List<Model.Package>
                            {
                                new Package(){Id = "n2", Extension = null}
                            }
                        }
                    }
                },
                new Extension()
                {
                    Id = "e2",
                    ExtensionsXML = null,
                    Extensions = new List<IComponents>
                    {
                        new MyComponents()
                        {
                            // Extension e2 mirrors e1's layout: dev holds d2, and rmi and normal
                            // both hold n8.
                            Id = "dev",
                            Packages = new List<IPackage>
                            {
                                new Package(){Id = "d2", Extension = null}
                            },
                            PackagesXml = new List<Model.Package>
                            {
                                new Package(){Id = "d2", Extension = null}
                            }
                        },
                        new MyComponents()
                        {
                            Id = "rmi",
                            Packages = new List<IPackage>
                            {
                                new Package(){Id = "n8", Extension = null}
                            },
                            PackagesXml = new List<Model.Package>
                            {
                                new Package(){Id = "n8", Extension = null}
                            }
                        },
                        new MyComponents()
                        {
                            Id = "normal",
                            Packages = new List<IPackage>
                            {
                                new Package(){Id = "n8", Extension = null}
                            },
                            PackagesXml = new List<Model.Package>
                            {
                                new Package(){Id = "n8", Extension = null}
                            }
                        }
                    }
                }

                },

                ComponentsXML =
                     new List<MyComponents>()
                     {
                          new MyComponents(){Id="common",Packages= new List<IPackage>{new Package(){Id = "n1", Extension = "e1" },new Package(){Id = "n3" , Extension = null},new Package(){Id = "n4" , Extension = null },new Package(){Id = "n5" , Extension = null},new Package(){Id = "n6" , Extension = null},new Package(){Id = "n7", Extension = null }},
                          PackagesXml = new List<Model.Package>{new Package(){Id = "n1", Extension = "e1" },new Package(){Id = "n3" , Extension = null},new Package(){Id = "n4" , Extension = null },new Package(){Id = "n5" , Extension = null},new Package(){Id = "n6" , Extension = null},new Package(){Id = "n7", Extension = null }}},
                        new MyComponents(){Id="normal",Packages=new List<IPackage> { }, PackagesXml = new List<Model.Package>{}},
                        new MyComponents(){Id="dev",Packages = new List<IPackage>{ new Package(){Id = "d2" , Extension = null}},PackagesXml = new List<Model.Package>{ new Package(){Id = "d2" , Extension = null}}},
                        new MyComponents(){Id="rmi",Packages = new List<IPackage> { }, PackagesXml = new List<Model.Package>{}},
                     },
                     Components = new List<IComponents>
                     {
                         new MyComponents(){Id="common",Packages= new List<IPackage>{new Package(){Id = "n1", Extension = "e1" },new Package(){Id = "n3" , Extension = null},new Package(){Id = "n4" , Extension = null },new Package(){Id = "n5" , Extension = null},new Package(){Id = "n6" , Extension = null},new Package(){Id = "n7", Extension = null }},
                          PackagesXml = new List<Model.Package>{new Package(){Id = "n1", Extension = "e1" },new Package(){Id = "n3" , Extension = null},new Package(){Id = "n4" , Extension = null },new Package(){Id = "n5" , Extension = null},new Package(){Id = "n6" , Extension = null},new Package(){Id = "n7", Extension = null }}},
                        new MyComponents(){Id="normal",Packages=new List<IPackage> { }, PackagesXml = new List<Model.Package>{}},
                        new MyComponents(){Id="dev",Packages = new List<IPackage>{ new Package(){Id = "d2" , Extension = null}},PackagesXml = new List<Model.Package>{ new Package(){Id = "d2" , Extension = null}}},
                        new MyComponents(){Id="rmi",Packages = new List<IPackage> { }, PackagesXml = new List<Model.Package>{}}
                     },

                      DownloadSize=0L,
                       InstallSize=0L,
                        TotalInstallSizeString=null,
                        Install = false,
                         MissingPackages=new List<string>(),
                          HasMissingPackages=false,
                           Enable=true
            };
            // This is the only Add, so the list's Count is always 1.
            iInstallationTypes.Add(iInstallationType);
            // Returns the caller's own new list, which holds the single Tech Tool installation
            // type.
            return iInstallationTypes;
        }

    }
}
