/*
 * Declares the factory that builds a SoftwareLockNodeInformation from logical nodes, a lock
 * status, a date and a client id. The aliases select this assembly's LogicalNode and
 * NodeLockStatus over the same-named types in the EswManagement namespace.
 */
using System;
using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.Waf.EswManagement.Services;
using LogicalNode = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.LogicalNode;
using NodeLockStatus = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.NodeLockStatus;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Factories
{
    public interface IEswManagementFactory
    {
        SoftwareLockNodeInformation CreateSoftwareLockNodeInformation(IList<LogicalNode> logicalNodes, NodeLockStatus lockStatus, DateTime date, string clientId);
    }
}
