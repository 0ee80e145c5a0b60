/*
 * Builds grid rows that compare a hardware component as read from the product (Physical) with its
 * central record (Central). The main row takes its mismatch type from the caller, while each
 * sub-hardware row computes one from the pair and the protocol. Both kinds flag a part-number
 * mismatch by comparing display part numbers. Both fall back to the header text when the
 * components carry no caption.
 */
using SeldeVan.Waf.ProductIdentification.Ui.Domains;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;
using ProductDomain = SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Extensions;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.Common;
using System.Collections.Generic;
using System.Linq;


namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories
{
	internal static class HardwareGridItemViewModelFactory
	{
		/// <summary>
		/// An explicit caption wins; only a null caption falls back to the component's own caption
		/// or the header text.
		/// </summary>
		public static HardwareGridItemViewModel CreateMainHardwareItem(LogicalPair<ProductDomain.HardwareComponent> hw, string headerText, MismatchType? mismatch, string caption)
		{
			return new HardwareGridItemViewModel
			{
				Caption = caption ?? CaptionForHardwareComponent(headerText, hw),
				HasPartnumberMismatch = hw.Physical.ToDisplayPartnumber() != hw.Central.ToDisplayPartnumber(),
				MismatchType = mismatch,
				ProductPartNumber = hw.Physical.ToDisplayPartnumber(),
				CentralPartNumber = hw.Central.ToDisplayPartnumber(),
				ProductSerialNumber = hw.Physical.ToDisplaySerialNumber(),
				CentralSerialNumber = hw.Central.ToDisplaySerialNumber()
			};
		}

		/// <summary>
		/// Produces one row per pair in input order; an empty input gives an empty list.
		/// </summary>
		public static IEnumerable<HardwareGridItemViewModel> CreateSubHardwareItems(IEnumerable<LogicalPair<ProductDomain.HardwareComponent>> subHwPairs, string headerText, ProductDomain.Protocol protocol)
		{
			var items = new List<HardwareGridItemViewModel>();
			foreach (LogicalPair<ProductDomain.HardwareComponent> subHw in subHwPairs)
			{
				var item = new HardwareGridItemViewModel
				{
					Caption = CaptionForSubHardwareComponent(headerText, subHw),
					HasPartnumberMismatch = subHw.Physical.ToDisplayPartnumber() != subHw.Central.ToDisplayPartnumber(),
					ProductPartNumber = subHw.Physical.ToDisplayPartnumber(),
					CentralPartNumber = subHw.Central.ToDisplayPartnumber(),
					ProductSerialNumber = subHw.Physical.ToDisplaySerialNumber(),
					CentralSerialNumber = subHw.Central.ToDisplaySerialNumber(),
					MismatchType = GetSubHwMismatchType(subHw, protocol),
				};
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// Checks run in this order: SaeJ1587 always gives OK, and a missing side gives ERROR. A
		/// physical part number made only of zeros gives WARNING whatever the central one is; an
		/// empty one counts too, since All is true over no characters. Differing part numbers give
		/// ERROR. For example, physical 00000000 with central 12345 is WARNING, and physical 123
		/// with central 124 is ERROR.
		/// </summary>
		private static MismatchType GetSubHwMismatchType(LogicalPair<ProductDomain.HardwareComponent> hw, ProductDomain.Protocol protocol)
		{
			if (protocol == ProductDomain.Protocol.SaeJ1587)
			{
				return MismatchType.OK;
			}

			if (hw.Central == null || hw.Physical == null)
			{
				return MismatchType.ERROR;
			}

			// central can have a physical part number 
			// (otherwise product identification won't match 
			//		ex: physical 999999-9999 and central none)
			// that is not existing on product 
			// physical can have 00000000
			// this is mis matching if
			// -VCADS data library did not find an association of 
			//  display part number and product to a normal part
			// ex: software part/transcoder part/combined part
			if (hw.Physical.PartNumber.All(x => x == '0'))
			{
				return MismatchType.WARNING;
			}

			// if physical part not exisits on central
			// this can have any central part number
			//		ex: physical 999999-9999 and central 99-9999
			if (hw.Physical.PartNumber != hw.Central.PartNumber)
			{
				return MismatchType.ERROR;
			}

			return MismatchType.OK;
		}

		private static string CaptionForHardwareComponent(string defaultCaption, LogicalPair<ProductDomain.HardwareComponent> hw)
		{
			// Takes whichever component AnyNonNull returns and uses its caption if not empty.
			ProductDomain.HardwareComponent anyHwComp = hw.AnyNonNull();
			if (!string.IsNullOrEmpty(anyHwComp.Caption))
			{
				return anyHwComp.Caption;
			}
			return defaultCaption;
		}

		/// <summary>
		/// Caption priority is the physical caption, then the central caption, then the header
		/// text, skipping missing components.
		/// </summary>
		private static string CaptionForSubHardwareComponent(string defaultCaption, LogicalPair<ProductDomain.HardwareComponent> hw)
		{
			if (hw.Central == null && hw.Physical == null)
				return defaultCaption;
			if (hw.Central == null)
			{
				if (!string.IsNullOrEmpty(hw.Physical.Caption))
				{
					return hw.Physical.Caption;
				}
				return defaultCaption;
			}
			if (hw.Physical == null)
			{
				if (!string.IsNullOrEmpty(hw.Central.Caption))
				{
					return hw.Central.Caption;
				}
				return defaultCaption;
			}

			// When both sides exist, a physical caption equal to the header text is treated as no
			// caption. With header Unit, physical Unit and central Unit A, the result is Unit A.
			string defaultCaptionProduct = string.IsNullOrEmpty(hw.Physical.Caption) ? defaultCaption : hw.Physical.Caption;
			string defaultCaptionCentral = string.IsNullOrEmpty(hw.Central.Caption) ? defaultCaption : hw.Central.Caption;

			// Compare GTM caption with Central caption
			if (defaultCaptionProduct != defaultCaption)
				return defaultCaptionProduct;

			return defaultCaptionCentral;
		}
	}
}
