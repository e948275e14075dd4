using zenraTra;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CL3D;

/// <summary>
/// ** ZELLENAUSGABE GEHÖRT ZUR KLASSE WELT UND WURDE AUS DEM HAUPTMODUL AUSGELAGERT **
/// 
/// Dient zum "Zeichnen" der Zellen auf dem Bildschirm.
/// </summary>
[System.CLSCompliant(true)]
public class ZELLENAUSGABE : KLANGAUSGABE
{
    readonly BASIS_GLOBALS BGlobals;
    readonly CLIFE3D_GLOBALS CL3DGlobals;
    public CLIFE3D CLife3D_ZELLAUSG;
    /// <summary>
    /// One flag per palette index, set by Zellenfarbe whenever that index is used.
    /// </summary>
    public bool[] Palettenfarben = new bool[256];
    float Ebenen_Divisor;
    #region " ZELLENAUSGABE"

    public ZELLENAUSGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
    {
        BGlobals = BasisGlobals;
        CL3DGlobals = CLife3DGlobals;
        // A divisor of 1 leaves colours unchanged until Diffuser_Ebenendivisor is called.
        Ebenen_Divisor = 1.0f;
    }
    /// <summary> Gibt eine bewohnte Zelle auf dem Bildschirm aus.
    /// unter Berücksichtigung der techn. Gegebenheiten. </summary>
    /// <param name="Zellenausgabemodus"> CL3D_GLOBALS.Das Set {XE "Das Set"}teneditor.Wert = 0, Ellipsen.Wert = 1, Quadrate = 2,
    /// Zellenformen.Wert = 3, Linien.Wert = 4, Einfaches Zeichnen.Wert = 5.</param>
    /// <param name="GDIAusgabe">Graphics-Objekt GDI+ zum Zeichnen</param>
    /// <param name="PixelBitmap">Bitmap-Grafiken</param>
    /// <param name="Nachbarn">der Zelle</param>
    /// <param name="ZellenKoord">Position im Arbeitsbereich</param>
    /// <param name="ZPGr_Ausgabe">Zellengrösse auf Bildschirm (betrachtet von Isometrisch)</param>
    /// <param name="Zellen_d_Ausgabe">Teileranzahl der Zelle am Bildschirm</param>
    /// <param name="NeueZelle">Zelle war nicht besetzt (neue Zelle).</param>
    /// <param name="Farbwert">Die Farbe die für die Neue Zelle benutzt wird.</param>
    /// <param name="Eingabe_Mode">Code befindet sich im Eingabemodus </param>
    public void Zellenausgabe(int Zellenausgabemodus, Graphics GDIAusgabe, Bitmap PixelBitmap, int Nachbarn, Point ZellenKoord, int ZPGr_Ausgabe, float Zellen_d_Ausgabe, bool NeueZelle, Color Farbwert, bool Eingabe_Mode)
    {
        // Grafikmodus 202 draws only the cell form. 203 draws only the right-hand graphic. 204
        // draws both, the right one shifted by ClHalbe2.
        Point LinienStart = Point.Empty;
        int Stiftbreite = 1;

        try
        {
            // Rounds fractional sizes up, e.g. 2.3 becomes 3, which then takes the larger-cell
            // path.
            int Z_d_ZAusg = (int)Math.Ceiling(Zellen_d_Ausgabe);

            // Wenn Anzeigemodus=3 Zellenform- oder 4 Isometrische Anzeige Then
            if (CL3DGlobals.Grafikmodus == 202 || CL3DGlobals.Grafikmodus == 204) Zellenform(Zellenausgabemodus, GDIAusgabe, PixelBitmap, ZellenKoord, NeueZelle, Farbwert, Z_d_ZAusg);

            //Wenn Anzeigemodus=2 Isometrische Anzeige Then
            if (CL3DGlobals.Grafikmodus == 204 || CL3DGlobals.Grafikmodus == 203)
            {
                // Im Isometrischen Modus hat man eine rechte und eine linke Grafik.
                if (CL3DGlobals.Grafikmodus == 204) LinienStart.X = ZellenKoord.X + CL3DGlobals.ClHalbe2; // Die Position und Grösse der isometrischen Zelle in die Welt projeziert
                else LinienStart.X = ZellenKoord.X;
                LinienStart.Y = ZellenKoord.Y;

                // Pens get thicker only for cells larger than 4 pixels.
                if (Z_d_ZAusg > 4) Stiftbreite = 2; else Stiftbreite = 1;

                // Bei Zellen < 3 Zeilen wie oben (rechte Grafik)
                if (Z_d_ZAusg <= 2) Zellenform(Zellenausgabemodus, GDIAusgabe, PixelBitmap, LinienStart, NeueZelle, Farbwert, Z_d_ZAusg);
                // Bei Größeren Pixeln auch die linke Grafik zeichnen.
                else Linienform(Zellenausgabemodus, GDIAusgabe, LinienStart, NeueZelle, Farbwert, ZPGr_Ausgabe, Z_d_ZAusg, Eingabe_Mode, Nachbarn, Stiftbreite);
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and not rethrown, so a failed cell is skipped and drawing
            // carries on.
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, false);
        }
    }

