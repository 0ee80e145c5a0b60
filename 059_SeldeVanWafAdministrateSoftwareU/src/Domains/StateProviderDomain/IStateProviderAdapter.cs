/*
 * Keeps callbacks keyed by chassis id. Callers can register or remove one action, remove every
 * action for a chassis, or clear all registrations.
 */
using System;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.StateProviderDomain
{
	[Trace]
	public interface IStateProviderAdapter : IAdapter
	{
		void RegisterActionForChassisId(ProductSoftwareDomain.ChassisId chassisId, Action action);

		void UnregisterActionForChassisId(ProductSoftwareDomain.ChassisId chassisId, Action action);

		void UnregisterActionsForChassisId(ProductSoftwareDomain.ChassisId chassisId);

		void UnregisterAllActions();
	}
}
