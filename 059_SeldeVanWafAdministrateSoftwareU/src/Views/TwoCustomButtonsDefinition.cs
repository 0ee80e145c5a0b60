using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views
{
    /// <summary>
    /// Class ButtonDefinition(custom class to show wrong technology)
    /// </summary>
    public class TwoCustomButtonsDefinition : ButtonDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TwoCustomButtonsDefinition" /> class.
        /// </summary>
        /// <param name="defaultAction">The default action.</param>
        /// <param name="labelForTrue">The label for true.</param>
        /// <param name="labelForFalse">The label for false.</param>
        public TwoCustomButtonsDefinition(DefaultAction defaultAction, string labelForTrue, string labelForFalse)
        {
            LabelForTrue = labelForTrue;
            LabelForFalse = labelForFalse;
            DefaultAction = defaultAction;
        }
    }
}
