// Plain stand-in for the CAD host's API, not the host itself: a drawing reduced to its style
// records, each a kind, a name and an optional alternate name.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Database
    {
        private List<ObjectId> mStyles = new List<ObjectId>();

        /// <summary>
        /// Adds a style record. The kind is the name of its dictionary class without "Dictionary",
        /// for example "WallStyle" or "MemberStyle".
        /// </summary>
        public ObjectId AddStyle(string kind, string name, string alternateName = null)
        {
            ObjectId id = new ObjectId(kind, name, alternateName);
            mStyles.Add(id);
            return id;
        }

        public List<ObjectId> GetStyles(string kind)
        {
            return mStyles.Where(id => id.Kind == kind).ToList();
        }
    }

    /// <summary>
    /// Identifies one record of a drawing.
    /// </summary>
    public class ObjectId
    {
        internal ObjectId(string kind, string name, string alternateName)
        {
            Kind = kind;
            Name = name;
            AlternateName = alternateName;
        }

        internal string Kind { get; private set; }
        internal string Name { get; private set; }
        internal string AlternateName { get; private set; }
    }
}
