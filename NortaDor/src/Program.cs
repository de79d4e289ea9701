/*
 * Starts the Windows Forms app on an STA thread with visual styles and runs the main form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace NortaDor
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      FMain fMain = new FMain();
      Application.Run(fMain);
    }
  }
}
