/*
 * Lazily created single factory that picks the hint item class by comparing the sub-searcher type
 * label against a fixed set of localized labels.
 */
namespace AecExtendCommandLine
{
    internal class AecHintItemFactory
    {
        private static AecHintItemFactory _instance;

        public static AecHintItemFactory Instance
        {
            get
            {
                // Created on first access, without locking.
                if (_instance == null)
                {
                    _instance = new AecHintItemFactory();
                }
                return _instance;
            }
        }

        public AecHintItem CreateHintItem(string strSubSearcherType, string strCommand, string strIconName, string strStyleName)
        {
            // The listed labels are exactly the categories whose add command carries no _STYLE
            // argument, so they get an AecActionHintItem that sets the default style first.
            // GetString is used so the comparison runs against the same localized text
            // AecHintSearcher stored.
            if (strSubSearcherType == StringResourceManager.GetString("WindowStyle") ||
                strSubSearcherType == StringResourceManager.GetString("DoorStyle") ||
                strSubSearcherType == StringResourceManager.GetString("CornerWindowStyle") ||
                strSubSearcherType == StringResourceManager.GetString("DoorWinAssemblyStyle") ||
                strSubSearcherType == StringResourceManager.GetString("ScheduleTableStyle") ||
                strSubSearcherType == StringResourceManager.GetString("MvBlockDefinition") ||
                strSubSearcherType == StringResourceManager.GetString("AecDimensionStyle") ||
                strSubSearcherType == StringResourceManager.GetString("MaskDefinition") 
                )
            {
                return new AecActionHintItem(strSubSearcherType, strCommand, strIconName, strStyleName);
            }
            return new AecHintItem(strSubSearcherType, strCommand, strIconName, strStyleName);
        }
    }
}
