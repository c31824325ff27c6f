using System;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace VELLABEX.Nabivalka.Perechen
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// log4net must be configured first so that the database upgrade below can log.
			XmlConfigurator.Configure();
			try
			{
				Program.log.Info("DBUpgrate.CheckDatabase()");
				// The database check runs before the handlers and the form exist. If it fails, the
				// catch logs the error as fatal and rethrows, which ends the program.
				var checkDBUpgrate = new VELLABEX.Nabivalka.Perechen.Utilities.DBUpgrate(VELLABEX.Nabivalka.Perechen.Program.log);
				checkDBUpgrate.CheckDatabase();
				Program.log.Info("done DBUpgrate.CheckDatabase()");

				// Add the event handler for handling UI thread exceptions to the event.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

				// Add the event handler for handling non-UI thread exceptions to the event. 
				AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs args)
				{
					var ex = (Exception)args.ExceptionObject;
					// After this handler returns, the runtime still terminates the process.
					Program.log.Error("", ex);

					MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
				};
				Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs args)
				{
					var ex = args.Exception;
					Program.log.Error("", ex);

					MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
				};
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new VELLABEXForm());
			}
			catch (Exception e)
			{
                Program.log.Fatal(e.Message, e);
                throw;
			}
		}

		static readonly ILog log = LogManager.GetLogger("");
	}
}
