/*
 * Decides how a product's chassis identifier is settled once nodes reporting different or missing
 * chassis ids have been seen. ResolveChassisIdDivergence first filters the product's physical
 * nodes through RemoveNodesWithInvalidChassisId, then counts the distinct chassis ids among the
 * nodes that remain. Depending on that count and on whether the user may enter an id, it either
 * assigns the id directly or builds a ChangeChassisIdViewModel with a matching view and stores it
 * in View and ViewTitle. The caller reads those two properties after the call, so they stay
 * unchanged when no branch applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SybeNia.Common.Entities;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using Tea2NodeId = SeldeVan.Waf.Services.Common.Tea2NodeId;
using J1587NodeId = SeldeVan.Waf.Services.Common.J1587NodeId;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    /// <summary>
    /// ViewModel for the ChassisIdDivergenceResolver.
    /// </summary>
    public class ChassisIdDivergenceResolver
    {
        #region Fields

        private readonly IProductProfileManager productProfileManager;

        private readonly IEswpsProduct product;

        /// <summary>
        /// When true, the user is given a dialog even when the nodes agree, and an empty-id case
        /// leads to the create dialog instead of nothing.
        /// </summary>
        private readonly bool userCanEnterChassisId;
        private readonly IUserManager userManager;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>The view.</value>
        public object View { get; set; }

        /// <summary>
        /// Gets or sets the view title.
        /// </summary>
        /// <value>The view title.</value>
        public string ViewTitle { get; set; }
        #endregion Properties

        #region ctor

        /// <summary>
        ///     Initializes a new instance of the <see cref="ChassisIdDivergenceResolver" /> class.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="productProfileManager"></param>
        /// <param name="userManager"></param>
        /// <param name="userCanEnterChassisId">if set to <c>true</c> [user can enter chassis identifier].</param>
        public ChassisIdDivergenceResolver(
            IEswpsProduct product,
            IProductProfileManager productProfileManager,
            IUserManager userManager,
            bool userCanEnterChassisId)
        {
            this.productProfileManager = productProfileManager;
            this.product = product;
            this.userCanEnterChassisId = userCanEnterChassisId;
            this.userManager = userManager;
        }

        #endregion ctor

        #region ResolveChassisIdDivergence

        /// <summary>
        ///     Resolves the chassis identifier divergence.
        /// </summary>
        public void ResolveChassisIdDivergence()
        {
            // Compared as strings, so nodes sharing one chassis id count once.
            var allChassisIds = new HashSet<string>();
            var validNodes = RemoveNodesWithInvalidChassisId(this.product);

            // When there is no divergence and the user may not enter an id, nothing is resolved
            // and only the final trace runs.
            if (this.product.ProductMismatch.PhysicalChassisIdDivergence || this.userCanEnterChassisId)
            {
                // Add all chassis ids to a set (removes duplicates ).
                foreach (var validNode in validNodes)
                {
                    // Example: nodes A and B report the same id and C reports another, giving a
                    // count of 2 and the conflict view.
                    allChassisIds.Add(validNode.ChassisId.ToString());
                }

                if (allChassisIds.Count == 0)
                {
                    if (this.userCanEnterChassisId)
                    {
                        Tracer.TraceInformation("Chassis Id doesnt exist");
                        // Without entry rights and with no valid ids, the product is left as it
                        // is.
                        this.CreateChassisId();
                    }
                }
                else if (allChassisIds.Count == 1)
                {
                    Tracer.TraceInformation("Product with unique chassis id");

                    if (this.userCanEnterChassisId)
                    {
                        // Even a single agreed id is offered for confirmation or change when the
                        // user has entry rights.
                        this.ChangeChassisId();
                    }
                    else
                    {
                        // With exactly one distinct id, every valid node carries it, so the first
                        // node is representative and the list cannot be empty here.
                        this.product.ChassisId = validNodes[0].ChassisId;
                    }
                }
                else if (allChassisIds.Count > 1)
                {
                    Tracer.TraceInformation("Product with multiple chassis id");
                    // The authorization flag goes to the view model, which uses it to choose the
                    // message text for the conflict dialog.
                    this.SelectProductChassisId(validNodes, this.userCanEnterChassisId);
                }
            }

            Tracer.TraceBusinessTask("Chassis IDs in nodes validated - OK");
        }

        /// <summary>
        /// Creates the chassis identifier.
        /// </summary>
        private void CreateChassisId()
        {
            Tracer.TraceVerboseEntered(this.product);

            // Uses the short constructor and does not call InitializeChangeChassisId, so no
            // current id is preselected and the user must type a series and number.
            this.View = new CreateChassisIdView(new ChangeChassisIdViewModel(this.productProfileManager, this.product, this.userManager));
            this.ViewTitle = UiTexts.strWarning;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Changes the chassis identifier.
        /// </summary>
        private void ChangeChassisId()
        {
            Tracer.TraceVerboseEntered(this.product);
            var changeChassisIdViewModel = new ChangeChassisIdViewModel(this.productProfileManager, this.product, this.userManager);
            // Must run before the view is built: it sets the message and label from the product's
            // current id and selects "use current chassis", which makes that id the valid choice
            // so OK is enabled at once.
            changeChassisIdViewModel.InitializeChangeChassisId();
            
            this.View = new ChangeChassisIdView(changeChassisIdViewModel);
            this.ViewTitle = UiTexts.hdrChangeChassisId;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Selects the product chassis identifier.
        /// </summary>
        /// <param name="validNodes">The valid nodes.</param>
        /// <param name="userAuthorizedToEnterChassisId">if set to <c>true</c> [user authorized to enter chassis identifier].</param>
        private void SelectProductChassisId(IList<IPhysicalNode> validNodes, bool userAuthorizedToEnterChassisId)
        {
            Tracer.TraceVerboseEntered();
            // Passing the filtered nodes lets the dialog list them; selecting one makes its
            // chassis id the value applied on OK.
            var changeChassisIdViewModel = new ChangeChassisIdViewModel(
                this.productProfileManager, this.product, this.userManager, validNodes, userAuthorizedToEnterChassisId);

            this.View = new ChassisIdConflictView(changeChassisIdViewModel);
            this.ViewTitle = UiTexts.hdrChangeChassisId;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Removes the nodes with invalid chassis id from the product and inform user of what nodes that where removed.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <returns></returns>
        private static IList<IPhysicalNode> RemoveNodesWithInvalidChassisId(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            string nodeNameWithoutChassisId = "";
            // A new list is built, and product.PhysicalNodes itself is left unchanged.
            var nodesWithValidChassisId = new List<IPhysicalNode>();

            foreach (IPhysicalNode node in product.PhysicalNodes)
            {
                if (node.NodeName.IsTea2)
                {
                    // The node type is assigned as Mid on a J1587NodeId held through the
                    // Tea2NodeId type, which is the form the BR-20 rule accepts.
                    Tea2NodeId tea2NodeId = new J1587NodeId();
                    tea2NodeId.Mid = node.NodeName.Type;

                    IChassisIdDivergence br020 = new Br020ChassisIdDivergence();
                    if (br020.GetChassisIdDivergence(tea2NodeId))
                    {
                        Tracer.TraceInformation("Removing node 220 for BR-20");
                        // Such nodes are skipped before the chassis id check, so they are neither
                        // kept nor reported as missing an id.
                        continue;
                    }
                }

                // A node with any non-null chassis id is kept whatever its architecture.
                if (node.ChassisId != null)
                {
                    nodesWithValidChassisId.Add(node);
                    continue;
                }

                // Only Tea2Plus nodes lacking an id are collected for the warning; other id-less
                // nodes are dropped silently.
                if (node.ElectricalArchitecture != null
                    && (node.ElectricalArchitecture.Architecture == ElectricalArchitecture.Type.Tea2Plus)
                    )
                {
                    nodeNameWithoutChassisId = nodeNameWithoutChassisId + "\n– " + node.DefaultCaption;
                }
            }

            if (!string.IsNullOrEmpty(nodeNameWithoutChassisId))
            {
                var nodesWithChassisIdMissing = nodeNameWithoutChassisId.Replace("\n ", ",");
                Tracer.TraceInformation("Nodes without valid ChassisId: " + nodesWithChassisIdMissing);
                // The captions go only to the trace; the warning shown to the user uses the fixed
                // resource text.
                nodeNameWithoutChassisId = UiTexts.msgNodeWithoutChassisId;
                MessageView.Show(MessageView.MessageType.Warning, nodeNameWithoutChassisId, UiTexts.msgNodeWithoutChassisId_Hdr);
            }

            Tracer.TraceVerboseLeaving(nodesWithValidChassisId);
            return nodesWithValidChassisId;
        }

        #endregion ResolveChassisIdDivergence
    }
}
