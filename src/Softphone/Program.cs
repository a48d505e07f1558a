/*
 * Application entry point. It holds a named mutex for the duration of the run and hands the
 * command line to a Visual Basic single-instance application host. The host calls OnCreateMainForm
 * once, where logging is configured from a command-line level and FormMain is created. A later
 * launch raises StartupNextInstance in the running process, which shows the existing main form.
 */
namespace Softphone
{
	internal static class Program
	{
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int GetLogLevel()
		{
		// The first argument containing the text, compared case-insensitively, decides the level.
		// One separator character after the text is skipped. For example, "--winlog=3" has length
		// 10, which is more than 9, so Substring(9) gives "3" and the level is 3. A bare
		// "--WINLOG" or a non-numeric value gives 0, and so does no match.
		string text = "--WINLOG";
		string[] commandLineArgs = System.Environment.GetCommandLineArgs();
		for (int i = 0; i < commandLineArgs.Length; i++)
		{
			if (commandLineArgs[i].ToUpperInvariant().Contains(text))
			{
				if (commandLineArgs[i].Length > (text.Length + 1))
				{
				string s = commandLineArgs[i].Substring(text.Length + 1);
				int result;
				try
				{
					result = System.Convert.ToInt32(s);
				}
				catch
				{
					result = 0;
				}
				return result;
				}
				return 0;
			}
		}
		return 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.STAThread]
		private static void Main()
		{
			// The mutex is created without taking ownership and is disposed when Run returns.
			using (new System.Threading.Mutex(false, MutexName))
			{
				System.Windows.Forms.Application.EnableVisualStyles();
				System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

				string[] args = System.Environment.GetCommandLineArgs();

				SingleInstanceApplication appMain = new SingleInstanceApplication();
				appMain.Run(args);
			}
		}

		private static string MutexName = "B3AAD3E3-F5C2-4DD6-B4F7-1DC63DACF23A";

		internal class SingleInstanceApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SingleInstanceApplication()
			{
				// With single-instance mode on, a second launch raises StartupNextInstance here
				// instead of opening a new window.
				IsSingleInstance = true;
				this.StartupNextInstance += new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(this.OnNextInstanceStarted);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void OnNextInstanceStarted(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs e)
			{
				FormMain mainForm = MainForm as FormMain;
				mainForm.Show();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected override void OnCreateMainForm()
			{
				// Logging is set up before the skins and the form are created, so the debug line
				// below and the form's construction can already log.
				int logval = GetLogLevel();
				RennoZa.Common.Logger.CommonLogger.Setup(logval);
				DevExpress.Skins.SkinManager.EnableFormSkins();
				DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.ApplicationSkins).Assembly);
				RennoZa.Common.Logger.CommonLogger.Debug("Program : Starting Application", null);

				// Assigning MainForm tells the base class which form to run the message loop on.
				MainForm = new FormMain();
			}
		}
	}
}
