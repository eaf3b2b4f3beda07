using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Autodesk.AutoCAD.Runtime.SystemObjects;
using System;     

namespace AecExtendCommandLine
{
    /// <summary>
    /// Localized strings for this plug-in, in the product's UI language rather than the thread's
    /// culture.
    /// </summary>
    public static class StringResourceManager
    {
        static private CultureInfo m_cultureInfo;
        static private ResourceManager m_resourceManager;

        /// <summary>
        /// Gets key from name.
        /// </summary>
        public static string GetKey(string name)
        { 
             
            System.Resources.ResourceSet resourceSet;
            System.Collections.IEnumerator resources;
            System.Collections.DictionaryEntry entry;
                  

            // The set is loaded here if no earlier GetString call has cached it, parent cultures
            // included.
            initializeResourceManager();
            resourceSet = m_resourceManager.GetResourceSet(m_cultureInfo, true, true);        
            resources = resourceSet.GetEnumerator();
             
                        
            // Linear search by value. The first key whose text equals name wins, and null means no
            // match.
            while( resources.MoveNext()) 
            {
                entry = (System.Collections.DictionaryEntry)resources.Current; 
                if( String.Compare(name, entry.Value.ToString()) == 0)
                {
                    // found the value need to return related key
                    return entry.Key.ToString();
                }                  
            }
            return null; // not found             
            
        }

        /// <summary>
        /// Gets the localized string from the resource dll.
        /// </summary>
        public static string GetString(string name)
        {
            initializeResourceManager();

            // Try to find the localized resource string in
            // the localized module specified by the main module.
            string str = null;
            try
            {
                // A missing name gives null or throws. Both cases fall through to returning the
                // name itself, so an untranslated label shows its key.
                str = m_resourceManager.GetString(name, m_cultureInfo);
                if (str != null)
                    return str;
            }
            catch (MissingManifestResourceException)
            {
            }
            catch (MissingSatelliteAssemblyException)
            {
            }

            // cannot find localized resource string
            //
            return name;
        }

        /// <summary>
        /// Returns the Resource Manager.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                initializeResourceManager();
                return m_resourceManager;
            }
        }

        /// <summary>
        /// Returns the Culture Information.
        /// </summary>
        public static CultureInfo CultureInfo
        {
            get
            {
                initializeResourceManager();
                return m_cultureInfo;
            }
        }

        static private void initializeResourceManager()
        {
            if (m_cultureInfo == null)
            {
                // Uses the product's LCID with user overrides honored. This field also serves as
                // the initialized flag.
                m_cultureInfo = new CultureInfo(DynamicLinker.ProductLcid, true);

                Assembly a = Assembly.GetExecutingAssembly();

                // "AecCmdLineSearcher.res.Strings.AecCmdLineSearcherStrings"
                // previous comment is the string  name formed by
                // Assembly name(AecCmdLineSearcher) + directory + file name(Strings.AecCmdLineSearcherStrings)
                //
                string[] strs = new string[]{"AecCmdLineSearcher","res","Strings","AecCmdLineSearcherStrings"};

                // Empty parts are skipped, so no leading or doubled dot appears in the base name.
                string baseName = "";
                for (int i = 0; i < strs.Length; i++)
                {
                    if (strs[i].Length > 0)
                    {
                        if (baseName.Length > 0)
                            baseName += ".";
                        baseName += strs[i];
                    }
                }

                m_resourceManager = new ResourceManager(baseName, a);

            }
        }
    }
}
