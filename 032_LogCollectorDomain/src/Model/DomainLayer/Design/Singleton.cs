/*
 * Lazily creates one instance of T per closed generic type through its non-public parameterless
 * constructor, using a double-checked lock so concurrent first calls build only one object.
 */
using System;
using System.Reflection;

namespace LogCollectorDomain.Model.DomainLayer.Design
{
    public class Singleton<T> where T : class
    {
        /// <summary>
        /// volatile, so a thread outside the lock sees a fully published reference after the first
        /// null check.
        /// </summary>
        private static volatile T _instance;

        private static object _lock = new object();

        /// <summary>
        /// Singleton.
        /// </summary>

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            ConstructorInfo ci = typeof(T).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null);

                            // With NonPublic, GetConstructor finds private, protected or internal
                            // constructors; an internal one (IsAssembly) is rejected, as is a
                            // missing one.
                            if (ci == null || ci.IsAssembly)
                            {
                                // non-public ctor found is 'internal' or no default ctor available
                                throw new SingletonException($"A private or protected constructor is missing for '{typeof(T).Name}'.");
                            }

                            _instance = (T)ci.Invoke(null);
                        }
                    }
                }
                return _instance;
            }
        }
    }
}
