using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Commands
{
    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.INodeRequest.NodeRequestProgressChanged" /> event occured or was handled.
    /// </summary>
    public class NodeRequestProgressChangedArgs : ProgressChangedEventArgs
    {
        #region Private Fields

        private List<INode> _nodes;

        #endregion Private Fields

        #region Constructors

        internal NodeRequestProgressChangedArgs(List<INode> nodes, int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            _nodes = nodes;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The nodes of the nodes request that progress has changed.
        /// </summary>
        public List<INode> Nodes
        {
            get { return _nodes; }
        }

        #endregion Public Properties
    }

    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.INodeRequest.NodeRequestAsyncCompleted" /> event occured or was handled.
    /// </summary>
    public class NodeRequestAsyncCompletedArgs : AsyncCompletedEventArgs
    {
        #region Private Fields

        private readonly INodeResults _nodeResults;

        #endregion Private Fields

        #region Constructors

        internal NodeRequestAsyncCompletedArgs(INodeResults nodeResults, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _nodeResults = nodeResults;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The node results of the node request async.
        /// </summary>
        public INodeResults NodeResults
        {
            get
            {
                RaiseExceptionIfNecessary();
                return _nodeResults;
            }
        }

        #endregion Public Properties
    }
}
