/*
 * A two-valued flag, True or False, used in place of a bool.
 */
namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public enum HasAnyRows
    {
        True,
        False
    }
}
