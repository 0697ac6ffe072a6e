/*
 * Starts a program, hidden when inIsvisible is true, and waits at most two seconds before
 * releasing its handle.
 */
using System.Diagnostics;
namespace QuadeRo
{
public class HelpCode
	{
		public HelpCode()
		{
		}

		//Start new process with parameters and options
		public static void RunProcess(string filename, string args,bool inIsvisible)
		{
			ProcessStartInfo info = new ProcessStartInfo(filename,args);
     
			info.UseShellExecute = false;        
			if(inIsvisible==true)
			{
				info.WindowStyle=ProcessWindowStyle.Hidden;
				info.CreateNoWindow = true; 
			}
			Process p = Process.Start(info);

			p.WaitForExit(2000);
			// Close frees only the handle; a process still running after two seconds keeps
			// running.
			p.Close();
		}
	}
}
