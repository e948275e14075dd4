/*
 * Backs the Gestalten and Suchen pages of the ABLAUF_DIALOG form: check box clicks, buttons and
 * paired text box/scroll bar controls write straight into CL3DGlobals settings. Most handlers wrap
 * their changes in BGlobals.BPrj.ThreadSynchroStart and ThreadSynchroEnde. Each text box/scroll
 * bar pair mirrors one value. LostFocus parses and range-checks the text, then moves the scroll
 * bar while GestaltenInit or SuchenInit is set, so the matching ValueChanged handler ignores that
 * change. ValueChanged writes the bar's value back into the setting and the text box.
 * Suchen_Speichern is cleared whenever Gestalten is off or ausRRListe or ausGenOrdner is on, and
 * enabling it forces Farbwechsel to 1 and Farbmischung to 0.
 */
using System;
using System.Media;
using System.Windows.Forms;

using zenraTra;

namespace CL3D
{
  public partial class ABLAUF_DIALOG : Form
  {
    #region Ereignisbehandlung (GestaltenDialogseite)
    /// <summary>
    /// Shared click handler for the Gestalten page check boxes; it identifies the box by comparing
    /// the sender reference. A sender that is not a CheckBox throws at the cast, and that exception
    /// is caught and logged like any other.
    /// </summary>
    void GestaltenDialogseite_CheckBox_Click(Object sender, EventArgs e)
    {
      try
      {
        // The finally block calls ThreadSynchroEnde even when a branch throws, so each start is
        // matched by one end.
        BGlobals.BPrj.ThreadSynchroStart();

        CheckBox  i = (CheckBox) sender;
        if (i == Gest_aktivieren_CheckBox)
        {
          CL3DGlobals.Gestalten = Gest_aktivieren_CheckBox.Checked;
          // Keeps the rule that SuchenDialogseite_CheckBox_Click enforces: Suchen_Speichern may be
          // true only while Gestalten is on and neither ausRRListe nor ausGenOrdner is set. The
          // Suchen check box is unticked as well, so it matches the setting.
          if ((!CL3DGlobals.Gestalten) && (CL3DGlobals.Suchen_Speichern))
          {
            CL3DGlobals.Suchen_Speichern = false;
            Speichern_Suchen_CheckBox.Checked = false;
          }
        }
        else
          if (i == Gest_RR_Liste_CheckBox)
          {
            CL3DGlobals.ausRRListe = Gest_RR_Liste_CheckBox.Checked;
            if ((CL3DGlobals.ausRRListe) && (CL3DGlobals.Suchen_Speichern))
            {
              CL3DGlobals.Suchen_Speichern = false;
              Speichern_Suchen_CheckBox.Checked = false;
            }
            // Relabels the step-width, Leben and Neue controls for the chosen source. Text tables
            // are indexed [language, row, column], where column 0 is a caption, 1 a tooltip and 2
            // a help string. RR list mode uses GenerationenDlg_Texte row 0 and GestaltenDlg_Texte
            // rows 12 and 13. Otherwise rows 4, 5 and 6 are used.
            if (CL3DGlobals.ausRRListe)
            {
              Schrittweiten_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, 0, 0];
              DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
              DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);

              Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
              DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 12, 1]);
              DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
              DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);

              Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
              DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 13, 1]);
              DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
              DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
            }
            else
            {
              Schrittweiten_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
              DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
              DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);

              Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
              DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 5, 1]);
              DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
              DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);

              Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
              DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 6, 1]);
              DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
              DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
            }
          }
          else
            if (i == Gest_Gen_Ordner_CheckBox)
            {
              CL3DGlobals.ausGenOrdner = Gest_Gen_Ordner_CheckBox.Checked;
              if ((CL3DGlobals.ausGenOrdner) && (CL3DGlobals.Suchen_Speichern))
              {
                CL3DGlobals.Suchen_Speichern = false;
                Speichern_Suchen_CheckBox.Checked = false;
              }
            }
            else
              if (i == Gest_zufaellig_CheckBox)
                CL3DGlobals.Schrw_Zufall = Gest_zufaellig_CheckBox.Checked;
              else
                if (i == Gest_Nachfrage_CheckBox)
                  CL3DGlobals.Gen0_Nachfrage = Gest_Nachfrage_CheckBox.Checked;
      }
      catch (Exception ex)
      {
        // Failures are signalled with the Hand system sound and passed to Ausnahmeprotokollierung
        // with true.
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Differs from Gest_Laden_Button_Click only in Gen_Datei's second argument, false here and
    /// true there. Abbruch starts true and is passed by reference, but its value after the call is
    /// ignored. An RRIndex outside RRAdr throws, and no handler here catches it.
    /// </summary>
    void Gest_Speichern_Button_Click(Object sender, EventArgs e)
    {
      bool    Abbruch = true;

      CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(true, false, CL3DGlobals.Gen_Dateiname, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex], ref Abbruch);
    }

    void Gest_Laden_Button_Click(Object sender, EventArgs e)
    {
      bool    Abbruch = true;

      CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(true, true, CL3DGlobals.Gen_Dateiname, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex], ref Abbruch);
    }

    /// <summary>
    /// Alt_Wert is taken before parsing, so every failure restores both the setting and the text.
    /// That covers a non-numeric or overflowing text from Convert.ToInt32 and a value outside
    /// 0..134217727, which raises NotSupportedException.
    /// </summary>
    void Gest_Leben_TextBox_LostFocus(Object sender, EventArgs e)
    {
      int     Alt_Wert = CL3DGlobals.Schrw_Leben;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Schrw_Leben = Convert.ToInt32(Gest_Leben_TextBox.Text);
        if ((CL3DGlobals.Schrw_Leben < 0) || (CL3DGlobals.Schrw_Leben > 134217727))
          throw new NotSupportedException();
        // GestaltenInit makes Gest_Leben_ScrollBar_ValueChanged return at once, so moving the bar
        // here does not write back into Schrw_Leben. A value at or above the bar's Maximum pins
        // the bar at Maximum but keeps the typed value. With Maximum 1000, typing 5000 stores 5000
        // while the bar shows 1000.
        GestaltenInit = true;
        if (CL3DGlobals.Schrw_Leben < Gest_Leben_ScrollBar.Maximum)
          Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
        else
          Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
        GestaltenInit = false;
      }
      catch
      {
        SystemSounds.Hand.Play();
        CL3DGlobals.Schrw_Leben = Alt_Wert;
        Gest_Leben_TextBox.Text = Alt_Wert.ToString();
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Returns early while GestaltenInit is set, and also when the value already matches. The
    /// equality test also stops the write-back to Value at the end from looping.
    /// </summary>
    void Gest_Leben_ScrollBar_ValueChanged(Object sender, EventArgs e)
    {
      if ((GestaltenInit) || (CL3DGlobals.Schrw_Leben == Gest_Leben_ScrollBar.Value))
        return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Schrw_Leben = Gest_Leben_ScrollBar.Value;
        // Wraps out-of-range values: below 0 becomes 134217727, above 134217727 becomes 0.
        if (CL3DGlobals.Schrw_Leben < 0)
          CL3DGlobals.Schrw_Leben = 134217727;
        else
          if (CL3DGlobals.Schrw_Leben > 134217727)
            CL3DGlobals.Schrw_Leben = 0;
        Gest_Leben_TextBox.Text = CL3DGlobals.Schrw_Leben.ToString();
        // Setting Value again raises ValueChanged only if it changed, and the equality check at
        // the top then returns.
        Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Same pattern as the Leben text box, with the accepted range 0..67108863.
    /// </summary>
    void Gest_Neue_TextBox_LostFocus(Object sender, EventArgs e)
    {
      int       Alt_Wert = CL3DGlobals.Schrw_Neue;
      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Schrw_Neue = Convert.ToInt32(Gest_Neue_TextBox.Text);
        if ((CL3DGlobals.Schrw_Neue < 0) || (CL3DGlobals.Schrw_Neue > 67108863))
          throw new NotSupportedException();
        GestaltenInit = true;
        if (CL3DGlobals.Schrw_Neue < Gest_Neue_ScrollBar.Maximum)
          Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
        else
          Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
        GestaltenInit = false;
      }
      catch
      {
        SystemSounds.Hand.Play();
        CL3DGlobals.Schrw_Neue = Alt_Wert;
        Gest_Neue_TextBox.Text = Alt_Wert.ToString();
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Mirror of Gest_Leben_ScrollBar_ValueChanged for Schrw_Neue, wrapping below 0 to 67108863 and
    /// above it to 0.
    /// </summary>
    void Gest_Neue_ScrollBar_ValueChanged(Object sender, EventArgs e)
    {
      if ((GestaltenInit) || (CL3DGlobals.Schrw_Neue == Gest_Neue_ScrollBar.Value))
        return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Schrw_Neue = Gest_Neue_ScrollBar.Value;
        if (CL3DGlobals.Schrw_Neue < 0)
          CL3DGlobals.Schrw_Neue = 67108863;
        else
          if (CL3DGlobals.Schrw_Neue > 67108863)
            CL3DGlobals.Schrw_Neue = 0;
        Gest_Neue_TextBox.Text = CL3DGlobals.Schrw_Neue.ToString();
        Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Gen_Wechsel only needs to be at least 1 and has no upper limit in the text. If the value is
    /// at or above the bar's Maximum, the bar is set to Maximum − 1 rather than Maximum. With
    /// Maximum 100, typing 250 stores 250 and shows 99.
    /// </summary>
    void Gest_Wechsel_TextBox_LostFocus(Object sender, EventArgs e)
    {
      int     Alt_Wert = CL3DGlobals.Gen_Wechsel;
      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Gen_Wechsel = Convert.ToInt32(Gest_Wechsel_TextBox.Text);
        if (CL3DGlobals.Gen_Wechsel < 1)
          throw new NotSupportedException();
        GestaltenInit = true;
        if (CL3DGlobals.Gen_Wechsel < Gest_Wechsel_ScrollBar.Maximum)
          Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
        else
          Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
        GestaltenInit = false;
      }
      catch
      {
        SystemSounds.Hand.Play();
        CL3DGlobals.Gen_Wechsel = Alt_Wert;
        Gest_Wechsel_TextBox.Text = Alt_Wert.ToString();
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Wraps within 1..Maximum−1: a value below 1 becomes Maximum − 1, and a value at or above
    /// Maximum becomes 1. With Maximum 100, a bar value of 100 is stored as 1.
    /// </summary>
    void Gest_Wechsel_ScrollBar_ValueChanged(Object sender, EventArgs e)
    {
      if ((GestaltenInit) || (CL3DGlobals.Gen_Wechsel == Gest_Wechsel_ScrollBar.Value))
        return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Value;
        if (CL3DGlobals.Gen_Wechsel < 1)
          CL3DGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Maximum - 1;
        else
          if (CL3DGlobals.Gen_Wechsel >= Gest_Wechsel_ScrollBar.Maximum)
            CL3DGlobals.Gen_Wechsel = 1;
        Gest_Wechsel_TextBox.Text = CL3DGlobals.Gen_Wechsel.ToString();
        Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Same rules as Gest_Wechsel_TextBox_LostFocus, applied to Gen_Ende.
    /// </summary>
    void Gest_Ende_TextBox_LostFocus(Object sender, EventArgs e)
    {
      int     Alt_Wert = CL3DGlobals.Gen_Ende;
      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Gen_Ende = Convert.ToInt32(Gest_Ende_TextBox.Text);
        if (CL3DGlobals.Gen_Ende < 1)
          throw new NotSupportedException();
        GestaltenInit = true;
        if (CL3DGlobals.Gen_Ende < Gest_Ende_ScrollBar.Maximum)
          Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
        else
          Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
        GestaltenInit = false;
      }
      catch
      {
        SystemSounds.Hand.Play();
        CL3DGlobals.Gen_Ende = Alt_Wert;
        Gest_Ende_TextBox.Text = Alt_Wert.ToString();
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Same wrapping as the Wechsel scroll bar: below 1 becomes Maximum − 1, and Maximum or more
    /// becomes 1.
    /// </summary>
    void Gest_Ende_ScrollBar_ValueChanged(Object sender, EventArgs e)
    {
      if ((GestaltenInit) || (CL3DGlobals.Gen_Ende == Gest_Ende_ScrollBar.Value))
        return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CL3DGlobals.Gen_Ende = Gest_Ende_ScrollBar.Value;
        if (CL3DGlobals.Gen_Ende < 1)
          CL3DGlobals.Gen_Ende = Gest_Ende_ScrollBar.Maximum - 1;
        else
          if (CL3DGlobals.Gen_Ende >= Gest_Ende_ScrollBar.Maximum)
            CL3DGlobals.Gen_Ende = 1;
        Gest_Ende_TextBox.Text = CL3DGlobals.Gen_Ende.ToString();
        Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }
    #endregion

    #region Ereignisbehandlung (SuchenDialogseite)
    /// <summary>
    /// Called from other threads, it re-posts itself with BeginInvoke and returns at once, so the
    /// caller does not wait for the refresh. Kontrollen_Init reloads control values from the
    /// settings, and Text_Init reloads captions, tooltips and help strings.
    /// </summary>
    public void Suchen_Init(bool Kontrollen_Init, bool Text_Init)
    {
      try
      {
        if (InvokeRequired)
        {
          DialogDelegate    myDelegate = new DialogDelegate(Suchen_Init);
          BeginInvoke(myDelegate, new object[] { Kontrollen_Init, Text_Init });
          return;
        }

        // SuchenInit keeps Suchen_Farbtiefe_ScrollBar_ValueChanged from acting on the programmatic
        // bar change. The catch block resets it too, so one failure does not leave the bar
        // disabled.
        SuchenInit = true;
        if (Kontrollen_Init)
        {
          Farbtiefe_Suchen_Label.Text = "0 %";
          Farbtiefe_Suchen_TextBox.Text = CL3DGlobals.Suchen_Farbtiefe.ToString();
          // Values above the bar's Maximum show the bar at Maximum, while the text box keeps the
          // stored value.
          if (CL3DGlobals.Suchen_Farbtiefe <= Farbtiefe_Suchen_ScrollBar.Maximum)
            Farbtiefe_Suchen_ScrollBar.Value = CL3DGlobals.Suchen_Farbtiefe;
          else
            Farbtiefe_Suchen_ScrollBar.Value = Farbtiefe_Suchen_ScrollBar.Maximum;

          // Walks every COLOR_3D_LIFE in CL3D_Fenster and clears Suchen_Speichern wherever it is
          // not allowed. That is when Gestalten is off, ausRRListe or ausGenOrdner is on,
          // Farbwechsel is above 1 or Farbmischung is not 0. These are the opposite of the
          // conditions SuchenDialogseite_CheckBox_Click sets when it enables saving.
          COLOR_3D_LIFE     Color_3D_Life = null;
          foreach (BASISPROJEKT BPrj in CL3D_Fenster)
            if (BPrj is COLOR_3D_LIFE)
            {
              Color_3D_Life = (COLOR_3D_LIFE) BPrj;
              if ((!Color_3D_Life.CL3DGlobals.Gestalten) || (Color_3D_Life.CL3DGlobals.ausRRListe) || (Color_3D_Life.CL3DGlobals.ausGenOrdner) || (Color_3D_Life.CL3DGlobals.Farbwechsel > 1) || (Color_3D_Life.CL3DGlobals.Farbmischung != 0))
                Color_3D_Life.CL3DGlobals.Suchen_Speichern = false;
            }

          // The check boxes are refreshed after the loop. If this dialog's CL3DGlobals belongs to
          // one of those windows, the box then shows any value the loop cleared.
          Speichern_GenDatei_CheckBox.Checked = CL3DGlobals.Suchen_GenDatei_Speichern;
          Speichern_Suchen_CheckBox.Checked = CL3DGlobals.Suchen_Speichern;
        }
        if (Text_Init)
        {
          Farbtiefe_Suchen_GroupBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 0, 0];
          DialogToolTip.SetToolTip(Farbtiefe_Suchen_GroupBox, AD_Texte.SuchenDlg_Texte[userlang, 0, 1]);
          DialogToolTip.SetToolTip(Farbtiefe_Suchen_Label, AD_Texte.SuchenDlg_Texte[userlang, 0, 1]);
          DialogToolTip.SetToolTip(Farbtiefe_Suchen_TextBox, AD_Texte.SuchenDlg_Texte[userlang, 1, 1]);

          Speichern_Suchen_Button.Text = AD_Texte.SuchenDlg_Texte[userlang, 2, 0];
          DialogToolTip.SetToolTip(Speichern_Suchen_Button, AD_Texte.SuchenDlg_Texte[userlang, 2, 1]);

          Speichern_Suchen_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 3, 0];
          DialogToolTip.SetToolTip(Speichern_Suchen_CheckBox, AD_Texte.SuchenDlg_Texte[userlang, 3, 1]);
          DialogHilfe.SetHelpString(Speichern_Suchen_CheckBox, AD_Texte.SuchenDlg_Texte[helplang, 3, 2]);
          DialogHilfe.SetShowHelp(Speichern_Suchen_CheckBox, false);
          
          Speichern_GenDatei_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 4, 0];
          DialogToolTip.SetToolTip(Speichern_GenDatei_CheckBox, AD_Texte.SuchenDlg_Texte[userlang, 4, 1]);
          DialogHilfe.SetHelpString(Speichern_GenDatei_CheckBox, AD_Texte.SuchenDlg_Texte[helplang, 4, 2]);
          DialogHilfe.SetShowHelp(Speichern_GenDatei_CheckBox, false);
        }
        if (!CL3DGlobals.Ablaufdialog_Init)
        {
          CL3DGlobals.AbbrSuchen_Farbtiefe = CL3DGlobals.Suchen_Farbtiefe;
          CL3DGlobals.AbbrSuchen_GenDatei_Speichern = CL3DGlobals.Suchen_GenDatei_Speichern;
          CL3DGlobals.AbbrSuchen_Speichern = CL3DGlobals.Suchen_Speichern;
        }

        SuchenInit = false;
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        SuchenInit = false;
      }
    }

    /// <summary>
    /// The accepted range comes from the scroll bar's own Minimum and Maximum, so no clamping is
    /// needed before setting Value. Failures restore the previous value and text. This handler and
    /// its scroll bar counterpart do not call ThreadSynchroStart.
    /// </summary>
    void Suchen_Farbtiefe_TextBox_LostFocus(Object sender, EventArgs e)
    {
      int     Alt_Wert = CL3DGlobals.Suchen_Farbtiefe;
      try
      {
        CL3DGlobals.Suchen_Farbtiefe = Convert.ToInt32(Farbtiefe_Suchen_TextBox.Text);
        if ((CL3DGlobals.Suchen_Farbtiefe < Farbtiefe_Suchen_ScrollBar.Minimum) || (CL3DGlobals.Suchen_Farbtiefe > Farbtiefe_Suchen_ScrollBar.Maximum))
          throw new NotSupportedException();
        SuchenInit = true;
        Farbtiefe_Suchen_ScrollBar.Value = CL3DGlobals.Suchen_Farbtiefe;
        SuchenInit = false;
      }
      catch
      {
        SystemSounds.Hand.Play();
        CL3DGlobals.Suchen_Farbtiefe = Alt_Wert;
        Farbtiefe_Suchen_TextBox.Text = Alt_Wert.ToString();
      }
    }

    /// <summary>
    /// Unlike the Gestalten bars there is no wrapping; the bar value is copied as is.
    /// </summary>
    void Suchen_Farbtiefe_ScrollBar_ValueChanged(Object sender, EventArgs e)
    {
      if ((SuchenInit) || (CL3DGlobals.Suchen_Farbtiefe == Farbtiefe_Suchen_ScrollBar.Value))
        return;

      CL3DGlobals.Suchen_Farbtiefe = Farbtiefe_Suchen_ScrollBar.Value;
      Farbtiefe_Suchen_TextBox.Text = CL3DGlobals.Suchen_Farbtiefe.ToString();
    }

    /// <summary>
    /// An Abbruch flag still true after RRSpeichern counts as failure. It is turned into a
    /// NotSupportedException so it is beeped and logged in the same way as a real exception.
    /// </summary>
    void Suchen_Speichern_Button_Click(Object sender, EventArgs e)
    {
      try
      {
        bool    Abbruch = true;

        CL3DGlobals.Color3DLIFE.CL3DProcs.RRSpeichern(CL3DGlobals.RRIndex, CL3DGlobals.RRAdr, ref Abbruch);
        if (Abbruch)
          throw new NotSupportedException();
      }
      catch (Exception ex)
      {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// Ticking Speichern_Suchen is accepted only when Gestalten is on and neither ausRRListe nor
    /// ausGenOrdner is set. On acceptance it forces Farbwechsel to 1, Farbmischung to 0 and
    /// Ausgabezwang to true, then refreshes the colour page of the display dialog. That dialog is
    /// the theater's CL3D_Darstellung_Dialog when the MDI parent is an ALMEZO_THEATER, otherwise
    /// the window's own Darstellung_Dialog.
    /// </summary>
    void SuchenDialogseite_CheckBox_Click(Object sender, EventArgs e)
    {
      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        CheckBox  i = (CheckBox) sender;
        if (i == Speichern_Suchen_CheckBox)
          if (Speichern_Suchen_CheckBox.Checked)
            if ((CL3DGlobals.Gestalten) && (!CL3DGlobals.ausRRListe) && (!CL3DGlobals.ausGenOrdner))
            {
              CL3DGlobals.Farbwechsel = 1;
              CL3DGlobals.Farbmischung = 0;
              CL3DGlobals.Suchen_Speichern = true;
              CL3DGlobals.Ausgabezwang = true;
              TheaterPrj.ALMEZO_THEATER   t = CL3DGlobals.Color3DLIFE.MdiParent as TheaterPrj.ALMEZO_THEATER;
              if (t != null)
                if (t.TheaterGlobals.CL3D_Darstellung_Dialog != null)
                  t.TheaterGlobals.CL3D_Darstellung_Dialog.Farben_Init(true, false);
              if (t == null && CL3DGlobals.Color3DLIFE.Darstellung_Dialog != null) CL3DGlobals.Color3DLIFE.Darstellung_Dialog.Farben_Init(true, false);
            }
            else
            {
              // A rejected tick is undone on screen and in the setting, and the user hears the
              // Hand sound.
              Speichern_Suchen_CheckBox.Checked = false;
              CL3DGlobals.Suchen_Speichern = false;
              SystemSounds.Hand.Play();
            }
          else
            CL3DGlobals.Suchen_Speichern = false;
        else
          if (i == Speichern_GenDatei_CheckBox)
            CL3DGlobals.Suchen_GenDatei_Speichern = Speichern_GenDatei_CheckBox.Checked;
      }
      catch (Exception ex)
      {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }
    #endregion
  }
}
