// Plain stand-in for the CAD host's API, not the host itself: the command line's search
// contracts and the register of searchers that the host reads.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    public interface ICmdLineSearcher
    {
        string GetCommonMatchString();
        string GetSearcherKey();
        string GetSearcherName();
        IEnumerable<NameValuePair> GetNameValueCollection();
        IHintItem CreateHintItem(string name, object value);
    }

    /// <summary>
    /// The host's icon members are left out: naming ImageSource here would need WPF at run time.
    /// </summary>
    public interface IHintItem
    {
        string GetName();
        string GetValue();
        string GetCommandExecutableString();
    }

    public class NameValuePair
    {
        public NameValuePair(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public static class VerticalContentSearcherRegister
    {
        private static List<ICmdLineSearcher> mSearchers = new List<ICmdLineSearcher>();

        /// <summary>
        /// The searchers that the command line asks, in the order they were registered.
        /// </summary>
        public static IReadOnlyList<ICmdLineSearcher> Searchers
        {
            get { return mSearchers; }
        }

        public static void RegisterVerticalContentSearcher(ICmdLineSearcher searcher)
        {
            mSearchers.Add(searcher);
        }

        public static void UnRegisterVerticalContentSearcher(ICmdLineSearcher searcher)
        {
            mSearchers.Remove(searcher);
        }
    }
}
