using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Client.Tests
{
    /// <summary>
    /// Mono has no WPF: classes whose virtual members take a System.Windows.Window (the error handler's
    /// dialog owner) cannot load. This gives the type loader an empty Window so the non-WPF logic of those
    /// classes can run in tests. Nothing here shows a window.
    /// </summary>
    internal static class WpfSignatures
    {
        private static Assembly presentationFramework;

        static WpfSignatures()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new AssemblyName(args.Name).Name == "PresentationFramework" ? Build() : null;
        }

        internal static void Provide()
        {
        }

        private static Assembly Build()
        {
            if (presentationFramework == null)
            {
                var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PresentationFramework"), AssemblyBuilderAccess.Run);
                var module = assembly.DefineDynamicModule("PresentationFramework");
                module.DefineType("System.Windows.Window", TypeAttributes.Public | TypeAttributes.Class).CreateType();
                presentationFramework = assembly;
            }

            return presentationFramework;
        }
    }
}
