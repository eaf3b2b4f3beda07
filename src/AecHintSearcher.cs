/*
 * Command-line searcher that offers the AEC styles and definitions of the active drawing as hints.
 * A static table, built once, holds one record per category, pairing a localized label and icon
 * key with a command builder and a style dictionary factory. Each searcher instance wraps every
 * record in its own sub-searcher. Listing runs all of them against the active database. Creating a
 * hint asks them in order which one owns the chosen entry.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.ArchDACH.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecExtendCommandLine
{
    internal class AecHintSearcher : ICmdLineSearcher
    {
        /// <summary>
        /// Shared by all instances and filled only by the static constructor; its order is the
        /// order in which hints are listed and matched.
        /// </summary>
        private static List<AecHintSubSearcherData> SubSearcherData;

        /// <summary>
        /// Each label comes from GetString, so it is localized text. That same text later tags
        /// every hint, and MatchHintItem and the factory compare against it, so a label shared by
        /// two records would route every hint to the first. Every command starts with two Ctrl+C
        /// characters (\x03) ahead of the add command.
        /// </summary>
        static AecHintSearcher()
        {
            SubSearcherData = new List<AecHintSubSearcherData>();

            // Styles passed straight into the command: for a wall style named Standard the builder
            // yields "\x03\x03_WALLADD _STYLE Standard".
            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("WallStyle"),
                "wallStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_WALLADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    // The first nine factories construct their dictionary without a try block. A
                    // throw there reaches GetNameValueCollection in the base class, which drops
                    // the whole category.
                    return new DictionaryWallStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("SlabStyle"),
                "slabStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_SLABADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    return new DictionarySlabStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("StairStyle"),
                "stairStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_STAIRADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    return new DictionaryStairStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("SpaceStyle"),
                "spaceStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_SPACEADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    return new DictionarySpaceStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("CurtainWallStyle"),
                "curtainWallStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_CURTAINWALLADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    // The curtain wall label lists the curtain wall layout style dictionary.
                    return new DictionaryCurtainWallLayoutStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("RoofSlabStyle"),
                "roofSlabStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_ROOFSLABADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    return new DictionaryRoofSlabStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("ColumnStyle"),
                "columnStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_COLUMNADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    // Column, beam and brace all read the same member style dictionary. Each
                    // member style therefore appears once under each of the three labels, each
                    // time with a different add command.
                    return new DictionaryMemberStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("BeamStyle"),
                "beamStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_BEAMADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    return new DictionaryMemberStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("BraceStyle"),
                "braceStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_BRACEADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    return new DictionaryMemberStyle(db);
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("RailingStyle"),
                "railingStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_RAILINGADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    // From here on each factory returns null when construction throws, and
                    // GetNameValueCollectionDirect treats that as no styles.
                    try
                    {
                        return new DictionaryRailingStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("DoorStyle"),
                "doorStyle",
                (string name) =>
                {
                    // Door and the other style-less categories ignore the name. The style reaches
                    // the command because AecActionHintItem makes it the default before the
                    // command text is returned.
                    return string.Format("\x03\x03_DOORADD");
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryDoorStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("WindowStyle"),
                "windowStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_WINDOWADD");
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryWindowStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("CornerWindowStyle"),
                "cornerWindowStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_WINDOWCORNERADD");
                },
                (Database db) =>
                {
                    try
                    {
                        // Corner window reads the same window style dictionary as the window
                        // record, so every window style is listed under both labels.
                        return new DictionaryWindowStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("DoorWinAssemblyStyle"),
                "doorWinAssemblyStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_DOORWINASSEMBLYADD");
                },
                (Database db) =>
                {
                    try
                    {
                        // Door and window assemblies list the window assembly style dictionary.
                        return new DictionaryWindowAssemblyStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));


            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("ScheduleTableStyle"),
                "scheduleTableStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_SCHEDULEADD");
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryScheduleTableStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("MvBlockDefinition"),
                "mvBlockDefinition",
                (string name) =>
                {
                    return string.Format("\x03\x03_MVBLOCKADD");
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryMultiViewBlockDefinition(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("AecDimensionStyle"),
                "aecDimensionStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_DIMADD");
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryDimensionStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("ZoneStyle"),
                "zoneStyle",
                (string name) =>
                {
                    // Zone and polygon styles again put the name into the command. They are not in
                    // the factory's list, so they get plain hint items.
                    return string.Format("\x03\x03_ZONEADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryZoneStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("AecPolygonStyle"),
                "aecPolygonStyle",
                (string name) =>
                {
                    return string.Format("\x03\x03_AECPOLYGONADD _STYLE {0}", name);
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryPolygonStyle(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));

            SubSearcherData.Add(new AecHintSubSearcherData(StringResourceManager.GetString("MaskDefinition"),
                "maskDefinition",
                (string name) =>
                {
                    return string.Format("\x03\x03_MASKADD");
                },
                (Database db) =>
                {
                    try
                    {
                        return new DictionaryMaskBlockDefinition(db);
                    }
                    catch (System.Exception)
                    {
                    }

                    return null;
                }));
        }

        /// <summary>
        /// One sub-searcher per record, in table order, plus any appended later through
        /// AddAecSubSearcher.
        /// </summary>
        protected List<AecHintSubSearcher> mSubSearcher = new List<AecHintSubSearcher>();

        public AecHintSearcher()
        {
            // The records are shared, but each searcher instance builds its own sub-searcher
            // objects around them.
            foreach (AecHintSubSearcherData data in SubSearcherData)
            {
                AddAecSubSearcher(new AecEntityHintSubSearcher(data));
            }
        }

        public string GetCommonMatchString()
        {
            // The common match string and the searcher name return the same localized text.
            return StringResourceManager.GetString("AECCML_SEARCHER_NAME");
        }

        public string GetSearcherKey()
        {
            // A fixed key, not localized, unlike the name and the match string.
            return string.Format("ACA");
        }

        public string GetSearcherName()
        {
            return StringResourceManager.GetString("AECCML_SEARCHER_NAME");
        }

        public IEnumerable<NameValuePair> GetNameValueCollection()
        {
            // With no active document there is nothing to search, and null is returned instead of
            // an empty list.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null) return null;

            // All sub-searchers append into this one list, so hints from every category come back
            // together, grouped in table order. A category that fails keeps what it appended
            // before the failure, and the rest still run.
            List<NameValuePair> arrNameValuePair = new List<NameValuePair>();

            Database db = doc.Database;
            foreach (AecHintSubSearcher searcher in mSubSearcher)
            {
                searcher.GetNameValueCollection(arrNameValuePair, db);
            }
            return arrNameValuePair;
        }

        public IHintItem CreateHintItem(string name, object value)
        {
            // The value is the SubSearcherValue tag built in fillStyles, and the name argument
            // plays no part. The first sub-searcher whose label equals the tag's label builds the
            // item. For a corner window entry, the window sub-searcher does not match because its
            // label differs, even though both list the same styles.
            foreach (AecHintSubSearcher searcher in mSubSearcher)
            {
                if (searcher.MatchHintItem(name, value))
                {
                    return searcher.CreateHintItem(name, value);
                }
            }

            // Reached only when no sub-searcher claims the tag's label.
            return null;
        }

        /// <summary>
        /// Sub-searchers are tried in the order added, so an earlier one with the same label always
        /// takes precedence over one added here.
        /// </summary>
        public void AddAecSubSearcher(AecHintSubSearcher subSearcher)
        {
            mSubSearcher.Add(subSearcher);
        }
    }
}
