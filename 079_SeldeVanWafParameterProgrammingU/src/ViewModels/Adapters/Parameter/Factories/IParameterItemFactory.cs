/*
 * Factory contract for the view-model adapters built around parameters. CreateParameterItem wraps
 * a domain parameter as an IParameterItem. Most other methods take that item and wrap it again as
 * a list entry, detail information, inconsistent parameter, node entry, review entry or template
 * entry. CreateRelationListItem instead starts from a domain relation.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using Domain = SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories
{
    internal interface IParameterItemFactory
    {
        /// <summary>
        /// Authorization is optional; callers that omit it pass null.
        /// </summary>
        IParameterItem CreateParameterItem(Domain.IParameter source, IParameterAuthorization authorization = null);
        IParameterListItem CreateParameterListItem(IParameterItem source);
        IParameterInformation CreateParameterInformation(IParameterItem source);
        IInconsistentParameter CreateInconsistentParameter(IParameterItem source);
        IParameterNodeListItem CreateParameterNodeListItem(IParameterItem source, INodeValue nodeValue);
        IProgrammingReviewListItem CreateProgrammingReviewListItem(IParameterItem source, string commercialPartNo);
        IRelationListItem CreateRelationListItem(IParameterRelation source);
        /// <summary>
        /// fallbackCaption is optional and is null when callers leave it out.
        /// </summary>
        ITemplateParameterListItem CreateTemplateParameterListItem(ITemplateItem item, IParameterItem parameter, string fallbackCaption = null);
    }
}
