/*
 * Holds a function group caption that is set once when the group is built.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    internal class FunctionGroup : IFunctionGroup
    {
        public string Caption { get; private set; }

        public FunctionGroup(string caption)
        {
            Caption = caption;
        }
    }
}
