/*
 * Runs MainWindow's Windows Forms message loop on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace PDFEmailAddExtractor
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainWindow());
		}
	}
}
