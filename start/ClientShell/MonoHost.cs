using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace SeldeVan.Baf.Core.Ui
{
    /// <summary>
    /// What the shell needs to run its non-WPF work: the assemblies a plugin or initializer loaded from its own folder
    /// depend on are found beside it; and on Mono, which has no WPF, the WPF types that members of the Baf interfaces
    /// name in their signatures (ImageSource, Window) are given as empty types, so the classes that implement those
    /// interfaces (UiActionControl, UiActionFacade, the error handler) can load. Nothing here shows anything.
    /// </summary>
    public static class MonoHost
    {
        private static readonly object Sync = new object();
        private static Assembly presentationCore;
        private static Assembly presentationFramework;
        private static bool installed;

        public static void Install()
        {
            lock (Sync)
            {
                if (installed)
                {
                    return;
                }

                installed = true;
                AppDomain.CurrentDomain.AssemblyResolve += Resolve;
            }
        }

        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name).Name;
            var isMono = Type.GetType("Mono.Runtime") != null;

            lock (Sync)
            {
                if (isMono && name == "PresentationCore")
                {
                    return presentationCore ?? (presentationCore = Emit(name, "System.Windows.Media.ImageSource"));
                }

                if (isMono && name == "PresentationFramework")
                {
                    return presentationFramework ?? (presentationFramework = Emit(name, "System.Windows.Window"));
                }
            }

            var file = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location))
                .Select(a => Path.GetDirectoryName(a.Location))
                .Distinct()
                .SelectMany(folder => new[] { Path.Combine(folder, name + ".dll"), Path.Combine(folder, name + ".exe") })
                .FirstOrDefault(File.Exists);

            return file == null ? null : Assembly.LoadFrom(file);
        }

        private static Assembly Emit(string assemblyName, string typeName)
        {
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(assemblyName), AssemblyBuilderAccess.Run);
            assembly.DefineDynamicModule(assemblyName).DefineType(typeName, TypeAttributes.Public | TypeAttributes.Class).CreateType();
            return assembly;
        }
    }
}
