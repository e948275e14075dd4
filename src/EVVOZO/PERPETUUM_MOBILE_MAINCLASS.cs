/*
 * Program entry point: it hooks handlers for unhandled exceptions on any thread and on the UI
 * thread, then creates the main form and runs its message loop. All errors are passed to the
 * form's Ausnahmeprotokollierung, and a message box is used only when the failure happens before
 * the form exists.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace EVVOZO
{
  [CLSCompliant(true)]
  public class PERPETUUM_MOBILE_MAINCLASS
  {
    private static PERPETUUM_MOBILE PPMobileForm;

    [STAThread]
    private static void Main()
    {
      try
      {
        AppDomain.CurrentDomain.UnhandledException +=
          new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        Application.ThreadException +=
          new ThreadExceptionEventHandler(Application_ThreadException);

        PPMobileForm = new PERPETUUM_MOBILE();
        Application.Run(PPMobileForm);
      }
      catch (Exception e)
      {
        if (PPMobileForm != null)
          PPMobileForm.Ausnahmeprotokollierung(e, true);
        else
          MessageBox.Show(e.ToString());
      }
    }

    /// <summary>
    /// Uses the static form reference; an exception object that is not an Exception reaches the
    /// logger as null.
    /// </summary>
    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
    {
      Exception e = uexcea.ExceptionObject as Exception;

      PPMobileForm.Ausnahmeprotokollierung(e, true);
    }

    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs thexcea)
    {
      Exception e = thexcea.Exception;

      PPMobileForm.Ausnahmeprotokollierung(e, true);
    }
  }
}
