/*
 * Holds the display caption of a unit.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal class Unit : IUnit
    {
        public string Caption { get; private set; }

        public Unit(string caption)
        {
            Caption = caption;
        }
    }
}
