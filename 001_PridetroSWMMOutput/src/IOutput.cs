/*
 * Describes a reader for a simulation output file: it opens and closes a path, exposes header
 * counts, start date and report step, and looks up single float results.
 */
namespace Pridetro.SWMM.Output
{
    public interface IOutput
    {
        int NPeriods { get;}
        int NFlowUnits { get;}
        int NSubcatch { get;}
        int NNode { get;}
        int NLink { get;}
        int NPollut { get;}
        double StartDate { get;}
        int ReportStep { get;}

        int Open(string Path);

        /// <summary>
        /// Value receives the result by reference, and the int return is a status code.
        /// </summary>
        int GetResultByIndex(long IType, long IIndex, long VIndex, long Period, ref float Value);
        int GetResultByName(long IType, string Name, long VIndex, long Period, ref float Value);
        void Close();
    }
}
