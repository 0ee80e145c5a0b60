using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Commands
{
    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.IFaultRequest.FaultRequestProgressChanged" /> event occured or was handled.
    /// </summary>
    public class FaultRequestProgressChangedArgs : ProgressChangedEventArgs
    {
        #region Private Fields

        private IList<IFault> _faults;

        #endregion Private Fields

        #region Public Constructors

        public FaultRequestProgressChangedArgs(IList<IFault> faults, int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            _faults = faults;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The faults of the faults request that progress has changed.
        /// </summary>
        public IList<IFault> Faults
        {
            get { return _faults; }
        }

        #endregion Public Properties
    }

    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.IFaultRequest.FaultRequestAsyncCompleted" /> event occured or was handled.
    /// </summary>
    public class FaultRequestAsyncCompletedArgs : AsyncCompletedEventArgs
    {
        #region Private Fields

        private IFaultResults _faultResults;

        #endregion Private Fields

        #region Public Constructors

        public FaultRequestAsyncCompletedArgs(IFaultResults faultResult, Exception e, bool cancelled, object userState)
            : base(e, cancelled, userState)
        {
            _faultResults = faultResult;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The fault results of the fault request async.
        /// </summary>
        public IFaultResults FaultResults
        {
            get
            {
                RaiseExceptionIfNecessary();
                return _faultResults;
            }
        }

        #endregion Public Properties
    }
}
