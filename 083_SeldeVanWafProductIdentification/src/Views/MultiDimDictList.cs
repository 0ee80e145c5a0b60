 /*
  * Dictionary of string keys to string lists, with no added members.
  */
 namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
	using System.Collections.Generic;

	public class MultiDimDictList : Dictionary<string, List<string>>
	{
	}
}
