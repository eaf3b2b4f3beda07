/*
 * AutoCAD extension entry point that registers the AEC command-line searcher when the module loads
 * and unregisters it when the module ends.
 */
using Autodesk.AutoCAD.Runtime;

namespace AecExtendCommandLine
{
    public class AecExtendCommandLineApp : IExtensionApplication
    {
        void IExtensionApplication.Initialize()
        {
            AecExtendCommandLineService.RegisterAecCommandLineSearcher();
        }

        void IExtensionApplication.Terminate()
        {
            AecExtendCommandLineService.UnRegisterAecCommandLineSearcher();
        }
    }
}
