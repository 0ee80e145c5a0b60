using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Commands
{
    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.IReadinessRequest.ReadinessRequestProgressChanged" /> event occured or was handled.
    /// </summary>
    public class ReadinessRequestProgressChangedArgs : ProgressChangedEventArgs
    {
        #region Private Fields

        private IList<IReadiness> _readiness;

        #endregion Private Fields

        #region Public Constructors

        public ReadinessRequestProgressChangedArgs(IList<IReadiness> readiness, int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            _readiness = readiness;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The readiness results of the readiness request that progress has changed.
        /// </summary>
        public IList<IReadiness> Readiness
        {
            get { return _readiness; }
        }

        #endregion Public Properties
    }

    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.IReadinessRequest.ReadinessRequestAsyncCompleted" /> event occured or was handled.
    /// </summary>
    public class ReadinessRequestAsyncCompletedArgs : AsyncCompletedEventArgs
    {
        #region Private Fields

        private IReadinessResults _readinessResults;

        #endregion Private Fields

        #region Public Constructors

        public ReadinessRequestAsyncCompletedArgs(IReadinessResults readinessResult, Exception e, bool cancelled, object userState)
            : base(e, cancelled, userState)
        {
            _readinessResults = readinessResult;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The readiness results of the readiness request async.
        /// </summary>
        public IReadinessResults ReadinessResults
        {
            get
            {
                RaiseExceptionIfNecessary();
                return _readinessResults;
            }
        }

        #endregion Public Properties
    }
}
