/*
 * Resolves instances of T from a Unity container chosen by the concrete factory's type name,
 * turning a key into a registration name. Create tries the full key first, then the key cut at its
 * last dot, then the unnamed registration. Unity resolution failures and cast failures are wrapped
 * in UnityConfigurationException. Disposing only sets a flag that makes later Create calls throw.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Factories
{
    using System;

    using Microsoft.Practices.Unity;
    using SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions;

    public abstract class UnityFactoryBase<T> : UnityFactoryBase, IFactory<T>, IDisposable
    {
        #region Fields
        private bool isDisposed;
        #endregion

        #region Constructors
        protected UnityFactoryBase()
            : base(null)
        {
            // Uses the runtime type rather than the base type, so each subclass reads the
            // container named after itself, for example a subclass named XFactory reads container
            // "XFactory".
            this.ContainerName = this.GetType().Name;
        }
        #endregion

        #region Public Properties
        public string ContainerName { get; private set; }
        #endregion

        #region Public Methods and Operators
        public virtual T Create(object key)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                ServiceWrapperUnityContainer container = this.GetUnityContainer(this.ContainerName);

                // A null key becomes empty, and an empty or whitespace key resolves the default,
                // unnamed registration.
                string name = (key == null) ? string.Empty : key.ToString();

                // Only try to resolve if the registration key is a valid service.
                if (string.IsNullOrWhiteSpace(name))
                {
                    return container.Resolve<T>();
                }

                if (container.GetMappedTypeWithMappingName(typeof(T), name) != null)
                {
                    return container.Resolve<T>(name);
                }

                // The name contains a method name => substring until last '.'
                int lastDotIndex = name.LastIndexOf('.');
                if (lastDotIndex < 0)
                {
                    return container.Resolve<T>();
                }

                name = name.Substring(0, lastDotIndex);

                // Example: key "A.B.Run" with no mapping under that full name is cut to "A.B"; if
                // "A.B" is mapped it is resolved by that name, otherwise the unnamed registration
                // is resolved.
                return container.GetMappedTypeWithMappingName(typeof(T), name) != null
                    ? container.Resolve<T>(name)
                    : container.Resolve<T>();
            }
            catch (Microsoft.Practices.Unity.ResolutionFailedException exception)
            {
                throw new UnityConfigurationException(
                    string.Format("Failed to resolve '{0}'.", typeof(T).FullName),
                    exception);
            }
            catch (InvalidCastException exception)
            {
                throw new UnityConfigurationException(
                    string.Format("Failed to resolve '{0}'.", typeof(T).FullName),
                    exception);
            }
        }


        #endregion

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~UnityFactoryBase()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (!isDisposing)
            {
                return;
            }

            // Only explicit disposal sets the flag, because the finalizer path returns early; once
            // set, Create throws ObjectDisposedException.
            this.isDisposed = true;
        }
        #endregion
    }
}
