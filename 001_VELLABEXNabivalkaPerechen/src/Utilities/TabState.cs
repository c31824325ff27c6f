/*
 * Two tab modes, View and Edit: plain values with no logic.
 */
namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public enum TabState
    {
        View,
        Edit
    }
}
