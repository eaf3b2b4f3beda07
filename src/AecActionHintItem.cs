/*
 * Hint item for categories whose add command takes no style argument: just before the command text
 * is handed out, the chosen style is made the default for adding that entity type.
 */
using Autodesk.Aec.Arch.DatabaseServices;

namespace AecExtendCommandLine
{
    internal class AecActionHintItem : AecHintItem
    {
        protected string CommandValue;

        public AecActionHintItem(string type, string value, string icon, string style)
            : base(type, value + " " + style, icon, style)
        {
            CommandValue = value;
        }

        public override string GetCommandExecutableString()
        {
            PreExecuteCommand();
            return CommandValue;
        }

        protected virtual bool PreExecuteCommand()
        {
            // GetKey maps the localized type label back to its resource key, which names the
            // entity type here.
            Utility.SetAecEntityAddDefaultStyle(StringResourceManager.GetKey(SubSearcherType), Style);

            return true;
        }
    }
}
