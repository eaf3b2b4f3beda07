/*
 * Sub-searcher driven entirely by one AecHintSubSearcherData record. The record's delegates supply
 * the style dictionary for a database and the command text for a style name, and its fields supply
 * the type label and icon key that the base class stamps on each listed style.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecExtendCommandLine
{
    internal class AecEntityHintSubSearcher : AecHintSubSearcher
    {
        protected AecHintSubSearcherData mData;

        public AecEntityHintSubSearcher(AecHintSubSearcherData data)
        {
            mData = data;
        }

        protected override void GetNameValueCollectionDirect(List<NameValuePair> arrNameValuePair, Database db)
        {
            Autodesk.Aec.DatabaseServices.Dictionary styles = mData.mFuncDictionary(db);
            // A null dictionary, which the record's factory returns when construction throws,
            // simply adds no entries.
            if (styles != null)
            {
                fillStyles(arrNameValuePair, styles);
            }
        }

        protected override string GetSubSearcherStringType()
        {
            return mData.mStrSubSearcherType;
        }

        protected override string GenerateCommandString(string name)
        {
            return mData.mFuncCommand(name);
        }

        protected override string GetIconNameString()
        {
            return mData.mStrIconName;
        }
    }
}
