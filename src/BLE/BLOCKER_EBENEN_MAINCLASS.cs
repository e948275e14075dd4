/*
 * Starts the BLOCKER_EBENEN form as the main window and sends exceptions from the catch block and
 * both unhandled-exception events to its Ausnahmeprotokollierung method, using the static field
 * that holds the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace BLE
{
  [CLSCompliant(true)]
  public class BLOCKER_EBENEN_MAINCLASS
  {
    private static BLOCKER_EBENEN BLEbenen;

    [STAThread]
    private static void Main()
    {
      try
      {
        // Both handlers are registered before Run, so exceptions raised while the message loop
        // runs reach the handlers below.
        AppDomain.CurrentDomain.UnhandledException +=
          new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        Application.ThreadException +=
          new ThreadExceptionEventHandler(Application_ThreadException);

        BLEbenen = new BLOCKER_EBENEN();
        Application.Run(BLEbenen);
      }
      catch (Exception e)
      {
        // The field is still null when the form's constructor threw, so a message box is then the
        // only output.
        if (BLEbenen != null)
          BLEbenen.Ausnahmeprotokollierung(e, true);
        else
          MessageBox.Show(e.ToString());
      }
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
    {
      Exception e = uexcea.ExceptionObject as Exception;

      BLEbenen.Ausnahmeprotokollierung(e, true);
    }

    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs thexcea)
    {
      Exception e = thexcea.Exception;

      BLEbenen.Ausnahmeprotokollierung(e, true);
    }
  }
}
