using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Views;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    class ProductValidator : IProductValidator
    {
        private const string RemoteSoftwareClientId = "000000";

        private readonly IUserManager userManager;
        private readonly ICentralConfigurationManager centralConfigurationManager;

        public ProductValidator(IUserManager user, ICentralConfigurationManager centralConfiguration)
        {
            userManager = user;
            centralConfigurationManager = centralConfiguration;
        }

        public IMainView MainView { get; set; }

        public void CheckLockedNodes(IEswpsProduct currentProduct)
        {
            Tracer.TraceVerboseEntered(currentProduct);
            Tracer.TraceBusinessTask("Verifying locked nodes");

            IList<ICentralNode> lockedNodes = new List<ICentralNode>();
            if (currentProduct.ProductMismatch != null && currentProduct.ProductMismatch.CentralNodesLocked)
            {
                lockedNodes = (from e in currentProduct.CentralNodes where e.IsLocked && !IsRemoteSoftwareDownloadLock(e) select e).ToList();
                if (lockedNodes.Count > 0 && ShouldWarningBeShown(currentProduct, lockedNodes))
                {
                    MainView.Show(MessageView.MessageType.Warning, Common.Resources.UiTexts.msgLockedNodes, Common.Resources.UiTexts.msgLockedNodes_Hdr);
                    string nodeNames = string.Join(", ", (from e in lockedNodes select e.NodeName.VerboseIdentifier).ToArray());
                    Tracer.TraceBusinessTask(@"Locked nodes verification finished - NOK - " + nodeNames);
                    Tracer.TraceVerboseLeaving();
                    return;
                }
            }
            Tracer.TraceBusinessTask("Locked nodes verification finished - OK");
            Tracer.TraceVerboseLeaving();
        }

        private bool IsRemoteSoftwareDownloadLock(ICentralNode node)
        {
            return node != null && node.IsLocked && node.LockStatus != null && node.LockStatus.ClientId == RemoteSoftwareClientId;
        }

        /// <summary>
        /// ECUs/TCUs previously locked by the current user can still be reprogrammed, perhaps an unlock event has not yet been received by the adapter. 
        /// This method checks that the locked nodes actually were locked by the current user and not some other user. 
        /// </summary>
        private bool ShouldWarningBeShown(IEswpsProduct product, IList<ICentralNode> lockedNodes)
        {
            // No warning below VEA 3.1.0. BUT nodes are locked if an error occurs.
            if (product.ElectricalArchitecture.Architecture <= ElectricalArchitecture.Type.VECU_SWDL1_SAE || lockedNodes.Count == 0)
            {
                return false;
            }

            // check if the user locked the relevant nodes
            if (lockedNodes.All(o => o.LockStatus != null && o.LockStatus.ClientId == userManager.CurrentUser.ClientId))
            {
                IList<Job> cachedJobs = centralConfigurationManager.GetCachedJobs(product);

                // no cache available but locked nodes => warn
                if (cachedJobs == null)
                {
                    return true;
                }

                // In some cases job caching will fail. This must not lead to a warning. Search for the nodes in all jobs and warn only if
                // they are not reprogrammable at all.
                foreach (ICentralNode lockedNode in lockedNodes)
                {
                    ICentralNode node = lockedNode;
                    bool inSomeJob = cachedJobs.Any(p => p.StoredNodes != null && p.StoredNodes.Any(q => string.Compare(q.NodeId.ToString(), node.NodeName.NodeIdString(), System.StringComparison.InvariantCulture) == 0));
                    if (!inSomeJob)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        public void CheckUnreliableData(IEswpsProduct eswpsProduct)
        {
            if ((!userManager.IsOnlineAndConnected() && !eswpsProduct.IsCentralDataValid) || !eswpsProduct.IsProductDataValid)
            {
                MainView.ShowMessage(Views.MainView.MessageType.Warning, Common.Resources.UiTexts.msgUnreliableCentralData, Common.Resources.UiTexts.msgUnreliableCentralData_Hdr);
            }
        }

        public void CheckMultiCanSupport(IEswpsProduct eswpsProduct)
        {
            if (eswpsProduct.NeedsMultipleCanSupport)
            {
                MainView.Show(MessageView.MessageType.Warning, Common.Resources.UiTexts.msgMultiCanSupport, Common.Resources.UiTexts.msgMultiCanSupport_Hdr);
            }
        }
    }
}