    /// <summary>
    /// Size 2, or mode 2, gives a filled square. Size 3 and above in mode 1 gives an ellipse. Size
    /// 3 and above in any other mode draws nothing. Sizes below 2, including 0, draw one pixel.
    /// </summary>
    void Zellenform(int Zellenausgabemodus, Graphics GDIAusgabe, Bitmap PixelBitmap, Point ZKoord, bool NeueZelle, Color Farbwert, int Z_d_ZAusg)
    {
        // Gefüllte Ellipsen oder Rechtecke vorinitialisieren.
        Color FullFarbe;
        // A cell that is not new is painted in ZellenPal[0], which erases it.
        if (NeueZelle) FullFarbe = Farbwert; else FullFarbe = CL3DGlobals.ZellenPal[0];

        // Es kommt ein Rechteck auf den Bildschirm,
        if (Z_d_ZAusg >= 2)
        {
            if (Z_d_ZAusg < 3 || Zellenausgabemodus == 2)
            {
                using Brush FullFarbe_Brush = new SolidBrush(FullFarbe);
                GDIAusgabe.FillRectangle(FullFarbe_Brush, ZKoord.X, ZKoord.Y, Z_d_ZAusg, Z_d_ZAusg);
            }
            // Wenn Anzeigemodus=0 Ellipsen- oder 3 Zellenform Then
            else if (Zellenausgabemodus == 1)
            {
                using Brush LoeschenBrush = new SolidBrush(FullFarbe);
                using Pen ZellenPfeil = new Pen(FullFarbe);
                // Farbe der Ellipse, X-Position, Y-Position, Grösse der Ellipse,Grösse der Ellipse.
                GDIAusgabe.DrawEllipse(ZellenPfeil, ZKoord.X, ZKoord.Y, Z_d_ZAusg - 1, Z_d_ZAusg - 1);
                // The bounding box is size-1 because GDI+ draws an ellipse one pixel wider than
                // its box, so size 5 stays within 5x5 pixels.
                GDIAusgabe.FillEllipse(LoeschenBrush, ZKoord.X, ZKoord.Y, Z_d_ZAusg - 1, Z_d_ZAusg - 1);
            }
        }
        // Bei anderen Anzeigemodi
        else
        {
            // Wenn normal zeichnen
            if (GDIAusgabe != BGlobals.GDIPlus) PixelBitmap.SetPixel(ZKoord.X, ZKoord.Y, FullFarbe);
            // Wenn als Zellenform zeichnen
            else
            {
                using Brush FullFarbe_Brush = new SolidBrush(FullFarbe);
                GDIAusgabe.FillRectangle(FullFarbe_Brush, ZKoord.X, ZKoord.Y, 1, 1);
            }
        }
    }
    void Linienform(int Zellenausgabemodus, Graphics GDIAusgabe, Point ZKoord, bool NeueZelle, Color Farbwert, int ZPGr_Ausgabe, int Z_d_ZAusg, bool Eingabe_Mode, int Nachbarn, int Stiftbreite)
    {
        Pen ZellenPfeil = null;

        // Moves to the cell centre with integer division, e.g. size 5 shifts by 2.
        ZKoord.X += Z_d_ZAusg / 2;
        ZKoord.Y += Z_d_ZAusg / 2;

        // Wenn eine neue Zelle geboren wird, den Pfeil Zeichnen
        if (NeueZelle)
        {
            // Stiftdicke
            ZellenPfeil = new Pen(Farbwert, Stiftbreite);

            // Ist die Zelle Isoliert ?
            if ((Nachbarn & 255) == 0)
            {
                using Brush IsoliertBrush = new SolidBrush(Farbwert);
                // Offsetting by Stiftbreite-1 makes a width-2 dot cover the centre and the pixel
                // up and to the left of it.
                GDIAusgabe.FillRectangle(IsoliertBrush, ZKoord.X - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }

            // Bits 1, 2, 4 and 8 draw from lower-left, below, lower-right and right towards the
            // centre. The remaining four directions are drawn only in Eingabe_Mode.
            if ((Nachbarn & 1) != 0)
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X - ZPGr_Ausgabe, ZKoord.Y + ZPGr_Ausgabe, ZKoord.X, ZKoord.Y);
            if ((Nachbarn & 2) != 0)
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y + ZPGr_Ausgabe, ZKoord.X, ZKoord.Y);
            if ((Nachbarn & 4) != 0)
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X + ZPGr_Ausgabe, ZKoord.Y + ZPGr_Ausgabe, ZKoord.X, ZKoord.Y);
            if ((Nachbarn & 8) != 0)
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X + ZPGr_Ausgabe, ZKoord.Y, ZKoord.X, ZKoord.Y);

            ZellenPfeil.Dispose();
            // Im Eingabemodus kann der Pfeil zu den anderen negativ-diagonalen Richtungen ausgegeben werden,
            // dieses wird verwendet, um die Matritzenbegrenzung bei ZellenPosX, ZellenPosY=0 in Hauptform verstehen zu können
            if (Eingabe_Mode)
            {
                ZellenPfeil = new Pen(Farbwert, Stiftbreite);

                if ((Nachbarn & 16) != 0)
                    GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X + ZPGr_Ausgabe, ZKoord.Y - ZPGr_Ausgabe, ZKoord.X, ZKoord.Y);
                if ((Nachbarn & 32) != 0)
                    GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y - ZPGr_Ausgabe, ZKoord.X, ZKoord.Y);
                if ((Nachbarn & 64) != 0)
                    GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X - ZPGr_Ausgabe, ZKoord.Y - ZPGr_Ausgabe, ZKoord.X, ZKoord.Y);
                if ((Nachbarn & 128) != 0)
                    GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X - ZPGr_Ausgabe, ZKoord.Y, ZKoord.X, ZKoord.Y);
                ZellenPfeil.Dispose();
            }
        }
        // Wenn beim löschen eine Zelle wegstirbt, muss man den Pfeil löschen.
        else
        {
            // Erasing handles all eight direction bits whatever Eingabe_Mode is. Lines go back to
            // ZellenPal[0], and with thick pens the end points are repainted in ZellenPal[3].
            ZellenPfeil = new Pen(CL3DGlobals.ZellenPal[0], Stiftbreite);
            using Brush LoeschenBrush = new SolidBrush(CL3DGlobals.ZellenPal[3]);
            using Brush Loeschen0Brush = new SolidBrush(CL3DGlobals.ZellenPal[0]);

            // den Pfeilanfang löschen
            GDIAusgabe.FillRectangle(Loeschen0Brush, ZKoord.X - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            // die Pfeile löschen
            if ((Nachbarn & 1) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X - ZPGr_Ausgabe, ZKoord.Y + ZPGr_Ausgabe);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X - ZPGr_Ausgabe - (Stiftbreite - 1), ZKoord.Y + ZPGr_Ausgabe - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 2) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X, ZKoord.Y + ZPGr_Ausgabe);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X - (Stiftbreite - 1), ZKoord.Y + ZPGr_Ausgabe - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 4) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X + ZPGr_Ausgabe, ZKoord.Y + ZPGr_Ausgabe);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X + ZPGr_Ausgabe - (Stiftbreite - 1), ZKoord.Y + ZPGr_Ausgabe - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 8) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X + ZPGr_Ausgabe, ZKoord.Y);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X + ZPGr_Ausgabe - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 16) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X + ZPGr_Ausgabe, ZKoord.Y - ZPGr_Ausgabe);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X + ZPGr_Ausgabe - (Stiftbreite - 1), ZKoord.Y - ZPGr_Ausgabe - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 32) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X, ZKoord.Y - ZPGr_Ausgabe);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X - (Stiftbreite - 1), ZKoord.Y - ZPGr_Ausgabe - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 64) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X - ZPGr_Ausgabe, ZKoord.Y - ZPGr_Ausgabe);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X - ZPGr_Ausgabe - (Stiftbreite - 1), ZKoord.Y - ZPGr_Ausgabe - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            if ((Nachbarn & 128) != 0)
            {
                GDIAusgabe.DrawLine(ZellenPfeil, ZKoord.X, ZKoord.Y, ZKoord.X - ZPGr_Ausgabe, ZKoord.Y);
                // den "löschenfarbenen" Anfang wieder ausgeben, weil leer-über der gelöschten Linie die Anfänge zerstört.
                if (Stiftbreite > 1) GDIAusgabe.FillRectangle(LoeschenBrush, ZKoord.X - ZPGr_Ausgabe - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
            }
            ZellenPfeil.Dispose();
            Loeschen0Brush.Dispose();
            LoeschenBrush.Dispose();
        }
    }

    /// <summary> EINE FUNKTION UM DIE FARBE BZW. PALETTENNUMMER AUS DEM SPIELFELD ZU HOLEN    ******</summary>
    /// <param name="Inhalt">SPIELFELD Index</param>
    /// <param name="Farbwert">Die wirkliche Farbe</param>
    /// <param name="FarbIndex">Die vom Programm benutzte Farbpalettennummer</param>
    public void Zellenfarbe(short Inhalt, out Color Farbwert, out short FarbIndex)
    {
        // In den Bits 8-15 steht die Palettenfarbnummer, die jetzt verwendet wird. Theoretisch 256 farben. Jeweils 16 Farben in einer Untergruppe.
        FarbIndex = (short)((Inhalt & 0xFF00) >> 8);
        // Wraps the index into 0..Farbanzahl-1, e.g. Farbanzahl 64 turns 200 into 8. Farbanzahl 0
        // would throw here. The bunte_Generationen branch then swaps the two base-16 digits, e.g.
        // 18 (group 1, slot 2) becomes 2*16+1 = 34.
        if (FarbIndex >= CL3DGlobals.Farbanzahl) FarbIndex = (short)(FarbIndex % CL3DGlobals.Farbanzahl);
        // Welche Farbpalette soll benutzt werden, starte mit den bunten Generationen
        if (CL3DGlobals.bunte_Generationen)
            // Wenn alle 256 Farben benutzt werden sollen, 16 Farbtupel á 16 Farben
            FarbIndex = (short)(FarbIndex % 16 * 16 + FarbIndex / 16);
        // Ist Farbanzahl < 256 werden die Fürbungen beschnitten.
        else if (CL3DGlobals.Farbanzahl < 256)
        {
            // Jeder Farbturm wird gleich behandelt. (Ist Variable setzen fuer Indexanzeige.)
            short Farbschritt = (short)((CL3DGlobals.Farbanzahl - 1) / 16 + 1);
            // Uses only the first Farbschritt entries of each 16-entry group. Farbanzahl 64 gives
            // Farbschritt 4, so index 9 maps to 9%4 + (9/4)*16 = 33. Both branches keep the result
            // within 0..255.
            FarbIndex = (short)(FarbIndex % Farbschritt + (FarbIndex / Farbschritt) * 16);
        }

        Palettenfarben[FarbIndex] = true;

        // Ansonsten die Farbindexnummer als Farbe darstellen.
        FarbIndex += 3;

        // The first three palette entries are skipped, so ZellenPal must hold index 255 + 3 = 258.
        Farbwert = CL3DGlobals.ZellenPal[FarbIndex];
        // Wenn 3D-Sichtbar Then
        if (CLife3D_ZELLAUSG.Raumgrafik_3D && CL3DGlobals.Farbmischung != 0)
        {
            // die Farbwerte anpassen
            int numR = Farbwert.R;
            int numG = Farbwert.G;
            int numB = Farbwert.B;
            // A divisor below 1 (possible after the bunte_Generationen adjustment) brightens the
            // colour. Min caps it: 240 / 0.8 = 300 becomes 255.
            numR = Math.Min((int)(numR / Ebenen_Divisor), 255);
            numG = Math.Min((int)(numG / Ebenen_Divisor), 255);
            numB = Math.Min((int)(numB / Ebenen_Divisor), 255);
            Farbwert = Color.FromArgb(numR, numG, numB);
        }
    }
    /// <param name="Ebenenfaktor">Entfernung von der Ebene der Planung zu der zu interpolierenden Ebene</param>
    public void Diffuser_Ebenendivisor(float Ebenenfaktor)
    {
        const float EbenenStart = 1.0f;
        const float EbenenAnstieg1 = 0.1f;
        const float EbenenAnstieg2 = 0.03f;

        if (CL3DGlobals.Umgebungslichtwert != 0) Ebenenfaktor *= (200 - CL3DGlobals.Umgebungslichtwert) / (float)CL3DGlobals.Umgebungslichtwert;
        else Ebenenfaktor = 1000000;
        // Quadratic falloff with distance. Factor 2 at Umgebungslichtwert 100 gives 1 + 0.2 + 0.12
        // = 1.32. Umgebungslichtwert 200 gives factor 0 and divisor 1. Umgebungslichtwert 0 forces
        // factor 1e6, which darkens every colour to black.
        Ebenen_Divisor = EbenenStart + EbenenAnstieg1 * Ebenenfaktor + EbenenAnstieg2 * Ebenenfaktor * Ebenenfaktor;
        if (CL3DGlobals.bunte_Generationen)
        {
            // Adds 0.5 minus the background brightness share. A black ZellenPal[0] adds 0.5. A
            // white one at divisor 1 adds 0.5 - 1 = -0.5, giving 0.5.
            float Summe = CL3DGlobals.ZellenPal[0].R + CL3DGlobals.ZellenPal[0].G + CL3DGlobals.ZellenPal[0].B;
            Summe = Summe / (Ebenen_Divisor * 255 * 3);
            Summe = 0.5f - Summe;
            Ebenen_Divisor = Ebenen_Divisor + Summe;
        }
    }

    /// <summary>
    /// Setzt die Farbbits im Spielfeld einer Zelle.
    /// </summary>
    public void Farbbits(bool Eingabe, int MatrixXIndex, int MatrixXEbene)
    {
        // MatrixX cells keep flags in the low byte and the colour index in the high byte. Adding
        // 256 raises only the high byte, and 16-bit wrap-around takes index 255 back to 0.
        short SpielfeldInhalt = CLife3D_ZELLAUSG.MatrixX[MatrixXEbene, MatrixXIndex];
        // wenn die Generationen bunt sind -
        if ((SpielfeldInhalt & 128) != 0 && CL3DGlobals.Farbmodus == 403 && CL3DGlobals.Generation % CL3DGlobals.Farbwechsel == 0) CLife3D_ZELLAUSG.MatrixX[MatrixXEbene, MatrixXIndex] += 256;
        // wenn die Generationen age-farben sind - Bits zuerst löschen (die oberen 8) dann setzen

        if ((SpielfeldInhalt & 128) == 0 && CL3DGlobals.Farbmodus == 404)
        {
            // jede paar Generationen (im Eingabemodus anders als in der Ausgabe)
            short FarbIndex;
            // Output cells take the colour of the next generation, input cells that of the current
            // one. With Farbwechsel 5 and Generation 9, input gives 9/5 = 1 and output gives 10/5
            // = 2. Farbwechsel must not be 0 here or in the modulo above.
            if (Eingabe) FarbIndex = (short)((CL3DGlobals.Generation + 0) / CL3DGlobals.Farbwechsel);
            else FarbIndex = (short)((CL3DGlobals.Generation + 1) / CL3DGlobals.Farbwechsel);
            FarbIndex = (short)(FarbIndex % 256); // modulo 256
            FarbIndex = (short)(FarbIndex << 8); // shift um 8
            // Keeps the low byte (flags such as bit 128) and replaces the high byte with the
            // colour index. A shifted index of 128 or more turns the short negative, but
            // Zellenfarbe masks with 0xFF00, so it still reads back as 128..255.
            CLife3D_ZELLAUSG.MatrixX[MatrixXEbene, MatrixXIndex] = (short)((CLife3D_ZELLAUSG.MatrixX[MatrixXEbene, MatrixXIndex] & 0xFF) | FarbIndex); // Lösche die oberen Bits und runde das Byte im Integer ab.
        }
    }
    #endregion
}
