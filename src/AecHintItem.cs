/*
 * Command-line hint item built from a type label, a value, an icon resource key and a style name.
 * Its display name joins the type and the style. Its value also serves as the command text unless
 * a subclass overrides that.
 */
using System.Windows.Media;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecExtendCommandLine
{
    internal class AecHintItem : IHintItem
    {
        protected string SubSearcherType;
        protected string Value;
        protected string IconName;
        protected string Style;

        public AecHintItem(string subSearcherType, string value, string icon, string style)
        {
            SubSearcherType = subSearcherType;
            Value = value;
            IconName = icon;
            Style = style;
        }

        public string GetName()
        {
            // For a label L and a style Standard this gives "L : Standard", the same text
            // fillStyles shows for the pair.
            return SubSearcherType + " : " + Style;
        }

        public virtual string GetCommandExecutableString()
        {
            return Value;
        }

        public string GetValue()
        {
            return Value;
        }

        public ImageSource CreateItemIcon()
        {
            // A missing icon key, or any failure loading or casting the resource, gives no icon
            // instead of an exception.
            if (IconName == null) return null;

            try
            {
                return (ImageSource)Module.Resources[IconName];
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public ImageSource GetObjectThumbnail()
        {
            return null;
        }
    }
}
