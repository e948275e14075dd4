/*
 * Starts the program by hooking handlers for unhandled exceptions, creating the COLOR_3D_LIFE form
 * and running its message loop until that form closes; exceptions caught here or by the handlers
 * go to the form's Ausnahmeprotokollierung with true.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace CL3D {
    [CLSCompliantAttribute(true)]
    public class CLIFE3DMAINCLASS
    {
        /// <summary>
        /// Static so that Main and the static exception handlers all reach the same form.
        /// </summary>
        private static COLOR_3D_LIFE CLife3D;

        [STAThread()]
        private static void Main()
        {
            try{
                AppDomain.CurrentDomain.UnhandledException+=new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ThreadException+=new ThreadExceptionEventHandler(Application_ThreadException);
                CLife3D=new COLOR_3D_LIFE();
                Application.Run(CLife3D);
            }catch(Exception e){
                // If the constructor threw, CLife3D is still null, so the exception text goes to a
                // message box instead.
                if(CLife3D!=null) CLife3D.Ausnahmeprotokollierung(e,true);
                else MessageBox.Show(e.ToString());
            }
        }

        private static void CurrentDomain_UnhandledException(object sender,UnhandledExceptionEventArgs uexcea)
        {
            // ExceptionObject can be an object that is not an Exception, and then the as-cast
            // yields null.
            Exception e=uexcea.ExceptionObject as Exception;
            CLife3D.Ausnahmeprotokollierung(e,true);
        }

        private static void Application_ThreadException(Object sender,ThreadExceptionEventArgs thexcea)
        {
            Exception e=thexcea.Exception;
            CLife3D.Ausnahmeprotokollierung(e,true);
        }
    }
}
