/*
 * Runs a multi-page settings dialog for PERPETUUM_MOBILE windows: it localizes captions, tooltips
 * and help strings from language-indexed text tables and fills the controls from the owner's
 * EVVOZOGlobals. The page handlers write changes straight into those globals. OK keeps them, while
 * Cancel copies back the *_Alt snapshot that Programm_Init takes while EVVOZODialog_Init is still
 * false. LoadHandler sets that flag only after every page Init has run, and OK, Cancel and the
 * restore all clear it again. Closing either hands the dialog to another PERPETUUM_MOBILE window
 * or clears every reference to it, and a 100 ms timer keeps live counters on the Programm page
 * current.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Threading;
using System.Linq;

using zenraTra;
using TheaterPrj;

namespace EVVOZO
{
    public partial class PPMOBILE_DIALOG : Form
    {
        // ---------------------------------------------------------------------
        public void LoadHandler(object obj, EventArgs e)
        {
            // Funktion
            // -----------------------------------------------------------------
            try
            {
              // Aufruf in synchronem Kontext
              if (this.InvokeRequired)
              {
                // When called off the UI thread, the same call is queued onto the form's thread
                // with BeginInvoke, which does not wait, and this call returns without doing any
                // work.
                LoadHandlerDelegate d = new LoadHandlerDelegate(LoadHandler);
                this.BeginInvoke(d, new object[] { obj, e });
                return;
              }

              // User_Language and Help_Language are 1-based, while the text tables are indexed
              // from 0.
              userlang = BGlobals.User_Language - 1;
              helplang = BGlobals.Help_Language - 1;
              // A help index above 5 falls back to the user language; for example, Help_Language 7
              // gives 6, which becomes userlang.
              if (helplang > 5) helplang = userlang;

              // Dialog bisher nicht geöffnet
              // ---------------------------------------------------------------
              if (DialogToolTip == null)
              {
                // A null DialogToolTip marks the first opening, so the last saved tab page and the
                // owner's icon are applied only once; Owner must already be set here or this
                // throws and is logged.
                tabControl1.SelectedIndex = EVVOZOGlobals.EVVOZODialogSeite;
                Icon = Owner.Icon;

                // Tooltips und Hilfe
                DialogToolTip = new System.Windows.Forms.ToolTip();
                // The tooltip timings are in milliseconds: each tip stays 5 s, appears after 0.5
                // s, and tips are shown even when the form is inactive.
                DialogToolTip.AutoPopDelay = 5000;
                DialogToolTip.InitialDelay = 500;
                DialogToolTip.ReshowDelay = 500;
                DialogToolTip.ShowAlways = true;
                DialogHilfe = new System.Windows.Forms.HelpProvider();
              }

              // The window title joins the localized caption with the project text; Dialogtexte is
              // indexed [language, item], and items 1 to 6 name the tab pages in order.
              Text = EVVOZODlgTexte.Dialogtexte[userlang,0] + ": " + BGlobals.BPrj.Text;
              Programm_TabPage.Text = EVVOZODlgTexte.Dialogtexte[userlang,1];
              Basis_TabPage.Text = EVVOZODlgTexte.Dialogtexte[userlang,2];
              Basis2_TabPage.Text = EVVOZODlgTexte.Dialogtexte[userlang,3];
              Grafik_TabPage.Text = EVVOZODlgTexte.Dialogtexte[userlang,4];
              Grafik2_TabPage.Text = EVVOZODlgTexte.Dialogtexte[userlang,5];
              Klang_TabPage.Text = EVVOZODlgTexte.Dialogtexte[userlang,6];

              // In Buttontexte[language, button, k], k 0 is the button label and k 1 is its
              // tooltip.
              OK.Text = EVVOZODlgTexte.Buttontexte[userlang,0,0];
              DialogToolTip.SetToolTip(OK, EVVOZODlgTexte.Buttontexte[userlang,0,1]);
              Abbrechen.Text = EVVOZODlgTexte.Buttontexte[userlang,1,0];
              DialogToolTip.SetToolTip(Abbrechen, EVVOZODlgTexte.Buttontexte[userlang,1,1]);
              Hilfe.Text = EVVOZODlgTexte.Buttontexte[userlang,2,0];
              DialogToolTip.SetToolTip(Hilfe, EVVOZODlgTexte.Buttontexte[userlang,2,1]);

              // Each Init is called with both flags true, so controls and texts are refreshed.
              // Programm_Init takes its Cancel snapshot here because EVVOZODialog_Init is still
              // false at this point.
              Programm_Init(true, true);
              Basis_Init(true, true);
              Basis2_Init(true, true);
              Grafik_Init(true, true);
              Grafik2_Init(true, true);
              Klang_Init(true, true);
              // Once this flag is true, later Init calls no longer overwrite the *_Alt values, and
              // Cancel will restore this window's settings.
              EVVOZOGlobals.EVVOZODialog_Init = true;
            }
              catch (Exception ex)
            {
                // Exceptions are logged through the project and not rethrown, so a failed load
                // leaves the dialog partly filled.
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        // ---------------------------------------------------------------------
        private void EVVOZO_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
        // ---------------------------------------------------------------------
        {
        // lokale Variablen
        // ---------------------------------------------------------------------
          Control ctrl = null;
          Control cctrl;
          string URLstr;
          int l;
          int hl;

        // Funktion
        // ---------------------------------------------------------------------
          l = BGlobals.User_Language - 1;
          // Uses the same language fallback as LoadHandler: any help language above index 5 uses
          // the user language.
          hl = BGlobals.Help_Language - 1;
          if (hl > 5) hl = l;

          // The mouse position comes in screen coordinates and is converted to the selected tab
          // page's client area for hit testing.
          TabPage IkhrGrDlgSeite = tabControl1.SelectedTab;
          Point p = new Point();
          p = IkhrGrDlgSeite.PointToClient(MousePosition);

          // F1.Taste oder Hilfe-Button
        if (MouseButtons == 0)         // mono
            ctrl = ActiveControl;
          // F1-Hilfe
          else if (IkhrGrDlgSeite.ClientRectangle.Contains(p))
          {
            // This is a two-level hit test: first the tab page's child under the pointer (such as
            // a group box), then that child's child. The inner control is used only if it has a
            // help string. When nothing lies under the pointer, the null reference throws, the
            // empty catch swallows it, and ctrl stays as found so far, possibly null.
            try
            {
              ctrl = IkhrGrDlgSeite.GetChildAtPoint(p);
              p = ctrl.PointToClient(MousePosition);
              cctrl = ctrl.GetChildAtPoint(p);
              URLstr = DialogHilfe.GetHelpString(cctrl);
              if (URLstr.Length > 0)
                  ctrl = cctrl;
            }
            catch {}
          }
          // Hilfebutton
          else
          {
            // This branch covers the title-bar help button: hea.MousePos is in screen coordinates
            // and is mapped to the form itself.
            p = PointToClient(hea.MousePos);
            ctrl = GetChildAtPoint(p);
          }

          // Hilfetext
        try
        {
          // A control with a help string shows it under the ProjektTexte caption; otherwise the
          // generic Dialogtexte item 7 is shown. A null string makes .Length throw and leads to
          // the catch.
          URLstr = DialogHilfe.GetHelpString(ctrl);
          if (URLstr.Length > 0)
            MessageBox.Show(URLstr, EVVOZO_TEXTE.ProjektTexte[hl,0], MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
          else
            MessageBox.Show(EVVOZODlgTexte.Dialogtexte[hl,7], EVVOZO_TEXTE.ProjektTexte[hl,0],
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch
        {
          // On failure, when a control was found, the generic text is stored as the tab page's
          // help string, and nothing is shown for this request.
          if (ctrl != null)
            DialogHilfe.SetHelpString(IkhrGrDlgSeite, EVVOZODlgTexte.Dialogtexte[hl,7]);
        }

          // Marking the event handled stops it from being passed on to parent controls.
          hea.Handled = true;
        }

        // ---------------------------------------------------------------------
        protected void EVVOZO_DIALOG_FormClosing(object obj, FormClosingEventArgs e)
        // ---------------------------------------------------------------------
        {
          // lokale Variablen
          // -------------------------------------------------------------------
          BASISPROJEKT BPrj;
          // This stays null unless another PERPETUUM_MOBILE window besides the owner exists.
          PERPETUUM_MOBILE EVVOZOForm = default(PERPETUUM_MOBILE);
          PERPETUUM_MOBILE EVVOZOForm1;
          PERPETUUM_MOBILE EVVOZOFormAlt;
          int anz = 0;

          // Funktion
          // -------------------------------------------------------------------
          try
          {
            // The current owner is kept so it can be closed after ownership moves to another
            // window.
            EVVOZOFormAlt = Owner as PERPETUUM_MOBILE;
            // This branch runs when the owning window is closing, not when the dialog itself is
            // closed.
            if (e.CloseReason == CloseReason.FormOwnerClosing)
            {
              // Walks all MDI siblings, or only the owner when it has no MDI parent; each child is
              // expected to be a BASISPROJEKT, otherwise the cast throws and the outer catch logs
              // it.
              foreach (Form BGForm in Owner.MdiParent?.MdiChildren ?? new Form[] { Owner })
              {
                BPrj = (BASISPROJEKT)BGForm;
                if (BPrj is PERPETUUM_MOBILE)
                {
                  // anz counts PERPETUUM_MOBILE windows, and each one is pointed at this dialog;
                  // EVVOZOForm ends as the last such window other than the owner.
                  anz++;
                  EVVOZOForm1 = BPrj as PERPETUUM_MOBILE;
                  EVVOZOForm1.PPMobile_Dialog = this;
                  if (EVVOZOForm1 != Owner)
                    EVVOZOForm = EVVOZOForm1;
                }
              }

              // For example, with two PERPETUUM_MOBILE windows, anz is 2: the close is canceled,
              // the other window becomes owner and is activated, and the old owner is closed, so
              // the dialog stays open.
              if (anz > 1)
              {
                e.Cancel = true;
                  Owner = EVVOZOForm;
                Owner.Activate();
                EVVOZOFormAlt.Close();
              }
              else
              {
                // With at most one such window, only the reference held by the MDI parent is
                // cleared, and only when that parent is an ALMEZO_THEATER.
                ALMEZO_THEATER NorriNex = Owner.MdiParent as ALMEZO_THEATER;
                if (NorriNex is ALMEZO_THEATER)
                  NorriNex.TheaterGlobals.PPMobile_Dialog = null;
              }
            }
            else
            {
              // For every other close reason, including OK and Cancel, the theater's reference and
              // each PERPETUUM_MOBILE's PPMobile_Dialog are cleared.
              ALMEZO_THEATER NorriNex = Owner.MdiParent as ALMEZO_THEATER;
              if (NorriNex is ALMEZO_THEATER)
                NorriNex.TheaterGlobals.PPMobile_Dialog = null;
              foreach (Form BGForm in Owner.MdiParent?.MdiChildren ?? new Form[] { Owner })
              {
                EVVOZOForm1 = (BASISPROJEKT)BGForm as PERPETUUM_MOBILE;
                if (EVVOZOForm1 is PERPETUUM_MOBILE)
                  EVVOZOForm1.PPMobile_Dialog = null;
              }
            }
          }
          catch (Exception ex)
          {
            // Errors during close are logged, and e.Cancel keeps whatever value it had at that
            // point.
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }

        // ---------------------------------------------------------------------
        protected void EVVOZO_DIALOG_FormClosed(object obj, FormClosedEventArgs e)
        // ---------------------------------------------------------------------
        {
          // The timer is stopped, unhooked and disposed first, so no further Tick reaches
          // AufrufeSekTimer on a disposed form. Setting it to null lets Programm_Init create a new
          // timer.
          try
          {
            // Timer
            if (EVVOZODlgSekTimer != null)
            {
              EVVOZODlgSekTimer.Stop();
              EVVOZODlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
              EVVOZODlgSekTimer.Dispose();
              EVVOZODlgSekTimer = null;
            }

            // Both objects are created only in LoadHandler; if it never reached that point, this
            // throws and the error is logged.
            DialogToolTip.Dispose();
            DialogHilfe.Dispose();

            // Disposing the form releases its controls after the close has completed.
            Dispose();
          }
          catch (Exception ex)
          {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }

        // ---------------------------------------------------------------------
        private void OKButton_Click(object sender, EventArgs e)
        // ---------------------------------------------------------------------
        {
          // Funktion
          // ---------------------------------------------------------------------
          try
          {
            // Each PERPETUUM_MOBILE window remembers the current tab page and clears its Init
            // flag, so the next opening takes a fresh Cancel snapshot; the settings themselves
            // were already written live by the page handlers.
            foreach (Form BGForm in Owner.MdiParent?.MdiChildren ?? new Form[] { Owner })
            {
              PERPETUUM_MOBILE EVVOZOForm = (BASISPROJEKT)BGForm as PERPETUUM_MOBILE;
              if (EVVOZOForm is PERPETUUM_MOBILE)
              {
                EVVOZOForm.EVVOZOGlobals.EVVOZODialogSeite = tabControl1.SelectedIndex;
                EVVOZOForm.EVVOZOGlobals.EVVOZODialog_Init = false;
              }
            }

            // Close raises FormClosing with a reason other than FormOwnerClosing, so the branch
            // that clears the references runs.
            Close();
          }
          catch (Exception ex)
          {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }

        // ---------------------------------------------------------------------
        private void AbbrechenButton_Click(object sender, EventArgs e)
        // ---------------------------------------------------------------------
        {
          // Funktion
          // ---------------------------------------------------------------------
          try
          {
          // The whole restore is bracketed by ThreadSynchroStart and ThreadSynchroEnde; the end
          // call sits in finally, so it runs even when a restore step throws.
          BGlobals.BPrj.ThreadSynchroStart();
          foreach (Form BGForm in Owner.MdiParent?.MdiChildren ?? new Form[] { Owner })
          {
            var EVVOZOForm = (BASISPROJEKT)BGForm as PERPETUUM_MOBILE;
            // Only windows whose Init flag is still true are restored, because only those hold a
            // snapshot from this dialog session.
            if (EVVOZOForm is PERPETUUM_MOBILE
                && EVVOZOForm.EVVOZOGlobals.EVVOZODialog_Init)
            {
              // Each setting is reset from its *_Alt twin, which Programm_Init and the other page
              // Inits captured at opening.
              EVVOZOForm.EVVOZOGlobals.int_Arithmetik = EVVOZOForm.EVVOZOGlobals.int_Arithmetik_Alt;

              EVVOZOForm.EVVOZOGlobals.SynchronSignal = EVVOZOForm.EVVOZOGlobals.SynchronSignal_Alt;
              EVVOZOForm.EVVOZOGlobals.Mit_Blocker = EVVOZOForm.EVVOZOGlobals.Mit_Blocker_Alt;
              EVVOZOForm.EVVOZOGlobals.Kugel_v = EVVOZOForm.EVVOZOGlobals.Kugel_v_Alt;
              EVVOZOForm.EVVOZOGlobals.Kv_impulsiv = EVVOZOForm.EVVOZOGlobals.Kv_impulsiv_Alt;
              EVVOZOForm.EVVOZOGlobals.Mit_Schwerkraft = EVVOZOForm.EVVOZOGlobals.Mit_Schwerkraft_Alt;
              EVVOZOForm.EVVOZOGlobals.Kv_dynamisch = EVVOZOForm.EVVOZOGlobals.Kv_dynamisch_Alt;
              EVVOZOForm.EVVOZOGlobals.Showablauf = EVVOZOForm.EVVOZOGlobals.Showablauf_Alt;
              EVVOZOForm.EVVOZOGlobals.Positionsmodus = EVVOZOForm.EVVOZOGlobals.Positionsmodus_Alt;
              EVVOZOForm.EVVOZOGlobals.EVVOZOSchwerkraftfaktor = EVVOZOForm.EVVOZOGlobals.EVVOZOSchwerkraftfaktor_Alt;
              EVVOZOForm.EVVOZOGlobals.Ballanordnung = EVVOZOForm.EVVOZOGlobals.Ballanordnung_Alt;
              EVVOZOForm.EVVOZOGlobals.Bbw_zufaellig = EVVOZOForm.EVVOZOGlobals.Bbw_zufaellig_Alt;
              EVVOZOForm.EVVOZOGlobals.Bbw_BSSensor = EVVOZOForm.EVVOZOGlobals.Bbw_BSSensor_Alt;
              EVVOZOForm.EVVOZOGlobals.Ballbewegung = EVVOZOForm.EVVOZOGlobals.Ballbewegung_Alt;
              // The room graphic is restored by clicking the menu item at the saved index, which
              // runs that item's handler, not by a plain assignment; the saved index must lie
              // within RaumgrafikMenueItems.
              EVVOZOForm.EVVOZOGlobals.RaumgrafikMenueItems[EVVOZOForm.EVVOZOGlobals.Raumgrafik_Alt].PerformClick();
              EVVOZOForm.EVVOZOGlobals.Objekt_Art = EVVOZOForm.EVVOZOGlobals.Objekt_Art_Alt;
              EVVOZOForm.EVVOZOGlobals.Umgebungslichtwert = EVVOZOForm.EVVOZOGlobals.Umgebungslichtwert_Alt;
              EVVOZOForm.EVVOZOGlobals.Lichtsensor_aktiv = EVVOZOForm.EVVOZOGlobals.Lichtsensor_aktiv_Alt;

              // Ball count, sizes, rotation, output mode and sound settings follow the same
              // copy-back pattern.
              EVVOZOForm.EVVOZOGlobals.Kugelmax = EVVOZOForm.EVVOZOGlobals.Kugelmax_Alt;
              EVVOZOForm.EVVOZOGlobals.KgGrFaktor = EVVOZOForm.EVVOZOGlobals.KgGrFaktor_Alt;
              EVVOZOForm.EVVOZOGlobals.KgGrvariabel = EVVOZOForm.EVVOZOGlobals.KgGrvariabel_Alt;
              EVVOZOForm.EVVOZOGlobals.Raumfaktor = EVVOZOForm.EVVOZOGlobals.Raumfaktor_Alt;
              EVVOZOForm.EVVOZOGlobals.Formgroesse_aktiv = EVVOZOForm.EVVOZOGlobals.Formgroesse_aktiv_Alt;
              EVVOZOForm.EVVOZOGlobals.Rotation = EVVOZOForm.EVVOZOGlobals.Rotation_Alt;
              EVVOZOForm.EVVOZOGlobals.Rotat_Zufall = EVVOZOForm.EVVOZOGlobals.Rotat_Zufall_Alt;
              EVVOZOForm.EVVOZOGlobals.Drehachse = EVVOZOForm.EVVOZOGlobals.Drehachse_Alt;
              EVVOZOForm.EVVOZOGlobals.Raumrotation = EVVOZOForm.EVVOZOGlobals.Raumrotation_Alt;
              EVVOZOForm.EVVOZOGlobals.Grafikausgabemodus = EVVOZOForm.EVVOZOGlobals.Grafikausgabemodus_Alt;
              EVVOZOForm.EVVOZOGlobals.Raumrotation_Impulsiv = EVVOZOForm.EVVOZOGlobals.Raumrotation_Impulsiv_Alt;
              EVVOZOForm.EVVOZOGlobals.Raumumdrehungen = EVVOZOForm.EVVOZOGlobals.Raumumdrehungen_Alt;
              EVVOZOForm.EVVOZOGlobals.Klangthema = EVVOZOForm.EVVOZOGlobals.Klangthema_Alt;
              EVVOZOForm.EVVOZOGlobals.Klang3D = EVVOZOForm.EVVOZOGlobals.Klang3D_Alt;

              // Clearing the flag means the next opening snapshots the restored values.
              EVVOZOForm.EVVOZOGlobals.EVVOZODialog_Init = false;

              // After restoring, the window's Groessen is called and the sound theme is reloaded
              // with the restored Klangthema and Klang3D, plus the current KugelRect and
              // Raumtiefe.
              EVVOZOForm.EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
              EVVOZOForm.EVVOZOGlobals.DSound.EVVOZOKlangthema(EVVOZOForm.EVVOZOGlobals.KugelRect, EVVOZOForm.EVVOZOGlobals.Raumtiefe, EVVOZOForm.EVVOZOGlobals.Klangthema, EVVOZOForm.EVVOZOGlobals.Klang3D);
            }
          }
          }
          catch (Exception ex)
          {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
          }
          finally
          {
            // The dialog closes even when the restore failed; Close runs before ThreadSynchroEnde
            // releases the synchronization.
            Close();
            BGlobals.BPrj.ThreadSynchroEnde();
          }
        }

        // ---------------------------------------------------------------------
        private void HilfeButton_Click(object sender, EventArgs e)
        // Show hilfe.
        // ---------------------------------------------------------------------
        {
          // Picks a CHM topic by the selected tab page and a CHM file by Help_Language 1 to 7; any
          // other language value shows no help.
          TabPage IkhrGrDlgSeite = tabControl1.SelectedTab;
          if (IkhrGrDlgSeite == Programm_TabPage)
          {
            // Cases 1 to 7 select the German, English, Spanish, Portuguese, Italian, French or the
            // "other" help file.
            switch (BGlobals.Help_Language)
            {
              case 1:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmprogramm.htm");
                        break;
                      case 2:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_English.chm", "html/ppmprogramm.htm");
                        break;
                      case 3:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Spanish.chm", "html/ppmprogramm.htm");
                        break;
                      case 4:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmprogramm.htm");
                        break;
                      case 5:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Italian.chm", "html/ppmprogramm.htm");
                        break;
                      case 6:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_French.chm", "html/ppmprogramm.htm");
                        break;
                      case 7:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_other.chm", "html/ppmprogramm.htm");
                        break;
                      default:
                        break;
            }
          }
          else if (IkhrGrDlgSeite == Basis_TabPage)
          {
            // Same language switch as above; the Basis page opens topic ppmo44mu.
            switch (BGlobals.Help_Language)
            {
              case 1:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmo44mu.htm");
                        break;
                      case 2:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_English.chm", "html/ppmo44mu.htm");
                        break;
                      case 3:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Spanish.chm", "html/ppmo44mu.htm");
                        break;
                      case 4:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmo44mu.htm");
                        break;
                      case 5:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Italian.chm", "html/ppmo44mu.htm");
                        break;
                      case 6:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_French.chm", "html/ppmo44mu.htm");
                        break;
                      case 7:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_other.chm", "html/ppmo44mu.htm");
                        break;
                      default:
                        break;

            }
          }
          else if (IkhrGrDlgSeite == Basis2_TabPage)
          {
            // Same language switch; the Basis2 page opens topic ppmbasis2.
            switch (BGlobals.Help_Language)
            {
              case 1:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmbasis2.htm");
                        break;
                      case 2:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_English.chm", "html/ppmbasis2.htm");
                        break;
                      case 3:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Spanish.chm", "html/ppmbasis2.htm");
                        break;
                      case 4:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmbasis2.htm");
                        break;
                      case 5:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Italian.chm", "html/ppmbasis2.htm");
                        break;
                      case 6:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_French.chm", "html/ppmbasis2.htm");
                        break;
                      case 7:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_other.chm", "html/ppmbasis2.htm");
                        break;
                      default:
                        break;
            }
          }
          else if (IkhrGrDlgSeite == Grafik_TabPage)
          {
            // Same language switch; the Grafik page opens topic ppmo7kks.
            switch (BGlobals.Help_Language)
            {
              case 1:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmo7kks.htm");
                        break;
                      case 2:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_English.chm", "html/ppmo7kks.htm");
                        break;
                      case 3:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Spanish.chm", "html/ppmo7kks.htm");
                        break;
                      case 4:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmo7kks.htm");
                        break;
                      case 5:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Italian.chm", "html/ppmo7kks.htm");
                        break;
                      case 6:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_French.chm", "html/ppmo7kks.htm");
                        break;
                      case 7:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_other.chm", "html/ppmo7kks.htm");
                        break;
                      default:
                        break;
            }
          }
          else if (IkhrGrDlgSeite == Grafik2_TabPage)
          {
            // Same language switch; the Grafik2 page opens topic ppmo4r6z.
            switch (BGlobals.Help_Language)
            {
              case 1:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmo4r6z.htm");
                        break;
                      case 2:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_English.chm", "html/ppmo4r6z.htm");
                        break;
                      case 3:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Spanish.chm", "html/ppmo4r6z.htm");
                        break;
                      case 4:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmo4r6z.htm");
                        break;
                      case 5:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Italian.chm", "html/ppmo4r6z.htm");
                        break;
                      case 6:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_French.chm", "html/ppmo4r6z.htm");
                        break;
                      case 7:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_other.chm", "html/ppmo4r6z.htm");
                        break;
                      default:
                        break;
            }
          }
          else if (IkhrGrDlgSeite == Klang_TabPage)
          {
            // Same language switch; the Klang page opens topic ppmo8ppd. A tab page matching none
            // of the six shows nothing.
            switch (BGlobals.Help_Language)
            {
              case 1:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmo8ppd.htm");
                        break;
                      case 2:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_English.chm", "html/ppmo8ppd.htm");
                        break;
                      case 3:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Spanish.chm", "html/ppmo8ppd.htm");
                        break;
                      case 4:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmo8ppd.htm");
                        break;
                      case 5:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_Italian.chm", "html/ppmo8ppd.htm");
                        break;
                      case 6:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_French.chm", "html/ppmo8ppd.htm");
                        break;
                      case 7:
                Help.ShowHelp(this, @"Perpetuum_mobile_6_0_other.chm", "html/ppmo8ppd.htm");
                        break;
                      default:
                        break;
            }
          }
        }

        // ---------------------------------------------------------------------
        public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
        // ---------------------------------------------------------------------
        {
          // Funktion
          // ---------------------------------------------------------------------
          try
          {
            // Aufruf in synchronem Kontext
            if (this.InvokeRequired)
            {
              // Like LoadHandler, a call from another thread is re-posted to the UI thread with
              // the same flags, and this call returns.
              DialogDelegate d = new DialogDelegate(Programm_Init);
              this.BeginInvoke(d, new object[] { Kontrollen_Init, Text_Init });
              return;
            }

            // While ProgrammInit is true, GrafikausgabemodusRadioButton_Click ignores the radio
            // buttons being checked from code.
            ProgrammInit = true;

            // Timer
            if (EVVOZODlgSekTimer == null)
            {
              // The polling timer is created only once and fires every 100 ms, that is ten times a
              // second, until FormClosed disposes it.
              EVVOZODlgSekTimer = new System.Windows.Forms.Timer();
              EVVOZODlgSekTimer.Interval = 100;
              EVVOZODlgSekTimer.Tick += new EventHandler(AufrufeSekTimer);
              EVVOZODlgSekTimer.Start();
            }

            // Testversion
            if (BGlobals.TESTVERSION)
            {
              // In the test version, loading, saving and the reaction game are disabled and
              // Mit_Blocker is forced off before the snapshot is taken.
              EVVOZO_Laden_Button.Enabled = false;
              EVVOZO_Speichern_Button.Enabled = false;
              Reaktionsspiel_CheckBox.Enabled = false;
              EVVOZOGlobals.Mit_Blocker = false;
            }

            // Kontrollen
            if (Kontrollen_Init)
            {
              // Output modes 0, 1 and 2 map to the three radio buttons; any other value shows
              // Bitmap without changing the stored mode.
              switch (EVVOZOGlobals.Grafikausgabemodus)
              {
                case 0:
                  AM_Bitmap_RadioButton.Checked = true;
                  break;
                case 1:
                  AM_Bildschirm_RadioButton.Checked = true;
                  break;
                case 2:
                  AM_DruckerBM_RadioButton.Checked = true;
                  break;
                default:
                  AM_Bitmap_RadioButton.Checked = true;
                  break;
              }
              int_Arithmetik_CheckBox.Checked = EVVOZOGlobals.int_Arithmetik;
              Reaktionsspiel_CheckBox.Checked = EVVOZOGlobals.Mit_Blocker;
              synchron_CheckBox.Checked = EVVOZOGlobals.SynchronSignal;
            }

            // Texte
            if (Text_Init)
            {
              // Programm_Texte[language, item, k] holds the label at k 0, the tooltip at k 1 and
              // the F1 help text at k 2; only the help text uses helplang.
              PauseButton.Text = EVVOZODlgTexte.Programm_Texte[userlang,0,0];
              DialogToolTip.SetToolTip(PauseButton, EVVOZODlgTexte.Programm_Texte[userlang,0,1]);
              AufrufeGroupBox.Text = EVVOZODlgTexte.Programm_Texte[userlang,1,0];
              DialogToolTip.SetToolTip(AufrufeLabel, EVVOZODlgTexte.Programm_Texte[userlang,1,1]);
              // Only AufrufeLabel and AM_DruckerBM_RadioButton get help strings on this page, so
              // only those give specific F1 help.
              DialogHilfe.SetHelpString(AufrufeLabel, EVVOZODlgTexte.Programm_Texte[helplang,1,2]);
              InfoButton.Text = EVVOZODlgTexte.Programm_Texte[userlang,2,0];
              DialogToolTip.SetToolTip(InfoButton, EVVOZODlgTexte.Programm_Texte[userlang,2,1]);
              Reaktionsspiel_CheckBox.Text = EVVOZODlgTexte.Programm_Texte[userlang,9,0];
              DialogToolTip.SetToolTip(Reaktionsspiel_CheckBox, EVVOZODlgTexte.Programm_Texte[userlang,9,1]);
              EVVOZO_Laden_Button.Text = EVVOZODlgTexte.Programm_Texte[userlang,10,0];
              DialogToolTip.SetToolTip(EVVOZO_Laden_Button, EVVOZODlgTexte.Programm_Texte[userlang,10,1]);
              EVVOZO_Speichern_Button.Text = EVVOZODlgTexte.Programm_Texte[userlang,11,0];
              DialogToolTip.SetToolTip(EVVOZO_Speichern_Button, EVVOZODlgTexte.Programm_Texte[userlang,11,1]);

              AusgabemodusGroupBox.Text = EVVOZODlgTexte.Programm_Texte[userlang,3,0];
              DialogToolTip.SetToolTip(AusgabemodusGroupBox, EVVOZODlgTexte.Programm_Texte[userlang,3,1]);
              AM_Bitmap_RadioButton.Text = EVVOZODlgTexte.Programm_Texte[userlang,4,0];
              DialogToolTip.SetToolTip(AM_Bitmap_RadioButton, EVVOZODlgTexte.Programm_Texte[userlang,4,1]);
              AM_Bildschirm_RadioButton.Text = EVVOZODlgTexte.Programm_Texte[userlang,5,0];
              DialogToolTip.SetToolTip(AM_Bildschirm_RadioButton, EVVOZODlgTexte.Programm_Texte[userlang,5,1]);
              AM_DruckerBM_RadioButton.Text = EVVOZODlgTexte.Programm_Texte[userlang,6,0];
              DialogToolTip.SetToolTip(AM_DruckerBM_RadioButton, EVVOZODlgTexte.Programm_Texte[userlang,6,1]);
              DialogHilfe.SetHelpString(AM_DruckerBM_RadioButton, EVVOZODlgTexte.Programm_Texte[helplang,6,2]);
              int_Arithmetik_CheckBox.Text = EVVOZODlgTexte.Programm_Texte[userlang,7,0];
              DialogToolTip.SetToolTip(int_Arithmetik_CheckBox, EVVOZODlgTexte.Programm_Texte[userlang,7,1]);
              synchron_CheckBox.Text = EVVOZODlgTexte.Programm_Texte[userlang,8,0];
              DialogToolTip.SetToolTip(synchron_CheckBox, EVVOZODlgTexte.Programm_Texte[userlang,8,1]);
            }

            // Werte für Abbrechen merken
            if (!EVVOZOGlobals.EVVOZODialog_Init)
            {
              // The snapshot is taken only while the Init flag is false, that is, at the first
              // Init of a dialog session, so re-inits keep the original values for Cancel.
              EVVOZOGlobals.Grafikausgabemodus_Alt = EVVOZOGlobals.Grafikausgabemodus;
              EVVOZOGlobals.int_Arithmetik_Alt = EVVOZOGlobals.int_Arithmetik;
              EVVOZOGlobals.SynchronSignal_Alt = EVVOZOGlobals.SynchronSignal;
              EVVOZOGlobals.Mit_Blocker_Alt = EVVOZOGlobals.Mit_Blocker;
            }

            // The flag is cleared on both the normal and the error path, so the radio handler is
            // never left blocked.
            ProgrammInit = false;
          }
          catch (Exception ex)
          {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            ProgrammInit = false;
          }
        }

        // ---------------------------------------------------------------------
        private void AufrufeSekTimer(object obj, EventArgs ea)
        // ---------------------------------------------------------------------
        {
          // Runs ten times a second and only reads globals into labels; any error is logged and
          // the next tick tries again.
          try
          {
            // Aufrufe
            if (AufrufFilterAnzAlt != BGlobals.AufrufFilterAnz)
            {
              // The label is rewritten only when the counter changed, and AufrufFilterAnzAlt holds
              // the last shown value.
              AufrufeLabel.Text = BGlobals.AufrufFilterAnz.ToString();
              AufrufFilterAnzAlt = BGlobals.AufrufFilterAnz;
            }

            // Reaktionsspiel
            if (EVVOZOGlobals.Mit_Blocker && EVVOZOGlobals.Perpetuum_Mobile.PPMobile != null)
            {
              // The high score and current ball count are shown only while the reaction game is on
              // and the PPMobile object exists.
              Spst_Hoch_Ausgabe_Label.Text = EVVOZOGlobals.Perpetuum_Mobile.PPMobile.Kugel_Hoch.ToString();
              Spst_Aktuell_Ausgabe_Label.Text = EVVOZOGlobals.Perpetuum_Mobile.PPMobile.EVVOZOKgVw.Kugel_Anz.ToString();
            }

            // Ballbewegung über Sensor
            if (EVVOZOGlobals.Bbw_BSSensor && BGlobals.BPrj.BSSensor != null)
            {
              // The X, Y and Z ball motion components are mirrored into the text boxes only while
              // sensor control is on and a sensor object exists.
              BWR_X_TextBox.Text = EVVOZOGlobals.Ballbewegung.X.ToString();
              BWR_Y_TextBox.Text = EVVOZOGlobals.Ballbewegung.Y.ToString();
              BWR_Z_TextBox.Text = EVVOZOGlobals.Ballbewegung.Z.ToString();
            }
          }
          catch (Exception ex)
          {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }

        // ---------------------------------------------------------------------
        private void ProgrammDialogseite_Taste_Click(object sender, EventArgs e)
        // ---------------------------------------------------------------------
        {
          // lokale Variablen
          // ---------------------------------------------------------------------
          bool erfolg = true;
          // One handler serves all buttons on this page; the sender must be a Button, and it is
          // told apart by identity.
          Button button = (Button)sender;

          // Funktion
          // ---------------------------------------------------------------------
          if (button == PauseButton)
              BGlobals.ProgrammMenueItems[0].PerformClick();
          else if (button == EVVOZO_Laden_Button)
          {
              // The load button passes true and the save button passes false to EVVOZO_Datei;
              // pause and info forward to menu items 0 and 3 of their menus.
              EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.EVVOZO_Datei(true, ref erfolg);
          }
          else if (button == EVVOZO_Speichern_Button)
              EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.EVVOZO_Datei(false, ref erfolg);
          else if (button == InfoButton)
              BGlobals.HilfeMenueItems[3].PerformClick();
        }

        // ---------------------------------------------------------------------
        private void GrafikausgabemodusRadioButton_Click(object sender, EventArgs e)
        // ---------------------------------------------------------------------
        {
          // Checks made from code during Programm_Init are ignored here.
          if (ProgrammInit)
            return;

          // The checked radio button is mapped to mode 0, 1 or 2 under ThreadSynchroStart; if none
          // is checked, the mode stays unchanged but EVVOZO_AKNeu is still set.
          BGlobals.BPrj.ThreadSynchroStart();
          if (AM_Bitmap_RadioButton.Checked)
            EVVOZOGlobals.Grafikausgabemodus = 0;

          else if (AM_Bildschirm_RadioButton.Checked)
            EVVOZOGlobals.Grafikausgabemodus = 1;

          else if (AM_DruckerBM_RadioButton.Checked)
            EVVOZOGlobals.Grafikausgabemodus = 2;

          EVVOZOGlobals.EVVOZO_AKNeu = true;
          BGlobals.BPrj.ThreadSynchroEnde();

          // The redraw request is set after the synchronization ends, so the room is redrawn in
          // the new output mode.
          EVVOZOGlobals.Showraum_zeichnen = 1;
        }
    }
}
