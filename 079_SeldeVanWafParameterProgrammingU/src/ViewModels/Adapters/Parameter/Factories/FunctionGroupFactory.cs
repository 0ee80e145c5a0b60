/*
 * Keeps one function group per description for each factory instance, creating it on first request
 * and returning the same object afterwards.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories
{
    using System.Collections.Generic;
    using System.Linq;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;

    internal class FunctionGroupFactory : IFunctionGroupFactory
    {
        private readonly List<IFunctionGroup> functionGroups = new List<IFunctionGroup>();

        public IFunctionGroup Create(Domains.Parameter.IParameterGroup source)
        {
            // SingleOrDefault throws when more than one match exists, but groups are only added
            // when missing, so it finds none or one.
            var fg = functionGroups.SingleOrDefault(fa => fa.Caption == source.Description);
            if (fg == null)
            {
                fg = new FunctionGroup(source.Description);
                functionGroups.Add(fg);
            }

            return fg;
        }
    }
}
