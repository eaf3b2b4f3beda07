/*
 * Plain record describing one hint category: its localized type label, icon resource key, a
 * delegate that turns a style name into command text, and a delegate that opens the category's
 * style dictionary for a database.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AecExtendCommandLine
{
    internal class AecHintSubSearcherData
    {
        public delegate string GenerateCommandFunc(string name);
        public delegate Dictionary GetDictionaryFunc(Database db);

        public AecHintSubSearcherData(string type, string iconName, GenerateCommandFunc funcCommand, GetDictionaryFunc funcDictionary)
        {
            mStrSubSearcherType = type;
            mStrIconName = iconName;
            mFuncCommand = funcCommand;
            mFuncDictionary = funcDictionary;
        }

        public string mStrSubSearcherType;
        public string mStrIconName;
        public GenerateCommandFunc mFuncCommand;
        public GetDictionaryFunc mFuncDictionary;
    }
}
