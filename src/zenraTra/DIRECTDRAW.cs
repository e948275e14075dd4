using System;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Synchronisation der Ausgabe mit dem Bildwechsel der Grafikkarte.
    /// Ohne Quelle für den vertikalen Strahlrücklauf ist keine Synchronisation möglich.
    /// </summary>
    [CLSCompliant(true)]
    public class DIRECTDRAW
    {
        readonly BASIS_GLOBALS DDGlobals;
        readonly BASISPROJEKT DDBPrj;

        public DIRECTDRAW(BASIS_GLOBALS BasisGlobals, BASISPROJEKT BasisProjekt)
        {
            DDGlobals = BasisGlobals;
            DDBPrj = BasisProjekt;
        }

        /// <summary>Warten auf den vertikalen Strahlrücklauf: ohne Signal kehrt es sofort zurück.</summary>
        public void WfVertRetrace()
        {
        }

        /// <summary>Test, ob synchron zum Bildwechsel ausgegeben werden kann.</summary>
        public void SynchronAblauftest(bool Meldung, ref bool SynchronSignal, ref int Aufruf_Anz)
        {
            try
            {
                SynchronSignal = false;
                if (Meldung)
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[DDGlobals.User_Language - 1, 6], DDBPrj.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                DDBPrj.Ausnahmeprotokollierung(e, true);
            }
        }
    }
}
