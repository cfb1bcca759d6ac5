using System;
using System.Windows.Forms;


namespace ANCalc
{
	public class Program
	{
		/**
		 * Einstiegspunkt: startet den Angebotskalkulator
		 */
		[STAThread]
		static void Main()
		{
			// Blocks until the calculator closes; Windows Forms needs an STA thread.
			Application.Run(new CalcDlg());
		}
	}
}
