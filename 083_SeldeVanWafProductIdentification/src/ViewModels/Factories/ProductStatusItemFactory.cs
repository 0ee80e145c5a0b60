/*
 * Picks the single status item shown for the current product from its node mismatches, lock state,
 * connection and central-data state. CreateProductStatusItem tests the cases in priority order and
 * hands the locked case and the missing-or-cached case to helpers. It then sets readout time,
 * validity and link style on whichever item was chosen. Null central data counts as absent for the
 * blocking check, but not as explicitly missing.
 */
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;
using System;
using System.Linq;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories
{
	internal static class ProductStatusItemFactory
	{
		public static ProductStatusItem CreateProductStatusItem(
			System.Collections.Generic.IEnumerable<EcuMismatch> productMismatches, IEswpsProduct currentProduct, User currentUser)
		{
			// A physical node counts as present when any mismatch entry has PhysicalNodeMissing
			// set to OK; an empty list means no physical node.
			var hasAnyPhysicalNode = productMismatches.Any(em => em.PhysicalNodeMissing.HasValue && em.PhysicalNodeMissing.Equals(BusinessRules.MismatchType.OK));
			// FAIL needs central data known to be true, blocking mismatches and at least one
			// physical node.
			bool nodeMismatch = (currentProduct.CentralData ?? false) &&
				currentProduct.ProductMismatch.HasBlockingMismatches &&
				hasAnyPhysicalNode;

			ProductStatusItem psi;
			if (nodeMismatch)
			{
				psi = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_MISMATCH)
				{
					StatusMode = ProductStatusItem.StatusModes.FAIL,
					Description = UiTexts.msgStatusProductMismatch,
					DescriptionToolTip = UiTexts.msgStatusProductMismatch_Tip
				};
			}
			else if (currentProduct.ProductMismatch.CentralNodesLocked)
			{
				psi = GetLockedProductItemStatus(currentProduct, currentUser.ClientId);
			}
			else if ((currentProduct.CentralData.HasValue && !currentProduct.CentralData.Value) || !hasAnyPhysicalNode || !currentProduct.IsConnected)
			{
				// Reached when central data is explicitly false, no physical node was found, or
				// the product is not connected; null central data alone does not reach here.
				psi = GetDataMissingOrCachedProductItemStatus(currentProduct, hasAnyPhysicalNode);
			}
			else if (currentProduct.ProductMismatch.HasNonBlockingMismatches)
			{
				psi = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_MISMATCH)
				{
					StatusMode = ProductStatusItem.StatusModes.INFORMATION,
					Description = UiTexts.msgStatusProductMismatch_info,
					DescriptionToolTip = UiTexts.msgStatusProductMismatch_info_Tip
				};
			}
			else
			{
				psi = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_INFORMATION)
				{
					StatusMode = ProductStatusItem.StatusModes.OK,
					Description = UiTexts.msgStatusProductMismatch_info,
					DescriptionToolTip = UiTexts.msgStatusProductMismatch_info_Tip
				};
			}

			psi.ReadoutTime = currentProduct.ReloadedAt;
			psi.IsDateValid = currentProduct.IsProductDataValid;
			psi.DescriptionStyle = ItemType.LINK;

			return psi;
		}

		private static ProductStatusItem GetLockedProductItemStatus(IEswpsProduct product, string clientId)
		{
			ProductStatusItem psi;
			var lockedCentralNodes = product.CentralNodes.Where(e => e.IsLocked).ToList();
			// Gives ALERT when every locked node is locked by this user's client. Gives FAIL when
			// any lock belongs to another client or has no lock status. With no locked nodes, All
			// is true and the result is ALERT.
			if (lockedCentralNodes.All(o => o.LockStatus != null && o.LockStatus.ClientId == clientId))
			{
				psi = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_LOCKED)
				{
					StatusMode = ProductStatusItem.StatusModes.ALERT,
					Description = UiTexts.msgStatusProductMismatch_onlyLockedNodes,
					DescriptionToolTip = UiTexts.msgStatusProductMismatch_onlyLockedNodes_Tip
				};
			}
			else
			{
				psi = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_LOCKED)
				{
					StatusMode = ProductStatusItem.StatusModes.FAIL,
					Description = UiTexts.msgStatusProductMismatch_onlyLockedNodes,
					DescriptionToolTip = UiTexts.msgStatusProductMismatch_onlyLockedNodes_Tip
				};
			}
			return psi;
		}

		private static ProductStatusItem GetDataMissingOrCachedProductItemStatus(IEswpsProduct product, bool hasAnyPhysicalNode)
		{
			bool nodeMismatch = false;
			string message = string.Empty;
			// && binds tighter than ||, so this means central data explicitly false, or no
			// physical node.
			if (product.CentralData.HasValue && !product.CentralData.Value || !hasAnyPhysicalNode)
			{
				nodeMismatch = true;
				message += UiTexts.hdrNodeInformation_mismatch;
			}

			if (product.CentralData ?? false)
			{
				if (product.CentralDataRetrievedAt != null)
				{
					var days = TimeSpan.FromHours(24);
					// Central data retrieved 30 hours ago exceeds the 24-hour limit and adds the
					// cached-data line; data retrieved 20 hours ago does not.
					bool centralDataOutDated = DateTime.Now - product.CentralDataRetrievedAt.Value > days;
					if (centralDataOutDated)
					{
						nodeMismatch = true;
						// A newline is added only after earlier text, so the tooltip never starts
						// with an empty line.
						message += (!message.IsNullOrEmpty() ? "\n" : string.Empty) + UiTexts.msgProductDataMismatch_CachedProductData;
					}
				}
			}

			if (hasAnyPhysicalNode && !product.IsConnected)
			{
				nodeMismatch = true;
				message += (!message.IsNullOrEmpty() ? "\n" : string.Empty) + UiTexts.msgProductDataMismatch_CachedCentralData;
			}

			ProductStatusItem nodeMissingWarning = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_MISSING_DATA)
			{
				StatusMode = ProductStatusItem.StatusModes.ALERT,
				Description = UiTexts.msgStatusProductMismatch,
				DescriptionToolTip = message
			};

			ProductStatusItem nodeMissingWarningInfo = new ProductStatusItem(ProductStatusItem.Identifiers.NODE_MISSING_DATA)
			{
				StatusMode = ProductStatusItem.StatusModes.OK,
				Description = UiTexts.msgStatusProductMismatch_info,
				DescriptionToolTip = message
			};

			// Any reason found gives the ALERT item with the collected reasons as its tooltip;
			// otherwise the OK item is returned.
			if (nodeMismatch)
			{
				return nodeMissingWarning;
			}

			return nodeMissingWarningInfo;
		}
	}
}
