using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	/// <summary>
	/// Operations that can be specified in call to ESW upon software update.
	/// These are available for inspection at ESW.
	/// These are defined in the ESW specification for ESW Interface.
	/// The Operation in a OrderCampaign is currently always Unknown, and it is in reality a CampaignOperation
	/// that sets the real Operation.
	/// </summary>
	[Serializable]
	public enum Operation
	{
		Unknown,
		Update,
		Refresh,
		Replace,
		Campaign,
		ChangeLanguage,
		Warehouse,
		ForceVDA,
		Kit,
		PreReleaseVerification,
		OfflineKit,
		ResolveProduct,
		ResolveNode,
    ServiceKit,
		SingleUpdate
	}
}
