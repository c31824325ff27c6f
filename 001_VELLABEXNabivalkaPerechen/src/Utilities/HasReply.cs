/*
 * A two-valued flag, True or False, kept as its own enum type.
 */
namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public enum HasReply {
        True,
        False
    }
}
