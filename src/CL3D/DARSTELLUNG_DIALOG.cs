/*
 * Lets the user edit a colour palette and layer display settings for the 3D images, all kept in
 * shared fields of CL3DGlobals. The colour handlers read from ZellenPal and write to ZPalAnwender,
 * which has 259 entries: entry 0 is written by the background handler, and entries from 3 on are
 * edited in blocks of 16. A button click stores in Farbfeldanzeige which field is being edited: 1
 * for the three slope values, 2 for base colours, 3 for the background, 10 to 25 for one palette
 * block. The RGB text box and scroll bar handlers read that field later to choose their target.
 * Each write is bracketed by ThreadSynchroStart/ThreadSynchroEnde, sets Ausgabezwang, and is
 * followed by Palette_Init to refresh the controls. The flags PaletteInit and EbenenInit make
 * ValueChanged handlers ignore scroll bar changes made while controls are being filled.
 */
#region

using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

#endregion

namespace CL3D {
  /// <summary>
  /// kontrolliert die Darstellung der 3D-Bilder
  /// </summary>
  public partial class DARSTELLUNG_DIALOG : Form {
    /// <summary>
    /// Sobald der Nutzer eine der Grundfarben mit der Maus anklickt,
    /// wird der Farbpaletten-Dialog von Windows aktiviert.
    /// Mit diesem kann er eine neue Palette erstellen.
    /// </summary>
    private void Grundfarben_Button_Click(object sender, EventArgs e) {
      try {
        var customColors = new int[16];
        // Each click switches between mode 1 (slope values) and mode 2 (base colours); any other
        // previous mode, such as 3 or 10, becomes 1.
        if (CL3DGlobals.Farbfeldanzeige == 1) {
          CL3DGlobals.Farbfeldanzeige = 2;
        }
        else {
          CL3DGlobals.Farbfeldanzeige = 1;
        }

        // In mode 2 the RGB handlers target entry (Farbfeldindex - 1) * 16 + 3, so resetting the
        // index to 1 points them at entry 3.
        CL3DGlobals.Farbfeldindex = 1;
        if (CL3DGlobals.WindowsFarbendialog) {
          Palette_Init(true, false, true);
          int J;
          var xg = 0;
          // The base colours are the first entry of each 16-entry block: indices 3, 19, 35, … 243,
          // giving exactly 16 values for the dialog's 16 custom colour slots.
          var i = 3;
          while (xg < 16) {
            customColors[xg] = CL3DGlobals.ZellenPal[i].ToArgb();
            // Converts the ARGB value into the format passed to the dialog; the same call with
            // false converts a dialog value back before Color.FromArgb.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref customColors[xg], true);
            xg++;
            i += 16;
          }

          var ColorDialog1 = new ColorDialog();
          ColorDialog1.AllowFullOpen = true;
          ColorDialog1.AnyColor = true;
          ColorDialog1.CustomColors = customColors;
          // The dialog opens with entry 3, the first base colour, as its current colour.
          ColorDialog1.Color = CL3DGlobals.ZellenPal[3];
          ColorDialog1.ShowHelp = true;
          ColorDialog1.HelpRequest += FarbenDialog_HelpRequest;
          // Tells FarbenDialog_HelpRequest which help topic to show; 300 is the plain palette
          // page.
          CL3DGlobals.Farbendialog = 300;
          if (ColorDialog1.ShowDialog() == DialogResult.OK) {
            // Everything up to ThreadSynchroEnde changes shared palette state, so it runs inside
            // the synchronisation bracket.
            BGlobals.BPrj.ThreadSynchroStart();
            xg = 0;
            i = 3;
            // Writes each custom slot back to the same index it was read from (3, 19, …, 243), but
            // into ZPalAnwender.
            while (xg < 16) {
              J = ColorDialog1.CustomColors[xg];
              CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref J, false);
              CL3DGlobals.ZPalAnwender[i] = Color.FromArgb(J);
              xg++;
              i += 16;
            }

            // Only entry 0 is taken from ZellenPal here, unlike the other handlers, which copy all
            // 259 entries first.
            CL3DGlobals.ZPalAnwender[0] = CL3DGlobals.ZellenPal[0];
            // Schattierungen is given the user palette together with eine_Grundfarbe and the red,
            // green and blue Farbschrw values.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender,
              CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen,
              CL3DGlobals.Farbschrw_blau);
            // Every edit path in this class sets PalettenListenIndex to 4 and Ausgabezwang to true
            // after changing the palette.
            CL3DGlobals.PalettenListenIndex = 4;
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.BPrj.ThreadSynchroEnde();
          }

          // Removes the help handler before disposing, so the local dialog keeps no reference to
          // this form.
          ColorDialog1.HelpRequest -= FarbenDialog_HelpRequest;
          ColorDialog1.Dispose();
        }
      }
      catch (Exception ex) {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally {
        // Runs on OK, on cancel, after an exception and when WindowsFarbendialog is false, so the
        // controls always show the current state.
        Palette_Init(true, false, true);
      }
    }

