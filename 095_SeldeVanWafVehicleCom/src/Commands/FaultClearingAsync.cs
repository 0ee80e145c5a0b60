using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Commands
{
    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.IFaultClearing.FaultClearingProgressChanged" /> event occured or was handled.
    /// </summary>
    public class FaultClearingProgressChangedArgs : ProgressChangedEventArgs
    {
        #region Private Fields

        private IList<INode> _nodes;

        #endregion Private Fields

        #region Public Constructors

        public FaultClearingProgressChangedArgs(IList<INode> nodes, int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            _nodes = nodes;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The nodes of the fault clearing request that progress has changed.
        /// </summary>
        public IList<INode> Nodes
        {
            get { return _nodes; }
        }

        #endregion Public Properties
    }

    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.IFaultClearing.FaultClearingAsyncCompleted" /> event occured or was handled.
    /// </summary>
    public class FaultClearingAsyncCompletedArgs : AsyncCompletedEventArgs
    {
        #region Private Fields

        private IFaultClearingResults _faultClearingResults;

        #endregion Private Fields

        #region Public Constructors

        public FaultClearingAsyncCompletedArgs(IFaultClearingResults faultClearingResult, Exception e, bool cancelled, object userState)
            : base(e, cancelled, userState)
        {
            _faultClearingResults = faultClearingResult;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The fault results of the fault clearing async.
        /// </summary>
        public IFaultClearingResults FaultClearingResults
        {
            get
            {
                RaiseExceptionIfNecessary();
                return _faultClearingResults;
            }
        }

        #endregion Public Properties
    }
}
