/*
 * Base class for one category of hints. Subclasses supply the style dictionary, type label,
 * command text and icon key. fillStyles turns each named record into a display pair whose value is
 * a SubSearcherValue tag. That tag later routes the chosen pair back to its sub-searcher through
 * MatchHintItem and becomes a hint item through the shared factory. Errors from a subclass or from
 * a single record are swallowed, so a failure drops only that category or record.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecExtendCommandLine
{
    internal abstract class AecHintSubSearcher
    {
        /// <summary>
        /// Tag stored as the value of every listed pair. It carries everything needed to build the
        /// hint item later without reading the database again.
        /// </summary>
        protected class SubSearcherValue
        {
            public SubSearcherValue(string strSubSearcherType, string strCommand, string strIconName, string strStyle)
            {
                mStringType = strSubSearcherType;
                mCommandString = strCommand;
                mIconName = strIconName;
                mStyle = strStyle;
            }

            public string mStringType { get; set; }
            public string mCommandString { get; set; }
            public string mIconName { get; set; }
            public string mStyle { get; set; }
        }

        public bool MatchHintItem(string name, object value)
        {
            // The cast assumes the value came from fillStyles; any other object type throws here.
            SubSearcherValue tags = (SubSearcherValue)value;
            if (string.Compare(tags.mStringType, GetSubSearcherStringType()) == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Any exception from the subclass is dropped, so a failing category contributes only the
        /// pairs it added before the failure.
        /// </summary>
        public void GetNameValueCollection(List<NameValuePair> arrNameValuePair, Database db)
        {
            try
            {
                GetNameValueCollectionDirect(arrNameValuePair, db);
            }
            catch (System.Exception)
            {
            }
        }

        public virtual IHintItem CreateHintItem(string name, object value)
        {
            SubSearcherValue tags = (SubSearcherValue)value;
            return AecHintItemFactory.Instance.CreateHintItem(tags.mStringType,
                                                              tags.mCommandString,
                                                              tags.mIconName,
                                                              tags.mStyle);
        }

        protected abstract void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Database db);
        protected abstract string GetSubSearcherStringType();
        protected abstract string GenerateCommandString(string name);

        protected virtual string GetIconNameString()
        {
            return null;
        }

        protected void fillStyles(List<NameValuePair> arrNameValuePair, Dictionary styles)
        {
            // The count is read once, and records are then fetched by index; a failure on one
            // record skips just that record, because the outer catch keeps the loop going.
            int recordCount = (int)styles.Records.Count;
            for (int i = 0; i < recordCount; i++)
            {
                try
                {
                    ObjectId recordId = styles.Records[i];

                    // Prefer the alternate name of the style, fall back to its plain name
                    string strStyleName = "";

                    // If both name lookups throw, the name stays empty, and the length check below
                    // skips the record.
                    try
                    {
                        strStyleName = styles.NameAlternateAt(recordId);
                    }
                    catch (System.Exception)
                    {
                        try
                        {
                            strStyleName = styles.NameAt(recordId);
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                    // We ignore the empty name styles
                    if (strStyleName.Length > 0)
                    {
                        // The command text is built here, once per style, so choosing the hint
                        // later needs no database access.
                        SubSearcherValue tags = new SubSearcherValue(
                            GetSubSearcherStringType(),
                            GenerateCommandString(strStyleName),
                            GetIconNameString(),
                            strStyleName);
                        // Display text is label, " : ", then style name, so label L with style
                        // Standard shows "L : Standard".
                        NameValuePair item = new NameValuePair(
                            string.Format("{0} : {1}", GetSubSearcherStringType(), strStyleName),
                            tags);

                        arrNameValuePair.Add(item);
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
