// Plain stand-in for the CAD host's API, not the host itself: the style dictionaries of a
// drawing, one class a family, and the default style that each family's add command takes.
using System;
using System.Collections.Generic;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    /// <summary>
    /// The records of one style family: those of the drawing whose kind is the class name without
    /// "Dictionary".
    /// </summary>
    public abstract class Dictionary
    {
        private List<ObjectId> mRecords;

        protected Dictionary(Database database)
        {
            mRecords = database.GetStyles(GetType().Name.Substring("Dictionary".Length));
        }

        public IReadOnlyList<ObjectId> Records
        {
            get { return mRecords; }
        }

        public string NameAt(ObjectId id)
        {
            return id.Name;
        }

        /// <summary>
        /// Throws where the record has no alternate name.
        /// </summary>
        public string NameAlternateAt(ObjectId id)
        {
            if (id.AlternateName == null)
                throw new InvalidOperationException("The record has no alternate name.");
            return id.AlternateName;
        }
    }

    public class DictionaryMultiViewBlockDefinition : Dictionary
    {
        public DictionaryMultiViewBlockDefinition(Database database) : base(database) { }
    }

    public class DictionaryMaskBlockDefinition : Dictionary
    {
        public DictionaryMaskBlockDefinition(Database database) : base(database) { }
    }

    public class DictionaryPolygonStyle : Dictionary
    {
        public DictionaryPolygonStyle(Database database) : base(database) { }
    }
}

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class DictionaryMemberStyle : Dictionary
    {
        public DictionaryMemberStyle(Database database) : base(database) { }
    }
}

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class DictionaryScheduleTableStyle : Dictionary
    {
        public DictionaryScheduleTableStyle(Database database) : base(database) { }
    }
}

namespace Autodesk.Aec.ArchDACH.DatabaseServices
{
    public class DictionaryDimensionStyle : Dictionary
    {
        public DictionaryDimensionStyle(Database database) : base(database) { }
    }
}

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public static class Utility
    {
        private static Dictionary<string, string> mDefaultStyles = new Dictionary<string, string>();

        /// <summary>
        /// The style that each add command takes when none is given, by the family's key, for
        /// example "DoorStyle".
        /// </summary>
        public static IReadOnlyDictionary<string, string> AecEntityAddDefaultStyles
        {
            get { return mDefaultStyles; }
        }

        public static void SetAecEntityAddDefaultStyle(string key, string style)
        {
            mDefaultStyles[key] = style;
        }
    }

    public class DictionaryWallStyle : Dictionary
    {
        public DictionaryWallStyle(Database database) : base(database) { }
    }

    public class DictionarySlabStyle : Dictionary
    {
        public DictionarySlabStyle(Database database) : base(database) { }
    }

    public class DictionaryStairStyle : Dictionary
    {
        public DictionaryStairStyle(Database database) : base(database) { }
    }

    public class DictionarySpaceStyle : Dictionary
    {
        public DictionarySpaceStyle(Database database) : base(database) { }
    }

    public class DictionaryCurtainWallLayoutStyle : Dictionary
    {
        public DictionaryCurtainWallLayoutStyle(Database database) : base(database) { }
    }

    public class DictionaryRoofSlabStyle : Dictionary
    {
        public DictionaryRoofSlabStyle(Database database) : base(database) { }
    }

    public class DictionaryRailingStyle : Dictionary
    {
        public DictionaryRailingStyle(Database database) : base(database) { }
    }

    public class DictionaryDoorStyle : Dictionary
    {
        public DictionaryDoorStyle(Database database) : base(database) { }
    }

    public class DictionaryWindowStyle : Dictionary
    {
        public DictionaryWindowStyle(Database database) : base(database) { }
    }

    public class DictionaryWindowAssemblyStyle : Dictionary
    {
        public DictionaryWindowAssemblyStyle(Database database) : base(database) { }
    }

    public class DictionaryZoneStyle : Dictionary
    {
        public DictionaryZoneStyle(Database database) : base(database) { }
    }
}
