using System;
using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Factories
{
    public interface IEswManagementFactory
    {
        SoftwareLockNodeInformation CreateSoftwareLockNodeInformation(IList<LogicalNode> logicalNodes, NodeLockStatus lockStatus, DateTime date, string clientId);
    }
}
