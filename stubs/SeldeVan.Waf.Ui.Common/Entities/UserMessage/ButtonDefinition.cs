/*
 * Stand-in for SeldeVan.Waf.Ui.Common.Entities.UserMessage.ButtonDefinition and its ready-made sets
 * (the maker's UI framework): the buttons a user message dialog shows. LabelForTrue is the button that
 * answers true; a definition without LabelForFalse shows that one button only.
 */
using SeldeVan.Baf.Utility.Interfaces.UserMessage;

namespace SeldeVan.Waf.Ui.Common.Entities.UserMessage
{
    public class ButtonDefinition : IButtonDefinition
    {
        internal const string YesText = "Yes";
        internal const string NoText = "No";
        internal const string CloseText = "Close";

        public static ButtonDefinition Close => new CloseButtonDefinition();

        public static ButtonDefinition YesNo => new YesNoButtonDefinition();

        public string LabelForTrue { get; protected set; }

        public string LabelForFalse { get; protected set; }

        public DefaultAction DefaultAction { get; protected set; }
    }

    public class YesNoButtonDefinition : ButtonDefinition
    {
        public YesNoButtonDefinition()
            : this(DefaultAction.DefaultToTrue)
        {
        }

        public YesNoButtonDefinition(DefaultAction defaultAction)
        {
            LabelForTrue = YesText;
            LabelForFalse = NoText;
            DefaultAction = defaultAction;
        }
    }

    public class CloseButtonDefinition : ButtonDefinition
    {
        public CloseButtonDefinition()
        {
            LabelForTrue = CloseText;
            DefaultAction = DefaultAction.DefaultToTrue;
        }
    }
}
