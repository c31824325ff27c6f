/*
 * Two edit modes, Plain and Chain: plain values with no behaviour.
 */
namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public enum EditChainMode
    {
        Plain,
        Chain
    }
}
