/*
 * Loads an assembly file and returns the named type from it, or null when the assembly has no such
 * type.
 */
using System;
using System.Reflection;

namespace InstallationSupportTool.Managers
{
    internal class AssemblyManager
    {
        public Type LoadType(string path, string name)
        {
            Assembly assembly = Assembly.LoadFrom(path);
            Type type = assembly.GetType(name);
            return type;
        }
    }
}
