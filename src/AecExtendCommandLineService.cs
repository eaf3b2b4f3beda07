/*
 * Keeps the registered searcher in a static field so that unregistering can pass back the same
 * instance that was registered.
 */
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecExtendCommandLine
{
    public class AecExtendCommandLineService
    {
        private static AecHintSearcher mSearcher; 

        public static void RegisterAecCommandLineSearcher()
        {
            mSearcher = new AecHintSearcher();
            VerticalContentSearcherRegister.RegisterVerticalContentSearcher(mSearcher);
        }

        public static void UnRegisterAecCommandLineSearcher()
        {
            // Calling this before registering, or a second time, does nothing, because the field
            // is cleared once unregistered.
            if (mSearcher != null)
            {
                VerticalContentSearcherRegister.UnRegisterVerticalContentSearcher(mSearcher);
                mSearcher = null;
            }
        }
    }
}
