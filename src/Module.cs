/*
 * Loads the assembly's XAML resource dictionary on first use and caches it in a static field;
 * AecHintItem looks up icons in it by key.
 */
using System;
using System.Windows;

namespace AecExtendCommandLine
{
    internal class Module
    {
        private static ResourceDictionary m_resourceDictionary;

        /// <summary>
        /// Gets the UserControl's resource dictionary.
        /// </summary>
        internal static ResourceDictionary Resources
        {
            get
            {
                if (m_resourceDictionary == null)
                {
                    Uri uri = new Uri("/AecCmdLineSearcher;component/res/AecCmdLineSearcher.xaml", UriKind.Relative);
                    // If loading throws, nothing is cached, so the next access tries again;
                    // AecHintItem's catch turns the failure into no icon.
                    m_resourceDictionary = (ResourceDictionary)Application.LoadComponent(uri);
                }

                return m_resourceDictionary;
            }
        }
    }
}
