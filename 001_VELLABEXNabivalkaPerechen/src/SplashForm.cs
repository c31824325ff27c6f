using System;
using System.Windows.Forms;
using System.Threading;

namespace VELLABEX.Nabivalka.Perechen
{
    /// <summary>
    /// Runs the progress form on its own STA thread with its own message loop, so it keeps painting
    /// while the calling thread is busy.
    /// </summary>
    public class SplashForm
    {
        private String _splashScreenText;
        private UpdateProgressForm _splashForm = null;

        public void ShowSplashScreen(String text)
        {
            _splashScreenText = text;
            // While a form is shown, a repeated call only stores the new text. The visible form
            // keeps its old text.
            if (_splashForm != null)
                return;

            Thread formThread = new Thread(ShowForm);
            // As a background thread it does not keep the process alive.
            formThread.IsBackground = true;
            formThread.SetApartmentState(ApartmentState.STA);
            formThread.Start();
        }

        private void ShowForm()
        {
            _splashForm = new UpdateProgressForm(_splashScreenText);
            Application.Run(_splashForm);
        }

        public void CloseForm()
        {
            // Closing has to run on the splash thread that owns the form, so the call goes through
            // Invoke, once that thread has made the form and its window (a short update can end
            // before then).
            while (_splashForm == null || !_splashForm.IsHandleCreated)
                Thread.Sleep(10);
            _splashForm.Invoke(new CloseDelegate(this.CloseFormInternal));
        }

        private delegate void CloseDelegate();
        private void CloseFormInternal()
        {
            _splashForm.Close();
            _splashForm = null;
        }
    }
}
