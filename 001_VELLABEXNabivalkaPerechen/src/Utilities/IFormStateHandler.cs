namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    /// <summary>
    /// Receiver of form state changes.
    /// </summary>
    public interface IFormStateHandler {
        // Когда что-то происходит в форме, она извещает об этом хэндлер
        void OnFormStateChanged(FormState state);
    }
}
