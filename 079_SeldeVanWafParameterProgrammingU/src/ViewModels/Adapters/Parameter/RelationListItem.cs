/*
 * Links a related parameter list item with its relation type and rejects a null parameter with
 * ArgumentNullException, so Parameter is never null.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System;

    internal class RelationListItem : IRelationListItem
    {
        public IParameterListItem Parameter { get; private set; }

        public RelationType RelationType { get; private set; }

        public RelationListItem(IParameterListItem parameter, RelationType relationType)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            this.Parameter = parameter;
            this.RelationType = relationType;
        }
    }
}
