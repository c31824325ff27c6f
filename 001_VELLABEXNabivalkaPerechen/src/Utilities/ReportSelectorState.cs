/*
 * Four selector states, Actual, Current, N and All, with no attached behaviour.
 */
namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public enum ReportSelectorState {
        Actual,
        Current,
        N,
        All
    }
}
