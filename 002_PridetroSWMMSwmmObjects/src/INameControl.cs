/*
 * A registry of names. Names can be indexed, added, checked, and removed singly or as a list; new
 * names can be generated with an optional prefix; and the registry updates on rename events.
 */
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    public interface INameControl
    {
        int Count { get; }
        string this[int i] { get; }
        void Add(string Name);
        bool Contain(string Name);
        string Create();
        string Create(string Prefix);
        void OnChanged(object sender, NameChangedEventArgs e);
        bool Remove(string Name);
        bool Remove(List<string> NameList);
    }
}
