/*
 * Loads a project from a path with optional validation, and saves it in place or to another path.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IProjectSetup
    {
        string Path { get; }
        string Name { get; }
        bool Open(string InpPath, bool Validated = true);
        void Save(bool IsSaveAs = false);
        void SaveAs(string InpPath, bool IsCopy = false);
    }
}
