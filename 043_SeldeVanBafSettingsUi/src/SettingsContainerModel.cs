/*
 * Builds a list of settings plug-ins for one configured group, or for every group when no group
 * name is set, and applies or cancels their changes. The list is built on the first read of
 * SettingPluginsCollection. Each module's Path names an assembly file, a type and its view model type, which are
 * instantiated from that file; the module must be a WPF Control implementing ISettingsModule; a module
 * that fails any check is traced and left out. Changing AnonymousUser or ContainerName after the
 * list exists rebuilds it with new instances. Any plug-in whose change event reports a needed
 * restart sets RequiresRestart, and nothing in this class clears it.
 */
namespace SeldeVan.Baf.Settings.Ui
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting;
    using System.Windows.Controls;

    using Configuration;
    using Entities;

    using Utility;

    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Baf.Utility.ExceptionManagement;
    using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
    using SeldeVan.Baf.Utility.Interfaces.Settings;
    using SeldeVan.Baf.Utility.Tracing;

    #endregion

    /// <summary>
    /// The settings view model
    /// </summary>
    internal class SettingsContainerModel : NotifyPropertyChanged, ISettingsContainerModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContainerModel" /> class.
        /// </summary>
        public SettingsContainerModel()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContainerModel"/> class.
        /// </summary>
        /// <param name="containerName">Name of the container.</param>
        public SettingsContainerModel(string containerName)
            : this(true, containerName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContainerModel" /> class.
        /// </summary>
        public SettingsContainerModel(bool anonymousUser)
            : this(anonymousUser, null)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContainerModel"/> class.
        /// </summary>
        /// <param name="anonymousUser">if set to <c>true</c> [anonymous user].</param>
        /// <param name="containerName">Name of the container.</param>
        public SettingsContainerModel(bool anonymousUser, string containerName)
        {
            // The backing collection is still null here, so these setters only store values; no
            // plug-in is loaded until SettingPluginsCollection is first read.
            this.AnonymousUser = anonymousUser;
            this.ContainerName = containerName;
        }

        #region Properties

        /// <summary>
        /// The constructors that take no anonymousUser argument pass true, so by default only
        /// modules flagged for anonymous users are loaded.
        /// </summary>
        private bool anonymousUser;

        /// <summary>
        /// Gets or sets a value indicating whether [anonymous user].
        /// </summary>
        /// <value><c>true</c> if [anonymous user]; otherwise, <c>false</c>.</value>
        public bool AnonymousUser
        {
            get
            {
                return this.anonymousUser;
            }
            set
            {
                if (this.anonymousUser != value)
                {
                    this.anonymousUser = value;
                    // A rebuild happens only once the list exists; before that, the next read
                    // picks up the new value anyway. A rebuild creates fresh instances of every
                    // plug-in.
                    if (settingPluginsCollection != null)
                    {
                        InitializeSettingPluginsCollection(this.ContainerName);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [requires restart].
        /// </summary>
        /// <value><c>true</c> if [requires restart]; otherwise, <c>false</c>.</value>
        public bool RequiresRestart { get; protected set; }

        /// <summary>
        /// Null or empty selects every configured group; a name that is not configured yields an
        /// empty list.
        /// </summary>
        private string containerName;

        /// <summary>
        /// Gets or sets the name of the container.
        /// </summary>
        /// <value>The name of the container.</value>
        /// <remarks>This name should match the name as defined in SettingsConfiguration.SettingsModules collection.</remarks>
        public string ContainerName
        {
            get
            {
                return this.containerName;
            }
            set
            {
                // Null and empty both mean every group, but a switch between them still counts as
                // a change and triggers a rebuild.
                if (this.containerName != value)
                {
                    this.containerName = value;
                    if (settingPluginsCollection != null)
                    {
                        InitializeSettingPluginsCollection(this.ContainerName);
                    }
                }
            }
        }

        private ICollection<ISettingsModuleWrapper> settingPluginsCollection;

        /// <summary>
        /// Gets the setting plugin collection.
        /// </summary>
        public ICollection<ISettingsModuleWrapper> SettingPluginsCollection
        {
            get
            {
                // Initialization assigns a new collection before it reads the configuration, so
                // the field is never null after the first call, and later reads never retry
                // loading.
                if (settingPluginsCollection == null)
                {
                    InitializeSettingPluginsCollection(this.ContainerName);
                }

                return settingPluginsCollection;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Applies the changes.
        /// </summary>
        public void ApplyChanges()
        {
            Tracer.TraceVerboseEntered();

            // Reading the property here loads the plug-ins if nothing has read it yet.
            foreach (var settingPlugin in SettingPluginsCollection)
            {
                // Each plug-in has its own try block, so one that throws doesn't stop the rest
                // from applying.
                try
                {
                    // A false result is only traced as an error, while an exception is both traced
                    // and passed to the shared error handler.
                    bool success = settingPlugin.ApplyChanges();

                    if (success)
                    {
                        Tracer.TraceInformation("Plugin {0} succeded to apply changes (if any)", settingPlugin.Caption);
                    }
                    else
                    {
                        Tracer.TraceError("Plugin {0} failed to apply changes", settingPlugin.Caption);
                    }
                }
                catch (Exception ex)
                {
                    Tracer.TraceError("Plugin {0} failed to apply changes", settingPlugin.Caption);
                    ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Cancels this instance.
        /// </summary>
        public void Cancel()
        {
            // Each wrapper is itself an ISettingsModule that passes Cancel on to its module. There is
            // no try block here, so an exception from one plug-in's Cancel ends the loop and reaches the caller.
            foreach (ISettingsModule settingPlugin in this.SettingPluginsCollection)
            {
                settingPlugin.Cancel();
            }
        }
      
        #endregion

        #region Private methods

        /// <summary>
        /// Initializes the setting plugins collection.
        /// </summary>
        private void InitializeSettingPluginsCollection(string container)
        {
            Tracer.TraceVerboseEntered();

            // This replaces any earlier list, so wrappers from a previous build no longer appear
            // in it.
            this.settingPluginsCollection = new Collection<ISettingsModuleWrapper>();

            IEnumerable<SettingsModule> sectionModules;

            if (string.IsNullOrEmpty(container))
            {
                // All groups are flattened into one sequence. Distinct keeps only the first of any
                // modules that SettingsModule.Comparer treats as equal, so a module listed in
                // several groups loads once.
                sectionModules =
                    SettingsConfiguration.Instance.SettingsModules.SelectMany(
                        sm => { return sm.Value; }).Distinct(new SettingsModule.Comparer());
            }
            else if (SettingsConfiguration.Instance.SettingsModules.Keys.Contains(container))
            {
                sectionModules = SettingsConfiguration.Instance.SettingsModules[container];
            }
            else
            {
                sectionModules = new List<SettingsModule>();
            }

            // Everything for one module sits inside the try block, so any failure, including the
            // exceptions thrown below, is traced and only that module is skipped.
            foreach (var module in sectionModules)
            {
                try
                {
                    Tracer.TraceInformation("Prepare plugin, path={0}, id={1}, anonymousUser={2}", module.Path, module.Id, module.AnonymousUser);
                    // For an anonymous user, modules not flagged for anonymous users are skipped.
                    // For any other user, every module is loaded.
                    if (this.AnonymousUser && !module.AnonymousUser)
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(module.Id))
                    {
                        throw new InvalidOperationException(string.Format("Invalid module id for module \"{0}\".", module.Path));
                    }

                    // Path has the form file#type, with an optional ?suffix. For example,
                    // "Demo.dll#Demo.Panel?mode" gives the file "Demo.dll" and the type
                    // "Demo.Panel". Any segments after a second '#' are ignored.
                    var moduleInfo = module.Path.Split('#');
                    if (moduleInfo.Length < 2)
                    {
                        throw new InvalidOperationException(string.Format("Module path \"{0}\" is invalid.", module.Path));
                    }

                    // Text after '?' names the module's view model type, in the same file. Without
                    // a '?', element 0 is the whole type segment.
                    var className = moduleInfo[1].Split('?');

                    // This loads the assembly from the file path. With a view model type, the view
                    // model is created and handed to the module's constructor; without one, the
                    // module's public parameterless constructor is called. A missing file or type
                    // raises an exception that the catch below traces.
                    ObjectHandle handle = className.Length > 1
                        ? Activator.CreateInstanceFrom(moduleInfo[0], className[0], false, BindingFlags.Public | BindingFlags.Instance, null,
                                                       new[] { Activator.CreateInstanceFrom(moduleInfo[0], className[1]).Unwrap() }, null, null)
                        : Activator.CreateInstanceFrom(moduleInfo[0], className[0]);
                    if (handle == null)
                    {
                        throw new InvalidOperationException(string.Format("Invalid typename \"{0}\" in module \"{1}\".", className[0], moduleInfo[0]));
                    }

                    // The instance must be a WPF Control as well as an ISettingsModule, as checked
                    // next.
                    var monitor = handle.Unwrap() as Control;
                    if (monitor == null)
                    {
                        throw new InvalidOperationException(string.Format("Invalid unwrapping of module \"{0}\".", module.Path));
                    }

                    var settingsModule = monitor as ISettingsModule;
                    if (settingsModule == null)
                    {
                        Tracer.TraceError("Plugin with path={0} does not implement ISettingsModule", module.Path);
                        throw new InvalidOperationException(string.Format("Module '{0}' does not implement ISettingsModule.", module.Path));
                    }

                    // The handler captures this module and sets the flag only if the module
                    // reports a needed restart when the event fires. Once set, the flag stays
                    // true.
                    settingsModule.Changes += (sender, e) =>
                    {
                        if (settingsModule.ChangesRequireRestart)
                        {
                            this.RequiresRestart = true;
                        }
                    };

                    // The wrapper carries the configured id, help shortcut and anonymous flag
                    // along with the module instance.
                    ISettingsModuleWrapper wrapper = new SettingsModuleWrapper(settingsModule, module.Id, module.HelpShortcut, module.AnonymousUser);
                    settingPluginsCollection.Add(wrapper);
                    Tracer.TraceInformation("Plugin initialized, path={0}", module.Path);
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            Tracer.TraceVerboseLeaving();
            // This is raised after every build, including a first lazy load from the getter and
            // rebuilds from the setters, so bindings re-read the new collection.
            RaisePropertyChanged("SettingPluginsCollection");
        }

        #endregion
    }
}