    /// <summary>
    /// Sobald der Nutzer den Hintergrund mit der Maus anklickt,
    /// wird der Farbpaletten-Dialog von Windows aktiviert.
    /// Mit diesem kann er eine neue Hintergrundsfarbe bestimmen.
    /// </summary>
    private void Hintergrund_Button_Click(object sender, EventArgs e) {
      try {
        var customColors = new int[16];
        // Mode 3 makes the RGB handlers target entry 0; Farbfeldindex is not used in that mode.
        CL3DGlobals.Farbfeldanzeige = 3;
        CL3DGlobals.Farbfeldindex = 0;
        // Only slot 0 receives the current background; the other 15 custom slots stay 0.
        customColors[0] = CL3DGlobals.ZellenPal[0].ToArgb();
        CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref customColors[0], true);
        if (CL3DGlobals.WindowsFarbendialog) {
          int J;

          var ColorDialog1 = new ColorDialog();
          ColorDialog1.AllowFullOpen = true;
          ColorDialog1.AnyColor = true;
          ColorDialog1.CustomColors = customColors;
          ColorDialog1.Color = CL3DGlobals.ZellenPal[0];
          ColorDialog1.ShowHelp = true;
          ColorDialog1.HelpRequest += FarbenDialog_HelpRequest;
          CL3DGlobals.Farbendialog = 305;
          if (ColorDialog1.ShowDialog() == DialogResult.OK) {
            BGlobals.BPrj.ThreadSynchroStart();
            // This compares array references; when the two fields hold different arrays, all 259
            // entries are copied so that the user palette matches the current one before entry 0
            // changes.
            if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) {
              for (var xg = 0; xg < 259; xg++) {
                CL3DGlobals.ZPalAnwender[xg] = CL3DGlobals.ZellenPal[xg];
              }
            }

            // The new background is taken from custom slot 0, the same slot that was filled above.
            J = ColorDialog1.CustomColors[0];
            CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref J, false);
            CL3DGlobals.ZPalAnwender[0] = Color.FromArgb(J);
            CL3DGlobals.PalettenListenIndex = 4;
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.BPrj.ThreadSynchroEnde();
          }

