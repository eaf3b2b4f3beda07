// Plain stand-in for the CAD host's API, not the host itself: the open drawings, of which the
// host's part makes one active.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(Database database)
        {
            Database = database;
        }

        public Database Database { get; private set; }
    }

    public class DocumentCollection
    {
        /// <summary>
        /// The drawing the user works in; null when none is open.
        /// </summary>
        public Document MdiActiveDocument { get; set; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        private static DocumentCollection mDocumentManager = new DocumentCollection();

        public static DocumentCollection DocumentManager
        {
            get { return mDocumentManager; }
        }
    }
}
