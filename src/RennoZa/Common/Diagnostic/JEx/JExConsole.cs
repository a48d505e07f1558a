/*
 * Keeps one shared, timestamped diagnostic log in memory and mirrors it into a ConsoleDlg window.
 * Entries accumulate through Log, LogLn or static ToLog even before any window exists, so Show can
 * later display the whole history.
 */
using System;
using System.Runtime.CompilerServices;
using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

namespace RennoZa.Common.Diagnostic.JEx
{
	public class JExConsole
	{
		private static JExConsole inst;
		private ConsoleDlg consoleDlg = null;
		private string text = String.Empty;
		
		public JExConsole()
		{
		}
		
		public static JExConsole GetInst()
		{
			if (inst == null) 
			{
				inst = new JExConsole();
			}
			return inst;
		}
		
		private void ToConsole(string str)
		{
		    DateTime dateTime = DateTime.Now;
		    string addStr = "[" + dateTime.ToString("HH:mm:ss") + "]: ";
		    // Text only grows. For example, LogLn("x") at 14:05:09 appends "[14:05:09]: x\r\n",
		    // and the full accumulated string is resent to an open dialog.
		    text = String.Format("{0}{1}{2}", text, addStr, str); 
		    if (consoleDlg != null)
		        consoleDlg.SetText(text);
		}

	    public void Show()
	    {
            if (consoleDlg != null)
                consoleDlg.Hide();
	        // Each call builds a fresh dialog and only hides the previous one. SetText after Show
	        // loads the entire history.
	        consoleDlg = new ConsoleDlg();
            consoleDlg.Show();
            consoleDlg.SetText(text);
		}
	    
	    public void LogLn(string message)
	    {
			ToConsole(message+"\r\n");
	    }

	    public void Log(string message)
		{
			ToConsole(message);
	    }

	    public static void ToLog(string message)
	    {
			JExConsole.GetInst().LogLn(message);
	    }
	}
}