          ColorDialog1.HelpRequest -= FarbenDialog_HelpRequest;
          ColorDialog1.Dispose();
        }
      }
      catch (Exception ex) {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally {
        Palette_Init(true, false, true);
      }
    }

    /// <summary>
    /// Sobald der Nutzer eine der Paletten-Farben mit der Maus anklickt,
    /// wird der Farbpaletten-Dialog von Windows aktiviert.
    /// Mit diesem kann er eine neue Palette erstellen.
    /// </summary>
    private void Palette_Button_Click(object sender, EventArgs e) {
      try {
        var customColors = new int[16];
        // Cycles 10, 11, … 25 and back to 10 on each click, so 16 blocks can be reached; a mode
        // below 10 (1, 2, 3) starts at 10.
        if ((CL3DGlobals.Farbfeldanzeige < 10) || (CL3DGlobals.Farbfeldanzeige >= 25)) {
          CL3DGlobals.Farbfeldanzeige = 10;
        }
        else {
          CL3DGlobals.Farbfeldanzeige++;
        }

        CL3DGlobals.Farbfeldindex = 1;
        if (CL3DGlobals.WindowsFarbendialog) {
          Palette_Init(true, false, true);
          int J;
          // Start index of the selected block, e.g. mode 12 gives (12 - 10) * 16 + 3 = 35, so
          // entries 35 to 50 fill the custom slots; mode 25 gives 243, and its last entry 258 is
          // the final one of 259.
          var i = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3;
          var i2 = i;
          var xg = 0;
          while (xg < 16) {
            // Unlike the base-colour handler, this walks consecutive entries of one block rather
            // than stepping by 16.
            customColors[xg] = CL3DGlobals.ZellenPal[i2].ToArgb();
            CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref customColors[xg], true);
            i2++;
            xg++;
          }

          var ColorDialog1 = new ColorDialog();
          ColorDialog1.AllowFullOpen = true;
          ColorDialog1.AnyColor = true;
          ColorDialog1.CustomColors = customColors;
          // The dialog starts at entry 3 whatever block is selected.
          ColorDialog1.Color = CL3DGlobals.ZellenPal[3];
          ColorDialog1.ShowHelp = true;
          ColorDialog1.HelpRequest += FarbenDialog_HelpRequest;
          // Code 310 selects the palette help anchor in FarbenDialog_HelpRequest.
          CL3DGlobals.Farbendialog = 310;
          if (ColorDialog1.ShowDialog() == DialogResult.OK) {
            BGlobals.BPrj.ThreadSynchroStart();
            if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) {
              i2 = 0;
              while (i2 < 259) {
                CL3DGlobals.ZPalAnwender[i2] = CL3DGlobals.ZellenPal[i2];
                i2++;
              }
            }

            // Writes the 16 custom slots back into the same block, starting again at i.
            i2 = i;
            xg = 0;
            while (xg < 16) {
              J = ColorDialog1.CustomColors[xg];
              CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref J, false);
              CL3DGlobals.ZPalAnwender[i2] = Color.FromArgb(J);
              i2++;
              xg++;
            }

            CL3DGlobals.PalettenListenIndex = 4;
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.BPrj.ThreadSynchroEnde();
          }

          ColorDialog1.HelpRequest -= FarbenDialog_HelpRequest;
          ColorDialog1.Dispose();
        }
      }
      catch (Exception ex) {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally {
        Palette_Init(true, false, true);
      }
    }

    /// <summary>
    /// Gibt Hilfeverfahren bei Aufruf des Farbdialogs.
    /// </summary>
    /// <param name="sender">wird nicht verwendet</param>
    /// <param name="e">wird nicht verwendet</param>
    private void FarbenDialog_HelpRequest(object sender, EventArgs e) {
      // The code stored just before ShowDialog picks the topic: 300 is the page itself, 305 its
      // background anchor, 310 its palette anchor.
      if (CL3DGlobals.Farbendialog == 300) {
        // Help_Language 1 to 7 selects the help file; any other value, like any other Farbendialog
        // code, shows no help.
        switch (BGlobals.Help_Language) {
          case 1: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Deutsch.chm", @"html/clif45k7.htm");
            break;
          }

          case 2: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_English.chm", @"html/clif45k7.htm");
            break;
          }

          case 3: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Spanish.chm", @"html/clif45k7.htm");
            break;
          }

          case 4: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Portuguese.chm", @"html/clif45k7.htm");
            break;
          }

          case 5: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Italian.chm", @"html/clif45k7.htm");
            break;
          }

          case 6: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_French.chm", @"html/clif45k7.htm");
            break;
          }

          case 7: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_other.chm", @"html/clif45k7.htm");
            break;
          }
        }
      }
      else if (CL3DGlobals.Farbendialog == 305) {
        // Same language mapping as above, opening the page at the background dialog anchor.
        switch (BGlobals.Help_Language) {
          case 1: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Deutsch.chm",
              @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }

          case 2: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_English.chm",
              @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }

          case 3: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Spanish.chm",
              @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }

          case 4: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Portuguese.chm",
              @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }

          case 5: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Italian.chm",
              @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }

          case 6: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_French.chm",
              @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }

          case 7: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_other.chm", @"html/clif45k7.htm#idh_hintergrunddialog");
            break;
          }
        }
      }
      else if (CL3DGlobals.Farbendialog == 310) {
        // Same language mapping again, opening the page at the palette dialog anchor.
        switch (BGlobals.Help_Language) {
          case 1: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Deutsch.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }

          case 2: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_English.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }

          case 3: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Spanish.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }

          case 4: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Portuguese.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }

          case 5: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_Italian.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }

          case 6: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_French.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }

          case 7: {
            Help.ShowHelp(this, @"Universum_des_Lebens_6_0_other.chm", @"html/clif45k7.htm#idh_palettendialog");
            break;
          }
        }
      }
    }

    /// <summary>
    /// Paletten_Speichern: Für 3D-Bild-Layout benutzte Palette wird als Palettendatei
    /// (*.pal) geschrieben
    /// </summary>
    private void Palette_Speichern_Button_Click(object sender, EventArgs e) {
      var ok = true;
      // Pal_Datei with false handles the saving direction; the ok flag is passed but not checked
      // afterwards.
      CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(false, ref ok);
    }

    /// <summary>
    /// Paletten_Laden: aus Palettendatei wird Palette geladen
    /// </summary>
    private void Palette_Laden_Button_Click(object sender, EventArgs e) {
      var ok = true;
      try {
        // Pal_Datei with true handles the loading direction and reports through ok.
        CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(true, ref ok);
        // The update below runs only when Pal_Datei leaves ok false.
        if (!ok) {
          BGlobals.BPrj.ThreadSynchroStart();
          CL3DGlobals.PalettenListenIndex = 4;
          CL3DGlobals.Ausgabezwang = true;
          // Palettenwerte fills the base colour and the three slope fields by reference from the
          // palette in ZPalAnwender.
          Palettenwerte(CL3DGlobals.ZPalAnwender, ref CL3DGlobals.eine_Grundfarbe,
            ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);
          CL3DGlobals.Grundfarben_fortlaufend = false;
          BGlobals.BPrj.ThreadSynchroEnde();
        }
      }
      catch (Exception ex) {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally {
        Palette_Init(true, false, true);
      }
    }

    /// <summary>
    /// weist bei Veränderung des RGB-Farbwerts einer Zelle des 3D-Bild-Layouts den aktuellen 
    /// Wert des Scrollbalken zu
    /// </summary>
    private void RGB_TextBoxes_LostFocus(object sender, EventArgs e) {
      // Kept so that the catch block can restore the shown colour after invalid input.
      var rgb_Color = RGB_Farbwert;
      try {
        BGlobals.BPrj.ThreadSynchroStart();
        int zahl, ziel, Farbe, xpos;
        var tb = (TextBox) sender;
        // A non-numeric or empty text makes Convert.ToInt32 throw, which ends in the same catch as
        // an out-of-range value.
        zahl = Convert.ToInt32(tb.Text);
        // Mode 1 accepts slope values from -17 to 17; every other mode rejects values above 255.
        if (((CL3DGlobals.Farbfeldanzeige == 1) && (Math.Abs(zahl) > 17)) ||
            ((CL3DGlobals.Farbfeldanzeige != 1) && (zahl > 255))) {
          throw new NotSupportedException();
        }

        // Reference check as in the dialog handlers: a separate user palette is first filled with
        // all 259 current entries.
        if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) {
          xpos = 0;
          while (xpos < 259) {
            CL3DGlobals.ZPalAnwender[xpos] = CL3DGlobals.ZellenPal[xpos];
            xpos++;
          }
        }

        CL3DGlobals.PalettenListenIndex = 4;
        // In mode 1 the value goes into the slope field of the channel whose text box lost focus;
        // no palette entry is set directly.
        if (CL3DGlobals.Farbfeldanzeige == 1) {
          if (tb == rot_TextBox) {
            CL3DGlobals.Farbschrw_rot = zahl;
          }
          else if (tb == gruen_TextBox) {
            CL3DGlobals.Farbschrw_gruen = zahl;
          }
          else if (tb == blau_TextBox) {
            CL3DGlobals.Farbschrw_blau = zahl;
          }
        }
        else {
          // Target entry: mode 2 with Farbfeldindex 2 gives 19; mode 3 gives 0; mode 12 with
          // Farbfeldindex 5 gives 2 * 16 + 3 + 4 = 39.
          if (CL3DGlobals.Farbfeldanzeige == 2) {
            ziel = (CL3DGlobals.Farbfeldindex - 1) * 16 + 3;
          }
          else if (CL3DGlobals.Farbfeldanzeige == 3) {
            ziel = 0;
          }
          else {
            ziel = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3 + CL3DGlobals.Farbfeldindex - 1;
          }

          // The colour is read from ZellenPal and, after one channel is replaced, stored in
          // ZPalAnwender at the same index.
          RGB_Farbwert = CL3DGlobals.ZellenPal[ziel];
          if (tb == rot_TextBox) {
            // Rebuilds the 32-bit ARGB value with alpha in bits 24 to 31, red in 16 to 23, green
            // in 8 to 15 and blue in 0 to 7, putting the new value into the red byte.
            xpos = ((RGB_Farbwert.A << 24) | (zahl << 16)) | (RGB_Farbwert.G << 8) | RGB_Farbwert.B;
            RGB_Farbwert = Color.FromArgb(xpos);
          }
          else if (tb == gruen_TextBox) {
            xpos = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16)) | (zahl << 8) | RGB_Farbwert.B;
            RGB_Farbwert = Color.FromArgb(xpos);
          }
          else if (tb == blau_TextBox) {
            xpos = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16)) | (RGB_Farbwert.G << 8) | zahl;
            RGB_Farbwert = Color.FromArgb(xpos);
          }

          CL3DGlobals.ZPalAnwender[ziel] = RGB_Farbwert;
        }

        // Shades are recomputed only in modes 1 and 2, where slope values or base colours changed;
        // modes 3 and 10 to 25 only set one entry.
        if (CL3DGlobals.Farbfeldanzeige < 3) {
          CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender,
            CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen,
            CL3DGlobals.Farbschrw_blau);
        }

        CL3DGlobals.Ausgabezwang = true;
      }
      catch {
        SystemSounds.Hand.Play();
        RGB_Farbwert = rgb_Color;
      }
      finally {
        // ThreadSynchroStart is the first call in the try block, so this end call and the refresh
        // run on success and on failure.
        BGlobals.BPrj.ThreadSynchroEnde();
        Palette_Init(true, false, true);
      }
    }

    /// <summary>
    /// weist bei Veränderung des Scrollbarkenwerts den neuen Wert dem zugehörigen
    /// Farbwert der Zelle des 3D-Bild-Layouts zu
    /// </summary>
    private void RGB_ScrollBars_ValueChanged(object sender, EventArgs e) {
      // Returns while PaletteInit is true, so scroll values set while that flag is on are not
      // written back into the palette.
      if (PaletteInit == true) {
        return;
      }

      var rgb_Color = RGB_Farbwert;
      int ziel, zahl, xpos;
      var sb = (ScrollBar) sender;
      zahl = sb.Value;
      try {
        BGlobals.BPrj.ThreadSynchroStart();
        if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) {
          xpos = 0;
          while (xpos < 259) {
            CL3DGlobals.ZPalAnwender[xpos] = CL3DGlobals.ZellenPal[xpos];
            xpos++;
          }
        }

        CL3DGlobals.PalettenListenIndex = 4;
        // Wraps around the ends: in mode 1 a value above 17 becomes -17 and below -17 becomes 17;
        // in other modes above 255 becomes 0 and below 0 becomes 255.
        if (CL3DGlobals.Farbfeldanzeige == 1) {
          if (zahl > 17) {
            zahl = -17;
          }

          if (zahl < -17) {
            zahl = 17;
          }
        }
        else {
          if (zahl > 255) {
            zahl = 0;
          }

          if (zahl < 0) {
            zahl = 255;
          }
        }

        // From here on the same mode and target logic as in RGB_TextBoxes_LostFocus is applied.
        if (CL3DGlobals.Farbfeldanzeige == 1) {
          if (sb == rot_ScrollBar) {
            CL3DGlobals.Farbschrw_rot = zahl;
          }
          else if (sb == gruen_ScrollBar) {
            CL3DGlobals.Farbschrw_gruen = zahl;
          }
          else if (sb == blau_ScrollBar) {
            CL3DGlobals.Farbschrw_blau = zahl;
          }
        }
        else {
          if (CL3DGlobals.Farbfeldanzeige == 2) {
            ziel = (CL3DGlobals.Farbfeldindex - 1) * 16 + 3;
          }
          else if (CL3DGlobals.Farbfeldanzeige == 3) {
            ziel = 0;
          }
          else {
            ziel = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3 + CL3DGlobals.Farbfeldindex - 1;
          }

          RGB_Farbwert = CL3DGlobals.ZellenPal[ziel];
          if (sb == rot_ScrollBar) {
            xpos = ((RGB_Farbwert.A << 24) | (zahl << 16)) | (RGB_Farbwert.G << 8) | RGB_Farbwert.B;
            RGB_Farbwert = Color.FromArgb(xpos);
          }
          else if (sb == gruen_ScrollBar) {
            xpos = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16)) | (zahl << 8) | RGB_Farbwert.B;
            RGB_Farbwert = Color.FromArgb(xpos);
          }
          else if (sb == blau_ScrollBar) {
            xpos = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16)) | (RGB_Farbwert.G << 8) | zahl;
            RGB_Farbwert = Color.FromArgb(xpos);
          }

          CL3DGlobals.ZPalAnwender[ziel] = RGB_Farbwert;
        }

        if (CL3DGlobals.Farbfeldanzeige < 3) {
          CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender,
            CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen,
            CL3DGlobals.Farbschrw_blau);
        }

        CL3DGlobals.Ausgabezwang = true;
        // Keeps the matching text box in step with the (possibly wrapped) scroll value.
        if (sb == rot_ScrollBar) {
          rot_TextBox.Text = zahl.ToString();
        }
        else if (sb == gruen_ScrollBar) {
          gruen_TextBox.Text = zahl.ToString();
        }
        else if (sb == blau_ScrollBar) {
          blau_TextBox.Text = zahl.ToString();
        }

        // Puts the wrapped value back into the scroll bar.
        sb.Value = zahl;
      }
      catch {
        // On any exception the shown colour is restored; the palette is not rolled back.
        SystemSounds.Hand.Play();
        RGB_Farbwert = rgb_Color;
      }
      finally {
        BGlobals.BPrj.ThreadSynchroEnde();
        Palette_Init(true, false, true);
      }
    }

    /// <summary>
    /// initialisiert die Kontrollen, die die Einstellungen der Progressbar und Darstellung beinhalten
    /// </summary>
    /// <param name="Kontrollen_Init">initialisiert Kontrollen-Handles und Texte (wenn true)</param>
    /// <param name="Text_Init">nur die Texte initialisieren (wenn true)</param>
    public void Ebenen_Init(bool Kontrollen_Init, bool Text_Init) {
      try {
        // When called from another thread, the call is queued on the UI thread with BeginInvoke
        // and this call returns at once, before the controls change.
        if (InvokeRequired) {
          DialogDelegate d = Ebenen_Init;
          BeginInvoke(d, Kontrollen_Init, Text_Init);
          return;
        }

        // While EbenenInit is true, Ebenen_MZ_ScrollBar_ValueChanged returns early, so filling the
        // controls does not write back into the settings.
        EbenenInit = true;
        // In the test version modes 5 and 6 and the contour option are switched off, and a stored
        // mode above 4 is lowered to 4.
        if (BGlobals.TESTVERSION) {
          Form1_3D_RadioButton.Enabled = false;
          Form2_3D_RadioButton.Enabled = false;
          nur_Konturen_CheckBox.Enabled = false;
          CL3DGlobals.nur_Konturen = false;
          if (CL3DGlobals.Ebenen_Darstellung > 4) {
            CL3DGlobals.Ebenen_Darstellung = 4;
          }
        }

        if (Kontrollen_Init) {
          Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
          Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();
          // Only the upper limit is checked: a value above Maximum puts the scroll bar at Maximum,
          // while the text box keeps the full value.
          if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum) {
            Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite;
          }
          else {
            Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
          }

          if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum) {
            Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit;
          }
          else {
            Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
          }

          // Modes 1 to 6 map to the six radio buttons, the reverse of
          // Ebenen_Darstellung_RadioButton_Click; any other value checks none.
          switch (CL3DGlobals.Ebenen_Darstellung) {
            case 1: {
              Ebenen_2D_RadioButton.Checked = true;
              break;
            }

            case 2: {
              Ansicht_2D_RadioButton.Checked = true;
              break;
            }

            case 3: {
              Ebenen_3D_RadioButton.Checked = true;
              break;
            }

            case 4: {
              Ansicht_3D_RadioButton.Checked = true;
              break;
            }

            case 5: {
              Form1_3D_RadioButton.Checked = true;
              break;
            }

            case 6: {
              Form2_3D_RadioButton.Checked = true;
              break;
            }
          }

          nur_Konturen_CheckBox.Checked = CL3DGlobals.nur_Konturen;
        }

        // The text table is indexed by language, item 0 to 9, and column: 0 is the label, 1 the
        // tooltip, 2 the help string.
        if (Text_Init) {
          Darstellung_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 0, 0];
          DialogToolTip.SetToolTip(Darstellung_GroupBox, DD_Texte.EbenenDlg_Texte[userlang, 0, 1]);
          Ebenen_2D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 1, 0];
          DialogToolTip.SetToolTip(Ebenen_2D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 1, 1]);
          Ansicht_2D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 2, 0];
          DialogToolTip.SetToolTip(Ansicht_2D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 2, 1]);
          Ebenen_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 3, 0];
          DialogToolTip.SetToolTip(Ebenen_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 3, 1]);
          Ansicht_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 4, 0];
          DialogToolTip.SetToolTip(Ansicht_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 4, 1]);
          Form1_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 5, 0];
          DialogToolTip.SetToolTip(Form1_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 5, 1]);
          Form2_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 6, 0];
          DialogToolTip.SetToolTip(Form2_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 6, 1]);
          Ebenen_SW_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 7, 0];
          DialogToolTip.SetToolTip(Ebenen_SW_TextBox, DD_Texte.EbenenDlg_Texte[userlang, 7, 1]);
          // Help strings use helplang, while labels and tooltips use userlang.
          DialogHilfe.SetHelpString(Ebenen_SW_TextBox, DD_Texte.EbenenDlg_Texte[helplang, 7, 2]);
          DialogHilfe.SetShowHelp(Ebenen_SW_TextBox, false);
          Ebenen_MZ_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 8, 0];
          DialogToolTip.SetToolTip(Ebenen_MZ_TextBox, DD_Texte.EbenenDlg_Texte[userlang, 8, 1]);
          DialogHilfe.SetHelpString(Ebenen_MZ_TextBox, DD_Texte.EbenenDlg_Texte[helplang, 8, 2]);
          DialogHilfe.SetShowHelp(Ebenen_MZ_TextBox, false);
          nur_Konturen_CheckBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 9, 0];
          DialogToolTip.SetToolTip(nur_Konturen_CheckBox, DD_Texte.EbenenDlg_Texte[userlang, 9, 1]);
        }

        // While Darstellungdialog_Init is false, the current mode, contour flag, minimum time and
        // step width are copied into the Abbr fields.
        if (!CL3DGlobals.Darstellungdialog_Init) {
          CL3DGlobals.AbbrEbenen_Darst = CL3DGlobals.Ebenen_Darstellung;
          CL3DGlobals.Abbrnur_Konturen = CL3DGlobals.nur_Konturen;
          CL3DGlobals.AbbrEbenen_MZ = CL3DGlobals.Ebenen_Mindestzeit;
          CL3DGlobals.AbbrEbenen_SW = CL3DGlobals.Ebenen_Schrittweite;
        }

        EbenenInit = false;
      }
      catch (Exception ex) {
        // The flag is reset here too, so the scroll bar handler does not stay blocked after an
        // error.
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        EbenenInit = false;
      }
    }

    /// <summary>
    /// Wechselt durch die verschiedenen Darstellungsarten der Ebenen-Einstellung
    /// der 3D-Bilder mittels Mausklick.
    /// </summary>
    private void Ebenen_Darstellung_RadioButton_Click(object sender, EventArgs e) {
      BGlobals.BPrj.ThreadSynchroStart();
      // Maps the checked button to mode 1 to 6; when none is checked, the mode keeps its value but
      // Ausgabezwang is still set.
      if (Ebenen_2D_RadioButton.Checked) {
        CL3DGlobals.Ebenen_Darstellung = 1;
      }
      else if (Ansicht_2D_RadioButton.Checked) {
        CL3DGlobals.Ebenen_Darstellung = 2;
      }
      else if (Ebenen_3D_RadioButton.Checked) {
        CL3DGlobals.Ebenen_Darstellung = 3;
      }
      else if (Ansicht_3D_RadioButton.Checked) {
        CL3DGlobals.Ebenen_Darstellung = 4;
      }
      else if (Form1_3D_RadioButton.Checked) {
        CL3DGlobals.Ebenen_Darstellung = 5;
      }
      else if (Form2_3D_RadioButton.Checked) {
        CL3DGlobals.Ebenen_Darstellung = 6;
      }

      CL3DGlobals.Ausgabezwang = true;
      BGlobals.BPrj.ThreadSynchroEnde();
    }

    /// <summary>
    /// bestimmt die Mindestverweilzeit der 3D-Bild-Ebenen wenn vorher der Mindestverweil-
    /// zeit-Wert geändert wurde
    /// </summary>
    private void Ebenen_MZ_TextBox_LostFocus(object sender, EventArgs e) {
      // Kept so that a rejected entry can be undone in both the setting and the text box.
      int prev_zeit = CL3DGlobals.Ebenen_Mindestzeit;
      try {
        // The parsed value is stored before it is checked; the catch block restores the old one if
        // it is negative or not a number.
        CL3DGlobals.Ebenen_Mindestzeit = Convert.ToInt32(Ebenen_MZ_TextBox.Text);
        if (CL3DGlobals.Ebenen_Mindestzeit < 0) {
          throw new NotSupportedException();
        }

        // Blocks Ebenen_MZ_ScrollBar_ValueChanged while the scroll bar is set from the text, so it
        // does not rewrite the text box.
        EbenenInit = true;
        // Values above Maximum stay in the setting but put the scroll bar at Maximum, e.g. with
        // Maximum 100 an entry of 250 keeps 250 and shows the bar at 100.
        if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum) {
          Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit;
        }
        else {
          Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
        }

        EbenenInit = false;
      }
      catch {
        SystemSounds.Hand.Play();
        CL3DGlobals.Ebenen_Mindestzeit = prev_zeit;
        Ebenen_MZ_TextBox.Text = prev_zeit.ToString();
      }
    }

    /// <summary>
    /// stellt die Mindestverweilzeit der Ebenen wenn vorher der
    /// Mindestverweilzeitwert des Scrollbalken verändert wurde
    /// </summary>
    private void Ebenen_MZ_ScrollBar_ValueChanged(object sender, EventArgs e) {
      // Returns while controls are being filled and when the setting already equals the scroll
      // value, as after a text entry within range.
      if ((EbenenInit == true) || (CL3DGlobals.Ebenen_Mindestzeit == Ebenen_MZ_ScrollBar.Value)) {
        return;
      }

      // A negative scroll value is ignored, and the text box is then reset to the unchanged
      // setting.
      if (Ebenen_MZ_ScrollBar.Value >= 0) {
        CL3DGlobals.Ebenen_Mindestzeit = Ebenen_MZ_ScrollBar.Value;
      }

      Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();
    }
  }
}
