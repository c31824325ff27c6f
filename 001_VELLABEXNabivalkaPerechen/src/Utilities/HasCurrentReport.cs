/*
 * Three states: True, False, and NoReportsAtAll beyond a plain yes or no.
 */
namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public enum HasCurrentReport
    {
        True,
        False,
        NoReportsAtAll
    }
}
