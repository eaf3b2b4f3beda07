// Does the CAD host's part on the stand-in of stubs/: opens a drawing, loads the plug-in, lists
// the results of each registered searcher, picks those whose numbers come on standard input, and
// unloads the plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using AecExtendCommandLine;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.CommandLine;

// The drawing: one style a line, KIND|NAME or KIND|NAME|ALTERNATE.
if (args.Length > 0)
{
    Database drawing = new Database();
    foreach (string line in File.ReadAllLines(args[0]))
    {
        if (line.Trim().Length == 0) continue;
        string[] parts = line.Split('|');
        drawing.AddStyle(parts[0], parts[1], parts.Length > 2 ? parts[2] : null);
    }
    Application.DocumentManager.MdiActiveDocument = new Document(drawing);
}

IExtensionApplication app = new AecExtendCommandLineApp();
app.Initialize();

List<(ICmdLineSearcher Searcher, NameValuePair Pair)> results = new List<(ICmdLineSearcher, NameValuePair)>();
foreach (ICmdLineSearcher searcher in VerticalContentSearcherRegister.Searchers)
{
    Console.WriteLine("searcher {0}: {1}", searcher.GetSearcherKey(), searcher.GetSearcherName());
    int first = results.Count;
    foreach (NameValuePair pair in searcher.GetNameValueCollection() ?? new NameValuePair[0])
    {
        results.Add((searcher, pair));
        Console.WriteLine("{0}. {1}", results.Count - first, pair.Name);
    }
    if (results.Count == first) Console.WriteLine("no results");
}

string pick;
while ((pick = Console.ReadLine()) != null)
{
    (ICmdLineSearcher searcher, NameValuePair pair) = results[int.Parse(pick) - 1];
    IHintItem item = searcher.CreateHintItem(pair.Name, pair.Value);
    Console.WriteLine("> {0}", item.GetName());
    Console.WriteLine("command: {0}", item.GetCommandExecutableString().Replace("\x03", "^C"));
    foreach (KeyValuePair<string, string> style in Utility.AecEntityAddDefaultStyles)
    {
        Console.WriteLine("default style {0}: {1}", style.Key, style.Value);
    }
}

app.Terminate();
Console.WriteLine("searchers registered: {0}", VerticalContentSearcherRegister.Searchers.Count);
