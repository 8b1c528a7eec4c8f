/*
 * Picks a setup URL based on the static installed field, queues it to be saved as Setup.exe in the
 * application's base directory, shows a modal FileDownloaderForm for it, and hands any exception
 * to ExceptionManager.Publish.
 */
using System;
using System.Windows.Forms;
using ZALVATIA.Libraries.ClientLibrary.HttpUtils;

namespace FileDownloaderTester
{
	public enum Software {EasyBCD, TweakVI};
	
	public class MainClass
	{
		public static Software installed = Software.TweakVI;
		
		[STAThread]
		private static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.DoEvents();
				
				// Since installed is initialised to TweakVI, the second URL is used.
				string url = installed == Software.EasyBCD? "http://software.example/downloads/software/EasyBCD/EasyBCD.exe" : "http://files.example/files/public/tweakvi-basic-sfx.exe";
				DownloadURLCollection source = new DownloadURLCollection();
			    source.Add(new DownloadURL(url, AppDomain.CurrentDomain.BaseDirectory + "Setup.exe"));

			    FileDownloaderForm fileDownloaderForm = new FileDownloaderForm(source); 
			    fileDownloaderForm.ShowDialog();
			}
			catch(Exception ex)
			{
				ExceptionManager.Publish(ex);
			}
		}
	}
}
