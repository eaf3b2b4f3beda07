using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.CommandLine;
using Xunit;

// The plug-in and the host stand-in keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AecExtendCommandLine.Tests
{
    /// <summary>
    /// Drives the plug-in as the host does: load it, make a drawing active, list, pick, unload.
    /// </summary>
    public class AecHintSearcherTests : IDisposable
    {
        private IExtensionApplication mApp = new AecExtendCommandLineApp();
        private Database mDrawing = new Database();

        public AecHintSearcherTests()
        {
            // Loading is what registers the searcher, which the first test checks by key and name.
            mApp.Initialize();
            // The document holds this same Database, so records that a test adds later still reach
            // the searcher.
            Application.DocumentManager.MdiActiveDocument = new Document(mDrawing);
        }

        public void Dispose()
        {
            // Unloading is what lets the next test find exactly one searcher again.
            mApp.Terminate();
            Application.DocumentManager.MdiActiveDocument = null;
        }

        private ICmdLineSearcher Searcher
        {
            // Assert.Single fails the test unless exactly one searcher is registered, so every use
            // also catches a searcher left behind by an earlier test.
            get { return Assert.Single(VerticalContentSearcherRegister.Searchers); }
        }

        private List<string> ListNames()
        {
            return Searcher.GetNameValueCollection().Select(pair => pair.Name).ToList();
        }

        private IHintItem Pick(string name)
        {
            // Single throws if no pair or more than one pair has this label.
            NameValuePair pair = Searcher.GetNameValueCollection().Single(p => p.Name == name);
            // The pair's own name and value go back into the searcher, as the host passes back a
            // chosen entry.
            return Searcher.CreateHintItem(pair.Name, pair.Value);
        }

        [Fact]
        public void LoadRegistersTheSearcherAndUnloadRemovesIt()
        {
            Assert.Equal("ACA", Searcher.GetSearcherKey());
            Assert.Equal("AEC Styles", Searcher.GetSearcherName());
            Assert.Equal("AEC Styles", Searcher.GetCommonMatchString());

            // Dispose unloads again after this, so this test unloads twice.
            mApp.Terminate();

            Assert.Empty(VerticalContentSearcherRegister.Searchers);
        }

        [Fact]
        public void ListsTheStylesUnderTheirLabelsInTheFamiliesOrder()
        {
            // Records are added out of family order; the expected list shows the families' order
            // wins, each label being the spaced family name, " : ", then the style name.
            mDrawing.AddStyle("ZoneStyle", "Office");
            mDrawing.AddStyle("WallStyle", "Exterior");
            mDrawing.AddStyle("ScheduleTableStyle", "Door Schedule");

            Assert.Equal(new[] { "Wall Style : Exterior", "Schedule Table Style : Door Schedule", "Zone Style : Office" },
                         ListNames());
        }

        [Fact]
        public void PickedWallStyleStartsTheWallCommandWithTheStyle()
        {
            mDrawing.AddStyle("WallStyle", "Exterior");

            IHintItem item = Pick("Wall Style : Exterior");

            Assert.Equal("Wall Style : Exterior", item.GetName());
            // Two ^C characters, as Program prints them, then the command, its _STYLE option and
            // the style name.
            Assert.Equal("\x03\x03_WALLADD _STYLE Exterior", item.GetCommandExecutableString());
        }

        [Fact]
        public void PickedDoorStyleBecomesTheDefaultOfTheBareCommand()
        {
            mDrawing.AddStyle("DoorStyle", "Hinged");

            IHintItem item = Pick("Door Style : Hinged");

            // A door style gives the bare command; the picked name goes into the default styles
            // under "DoorStyle" instead.
            Assert.Equal("\x03\x03_DOORADD", item.GetCommandExecutableString());
            Assert.Equal("Hinged", Utility.AecEntityAddDefaultStyles["DoorStyle"]);

            // The label's key is found again once the cached strings are released.
            mDrawing.AddStyle("DoorStyle", "Sliding");
            item = Pick("Door Style : Sliding");
            StringResourceManager.ResourceManager.ReleaseAllResources();

            Assert.Equal("\x03\x03_DOORADD", item.GetCommandExecutableString());
            // The same key is overwritten, so only the last pick stays as the default.
            Assert.Equal("Sliding", Utility.AecEntityAddDefaultStyles["DoorStyle"]);
        }

        [Fact]
        public void AlternateNameIsPreferredAndEmptyNamesAreSkipped()
        {
            mDrawing.AddStyle("WallStyle", "Plain");
            mDrawing.AddStyle("WallStyle", "Standard", "Alternate");
            // The first record shows its name, the second its alternate name, and the empty name
            // gives no entry at all.
            mDrawing.AddStyle("WallStyle", "");

            Assert.Equal(new[] { "Wall Style : Plain", "Wall Style : Alternate" }, ListNames());
        }

        [Fact]
        public void MemberAndWindowStylesShowUnderEachOfTheirLabels()
        {
            mDrawing.AddStyle("MemberStyle", "Steel");
            mDrawing.AddStyle("WindowStyle", "Casement");

            // One member style gives three entries and one window style gives two, in this order.
            Assert.Equal(new[] { "Column Style : Steel", "Beam Style : Steel", "Brace Style : Steel",
                                 "Window Style : Casement", "Corner Window Style : Casement" },
                         ListNames());
        }

        [Fact]
        public void NoActiveDrawingGivesNoCollection()
        {
            Application.DocumentManager.MdiActiveDocument = null;

            // With no active drawing the result is null rather than empty, which is why Program
            // falls back to an empty array.
            Assert.Null(Searcher.GetNameValueCollection());
        }

        [Fact]
        public void UnknownNamesFallBackAndUnknownLabelsHaveNoKey()
        {
            // An unknown name comes back as itself, while an unknown label gives null.
            Assert.Equal("NoSuchName", StringResourceManager.GetString("NoSuchName"));
            Assert.Null(StringResourceManager.GetKey("No Such Label"));
        }
    }
}
