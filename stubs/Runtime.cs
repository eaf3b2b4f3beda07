// Plain stand-in for the CAD host's API, not the host itself: the load interface that the host
// calls on a plug-in, and the product's language.

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}

namespace Autodesk.AutoCAD.Runtime.SystemObjects
{
    public static class DynamicLinker
    {
        /// <summary>
        /// The product's UI language: English (United States).
        /// </summary>
        public static int ProductLcid
        {
            get { return 1033; }
        }
    }
}
