/*
 * Starts the application with fMain as its main form, on an MTA thread.
 */
namespace PocketStandard
{
	using System;
	using System.Windows.Forms;

	static class Program
	{
		[MTAThread]
        static void Main()
		{
            Application.Run(new fMain());
		}
	}
}
