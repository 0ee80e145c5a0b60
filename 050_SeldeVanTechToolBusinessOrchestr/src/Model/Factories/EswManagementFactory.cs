using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using TE=SeldeVan.Waf.Services.Common;
using W=SeldeVan.Waf.EswManagement.Services;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Factories
{
    /// <summary>
    /// Class for creating instances of ESWM service wrapper classes.
    /// </summary>
    public class EswManagementFactory : IEswManagementFactory
    {

        /// <summary>
        /// Configured mapper for Automapper.
        /// </summary>
        readonly IMapper mapper;

        /// <summary>
        /// Creates new instance of <see cref="EswManagementFactory"/>
        /// </summary>
        /// <param name="mapper">Automapper</param>
        public EswManagementFactory(IMapper mapper)
        {
            this.mapper = mapper;
        }



        /// <summary>
        /// Creates an object of type <see cref="W.SoftwareLockNodeInformation"/>.
        /// </summary>
        /// <param name="logicalNodes"> the list of logical nodes from service data object</param>
        /// <param name="lockStatus">lock status of the system</param>
        /// <param name="date">lock date</param>
        /// <param name="clientId">client that does the lock</param>
        /// <returns>An instance of <see cref="W.SoftwareLockNodeInformation"/> service data object </returns>
        public W.SoftwareLockNodeInformation CreateSoftwareLockNodeInformation(IList<BusinessOrchestrator.Model.Entities.LogicalNode> logicalNodes, NodeLockStatus lockStatus, DateTime date,string clientId)
        {

            return new W.SoftwareLockNodeInformation
            {
                LockStatus = mapper.Map<NodeLockStatus, W.NodeLockStatus>(lockStatus),
                ClientId = clientId,
                Date = date,
                Nodes = logicalNodes.Select(ln => mapper.Map<NodeId, TE.NodeId>(ln.VcsNode.NodeId)).ToList()
            };
        }
    }
}
