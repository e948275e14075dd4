/*
 * Draws one generation of the cell matrix into the base bitmap, one matrix layer per call, and
 * copies the bitmap to the screen after each layer. Ausgabe is the entry point and is meant to be
 * called repeatedly: on a restart it builds the layer list with Ebenenliste, clears the bitmap and
 * draws the room walls if needed. It then hands each layer to Ebene_zeichnen, which projects
 * living cells by depth and uses Nachbarzellen for neighbour bits. Ausgabe_Ebenen, Ebenen_Folge
 * and Schrittzaehler carry the progress from one call to the next. CL3DGlobals.Aktion tells the
 * caller what to do next: 3, 5, 4 or 1.
 */
using System;
using System.Drawing;
using zenraTra;

namespace CL3D
{
	/// <summary>
	/// Ausgabe der Generationen: Ebene für Ebene in der gewählten Ebenendarstellung
	/// (2D-Ebenen, 2D-Ansicht, 3D-Ebenen, 3D-Ansicht, 3D-Form 1, 3D-Form 2).
	/// </summary>
	[CLSCompliant(true)]
	public class AUSGABE : EINGABE
	{
		private readonly BASIS_GLOBALS BGlobals;
		private readonly CLIFE3D_GLOBALS CL3DGlobals;
		/// <summary>
		/// Must be assigned before the first Ausgabe call. If it is null, the dereference throws
		/// inside the try block, and the catch resets the output state and logs the exception.
		/// </summary>
		public CLIFE3D CLife3D_AUSGABE;

		public int Ausg_Aktion;                 // 1 = Ebenenausgabe läuft, 2 = Ausgabe der Generation fertig

		private int[] Ausgabe_Ebenen = new int[0]; // Ebenen der laufenden Ausgabe in Zeichenfolge
		private int Ebenen_Folge = -1;          // nächste auszugebende Ebene (Index in Ausgabe_Ebenen), -1 = keine
		/// <summary>
		/// Reset to 0 each time a generation is actually drawn. It is only counted while
		/// Schrittweite is above 1.
		/// </summary>
		private int Schrittzaehler;             // berechnete Generationen seit der letzten Ausgabe

		public AUSGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		/// <summary> gibt die aktuelle Generation aus (eine Ebene je Aufruf) und setzt die nächste Aktion </summary>
		public void Ausgabe()
		{
			CLIFE3D CL = CLife3D_AUSGABE;
			try
			{
				// Without a target bitmap or a matrix, the generation is reported as finished at
				// once (Ausg_Aktion 2), so the caller does not wait for layers.
				if (BGlobals.BitmapGrafik == null || BGlobals.BasisBitmap == null || CL.MatrixX == null) { CL3DGlobals.Ausgabezwang = false; CL3DGlobals.Aktion = CL3DGlobals.AktGen ? 4 : 1; Ausg_Aktion = 2; return; }

				// A new generation output starts when output is forced, the graphics were
				// reinitialised, the ambient light changed, or no layer sequence is in progress.
				bool Neustart = CL3DGlobals.Ausgabezwang || CL3DGlobals.Gr_Init != 0 || CL3DGlobals.neuer_Umgebungslichtwert || Ebenen_Folge < 0;

				// Schrittweite: nur jede n-te Generation ausgeben (Aktion 3 = ohne Wartezeit weiterrechnen)
				if (Neustart && !CL3DGlobals.Ausgabezwang && !CL3DGlobals.AktGen && CL3DGlobals.Schrittweite > 1 && ++Schrittzaehler < CL3DGlobals.Schrittweite)
				{
					// Worked example with Schrittweite 3: the first restart raises the counter to
					// 1 and the second to 2, and both skip drawing. The third reaches 3, falls
					// through and resets it, so only every third generation is shown.
					Ausg_Aktion = 0;
					CL3DGlobals.Aktion = 3;
					return;
				}

				if (Neustart)
				{
					Schrittzaehler = 0;
					CL3DGlobals.Gr_Init = 0;
					CL3DGlobals.neuer_Umgebungslichtwert = false;
					if (CL3DGlobals.Generation == 0) Array.Clear(Palettenfarben, 0, Palettenfarben.Length);
					Ebenenliste();
					Ebenen_Folge = 0;
					// On a restart the whole bitmap is cleared to background colour ZellenPal[0].
					// The modes 3 to 6 then get their room walls once, so layers drawn later can
					// pile up on top of them.
					BGlobals.BitmapGrafik.Clear(CL3DGlobals.ZellenPal[0]);
					if (Ebenenmodus() >= 3) Raumgrafik_zeichnen();
				}
				CL3DGlobals.Ausgabezwang = false;

				int Darstellung = Ebenenmodus();
				if (Ebenen_Folge < Ausgabe_Ebenen.Length)
				{
					// Modes 1 and 3 show a single layer at a time, so the picture is wiped before
					// each layer. Modes 2, 4, 5 and 6 keep earlier layers and overlay them.
					if (Darstellung == 1 || Darstellung == 3)
					{
						BGlobals.BitmapGrafik.Clear(CL3DGlobals.ZellenPal[0]);
						if (Darstellung == 3) Raumgrafik_zeichnen();
					}
					Ebene_zeichnen(Ausgabe_Ebenen[Ebenen_Folge], Darstellung);
					Ebenen_Folge++;
					CL3DGlobals.Ebenen_Ausgaben++;
					// The screen is refreshed after every layer, so the layers appear one by one.
					// The caller's wait between calls sets the pace.
					BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
				}

				if (Ebenen_Folge < Ausgabe_Ebenen.Length)
				{
					Ausg_Aktion = 1;
					CL3DGlobals.Aktion = 5;         // nächste Ebene (nach Ebenen_Mindestzeit)
					// Forcing output makes the next call start a fresh layer list instead of
					// continuing the old one.
					if (CL3DGlobals.AktGen) CL3DGlobals.Ausgabezwang = true;
					return;
				}

				// Ausgabe der Generation fertig
				Ebenen_Folge = -1;
				Ausg_Aktion = 2;
				CL3DGlobals.Aktion = CL3DGlobals.AktGen || CL3DGlobals.GenNull ? 4 : 1;
				// After the field size has changed, the scroll bars are updated once and the
				// change marker is cleared.
				if (CL.FZGrNeu.X != 0 || CL.FZGrNeu.Y != 0)
				{
					CL.CL3DProcs.Rollbalkenverw(new Point(2, 1), new Point(2, 1), CL3DGlobals.MatrAusgNp, true);
					CL.FZGrNeu = Point.Empty;
				}
				CL.CL3DProcs.StatusBarText(0xFFFF, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend,
					CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CL.AusgabeEbene, CL3DGlobals.ZellenAnz,
					CL3DGlobals.MausZellenPos, CL.Gestalten_Neu);
			}
			catch (Exception e)
			{
				// Resetting Ebenen_Folge to -1 makes the next call restart the whole generation
				// rather than resume a broken sequence.
				Ebenen_Folge = -1;
				Ausg_Aktion = 2;
				CL3DGlobals.Ausgabezwang = false;
				CL3DGlobals.Aktion = CL3DGlobals.AktGen ? 4 : 1;
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		// Ebenendarstellung 1..6; im Eingabemodus wird nur die Eingabeebene in 2D gezeigt
		private int Ebenenmodus()
		{
			// The edit state and generation zero always use the plain 2D layer view. Values
			// outside 1..6 also fall back to 1.
			if (CL3DGlobals.AktGen || CL3DGlobals.GenNull) return 1;
			if (CL3DGlobals.Ebenen_Darstellung < 1 || CL3DGlobals.Ebenen_Darstellung > 6) return 1;
			return CL3DGlobals.Ebenen_Darstellung;
		}

		// bestimmt die auszugebenden Ebenen: von EbE bis LbE im Abstand Ebenen_Schrittweite
		// (0 = nur die Ausgabeebene); überlagernde Darstellungen zeichnen von hinten nach vorne
		private void Ebenenliste()
		{
			CLIFE3D CL = CLife3D_AUSGABE;
			int Darstellung = Ebenenmodus();
			int SW = CL3DGlobals.Ebenen_Schrittweite;

			if (CL3DGlobals.AktGen || CL3DGlobals.GenNull || SW <= 0 || CL3DGlobals.ZellenAnz == 0)
			{
				// AusgabeEbene is 1-based and is clamped into 0..MatrixEbenen-1.
				int E = CL.AusgabeEbene - 1;
				if (E < 0) E = 0; if (E >= CL.MatrixEbenen) E = CL.MatrixEbenen - 1;
				Ausgabe_Ebenen = new int[] { E };
				return;
			}

			// Example with EbE 2, LbE 9 and SW 3: Anz = 7/3+1 = 3. Modes 1 and 3 get the layers 2,
			// 5, 8. The overlaying modes get 8, 5, 2, so the front layer is drawn last and covers
			// the rest.
			int Anz = (CL.LbE - CL.EbE) / SW + 1;
			Ausgabe_Ebenen = new int[Anz];
			for (int i = 0; i < Anz; i++)
			{
				if (Darstellung == 1 || Darstellung == 3) Ausgabe_Ebenen[i] = CL.EbE + i * SW;
				else Ausgabe_Ebenen[i] = CL.EbE + (Anz - 1 - i) * SW;
			}
		}

		// zeichnet die Zellen einer Matrixebene in die Basis-Bitmap
		private void Ebene_zeichnen(int Ebene, int Darstellung)
		{
			CLIFE3D CL = CLife3D_AUSGABE;
			int Spalten = CL.MatrixSpalten;
			int Tiefe = Ebene - CL.EbE;                             // Abstand von der vordersten Ebene
			if (Tiefe < 0) Tiefe = 0;

			CL.Raumgrafik_3D = Darstellung >= 3;
			if (CL.Raumgrafik_3D) Diffuser_Ebenendivisor(Tiefe);

			// Zellenraster (Pixel je Zelle) und Projektion der Ebene
			float Raster;                                           // Pixelabstand zweier Zellen
			// A negative ZPGr packs several cells into one pixel. For example, ZPGr -4 gives
			// Raster 0.25.
			if (CL3DGlobals.ZPGr < 0) Raster = 1f / -CL3DGlobals.ZPGr;
			else if (CL3DGlobals.Dezimaler_Z_d && CL3DGlobals.ZPGr <= 4) Raster = CL3DGlobals.Zellen_d;
			else Raster = CL3DGlobals.ZPGr;

			float Faktor = 1f;
			PointF Versatz = PointF.Empty;
			int Breite = CL3DGlobals.Grafikmodus == 204 ? CL3DGlobals.ClHalbe2 : BGlobals.GDIPlusClientSize.Width;
			PointF Mitte = new PointF(Breite / 2f, BGlobals.GDIPlusClientSize.Height / 2f);
			// Modes 3 and 4 shrink deeper layers towards the centre. Tiefe 5 gives Faktor 1/1.4 ≈
			// 0.714. Modes 5 and 6 also shift each layer diagonally, by at least one pixel per
			// layer step: down-right in mode 5 and up-left in mode 6.
			if (Darstellung == 3 || Darstellung == 4) Faktor = 1f / (1f + 0.08f * Tiefe);
			else if (Darstellung == 5 || Darstellung == 6)
			{
				float v = Tiefe * Math.Max(1f, Raster / 2f) * (Darstellung == 5 ? 1f : -1f);
				Versatz = new PointF(v, v);
				Faktor = 1f / (1f + 0.03f * Tiefe);
			}

			float Zd_Ausg = Math.Max(1f, CL3DGlobals.Zellen_d * Faktor);
			int ZPGr_Ausg = Math.Max(1, (int)(Math.Abs(CL3DGlobals.ZPGr) * Faktor));
			// With several cells per pixel, every cell is drawn at the minimum size of 1.
			if (CL3DGlobals.ZPGr < 0) { Zd_Ausg = 1f; ZPGr_Ausg = 1; }

			// MatrAusgNp is 1-based. Clamping to 1..Spalten-2 and 1..MatrixZeilen-2 keeps the
			// outer border out of the loop, so the ±1 and ±Spalten accesses in Nachbarzellen stay
			// inside the matrix.
			int SpStart = Math.Max(CL3DGlobals.MatrAusgNp.X - 1, 1), SpEnde = Math.Min(CL3DGlobals.MatrAusgNp.X - 1 + CL3DGlobals.FensterGr.X, Spalten - 2);
			int ZStart = Math.Max(CL3DGlobals.MatrAusgNp.Y - 1, 1), ZEnde = Math.Min(CL3DGlobals.MatrAusgNp.Y - 1 + CL3DGlobals.FensterGr.Y, CL.MatrixZeilen - 2);
			if (CL3DGlobals.ZellenAnz > 0)
			{
				// If living cells exist, the scan is also limited to their bounding box EbS..LbS
				// and EbZ..LbZ.
				SpStart = Math.Max(SpStart, CL.EbS); SpEnde = Math.Min(SpEnde, CL.LbS);
				ZStart = Math.Max(ZStart, CL.EbZ); ZEnde = Math.Min(ZEnde, CL.LbZ);
			}

			System.Collections.Generic.Dictionary<long, int[]> Mischung = null;
			// Small decimal diameters map several cells onto the same pixel. These cells are
			// gathered per pixel and drawn once, averaged, after the scan.
			if (CL3DGlobals.Dezimaler_Z_d && CL3DGlobals.ZPGr <= 4 && CL3DGlobals.Zellen_d < (CL3DGlobals.Farbmischung != 0 ? 4f : 3f))
				Mischung = new System.Collections.Generic.Dictionary<long, int[]>();

			for (int Zeile = ZStart; Zeile <= ZEnde; Zeile++)
			{
				int Index = Zeile * Spalten + SpStart;
				for (int Spalte = SpStart; Spalte <= SpEnde; Spalte++, Index++)
				{
					short Inhalt = CL.MatrixX[Ebene, Index];
					// Bit 128 of a matrix entry marks a living cell. Any other bits are ignored
					// here.
					if ((Inhalt & 128) == 0) continue;

					int Nachbarn = Nachbarzellen(Ebene, Index, Spalten);
					// 0xAA combines the bits for left, above, right and below. A cell with all
					// four of these, plus living cells in the layers in front and behind, lies
					// inside a body and is skipped. The layer bounds check keeps the Ebene±1
					// access valid.
					if (CL3DGlobals.nur_Konturen && Darstellung >= 5 && (Nachbarn & 0xAA) == 0xAA &&
						Ebene > 0 && Ebene < CL.MatrixEbenen - 1 &&
						(CL.MatrixX[Ebene - 1, Index] & 128) != 0 && (CL.MatrixX[Ebene + 1, Index] & 128) != 0)
						continue;                               // innere Zelle: nur die Konturen zeichnen

					float x = (Spalte - (CL3DGlobals.MatrAusgNp.X - 1)) * Raster;
					float y = (Zeile - (CL3DGlobals.MatrAusgNp.Y - 1)) * Raster;
					// The position relative to the window origin is scaled around the centre and
					// then shifted. Points that fall outside the client area are dropped.
					x = Mitte.X + (x - Mitte.X) * Faktor + Versatz.X;
					y = Mitte.Y + (y - Mitte.Y) * Faktor + Versatz.Y;
					if (x < 0 || y < 0 || x >= Breite || y >= BGlobals.GDIPlusClientSize.Height) continue;

					Color Farbwert;
					short FarbIndex;
					Zellenfarbe(Inhalt, out Farbwert, out FarbIndex);
					Point P = new Point((int)x, (int)y);
					if (Mischung != null)
					{
						// dezimaler Durchmesser: überlagerte Zellen werden gemittelt (Palettenindex oder wahre Farbe)
						long Schluessel = ((long)P.X << 32) | (uint)P.Y;
						int[] m;
						if (!Mischung.TryGetValue(Schluessel, out m)) { m = new int[6]; Mischung[Schluessel] = m; }
						// m holds the sum of palette indices, the sums of R, G and B, the count,
						// and the neighbour bits of the last cell that reached this pixel.
						m[0] += FarbIndex; m[1] += Farbwert.R; m[2] += Farbwert.G; m[3] += Farbwert.B; m[4]++; m[5] = Nachbarn;
						continue;
					}
					Zellenausgabe(CL3DGlobals.Zellenausgabemodus, BGlobals.BitmapGrafik, BGlobals.BasisBitmap, Nachbarn,
						P, ZPGr_Ausg, Zd_Ausg, true, Farbwert, false);
				}
			}

			if (Mischung != null)
				foreach (var Feld in Mischung)
				{
					int[] m = Feld.Value;
					// Example: two cells with palette indices 10 and 13 average to ZellenPal[23/2]
					// = ZellenPal[11]. True-colour mixing averages the RGB sums in the same way.
					Color Farbwert = CL3DGlobals.Farbmischung != 0 && CL3DGlobals.Zellen_d < 4f
						? Color.FromArgb(m[1] / m[4], m[2] / m[4], m[3] / m[4]) : CL3DGlobals.ZellenPal[m[0] / m[4]];
					Zellenausgabe(CL3DGlobals.Zellenausgabemodus, BGlobals.BitmapGrafik, BGlobals.BasisBitmap, m[5],
						new Point((int)(Feld.Key >> 32), (int)(uint)Feld.Key), ZPGr_Ausg, Zd_Ausg, true, Farbwert, false);
				}

			// In graphics mode 204 the drawing width is ClHalbe2, and a line in ZellenPal[3] marks
			// that border.
			if (CL3DGlobals.Grafikmodus == 204)
				using (Pen Trennlinie = new Pen(CL3DGlobals.ZellenPal[3]))
					BGlobals.BitmapGrafik.DrawLine(Trennlinie, CL3DGlobals.ClHalbe2 - 1, 0, CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
		}

		// Nachbarbits wie in der Zelleneingabe (1 = links unten ... 128 = links)
		private int Nachbarzellen(int Ebene, int Index, int Spalten)
		{
			short[,] M = CLife3D_AUSGABE.MatrixX;
			int N = 0;
			// The indices assume row-major storage (Zeile * Spalten + Spalte). Bits run clockwise
			// from 0x80 on the left through above (0x20) and right (8) to 1 at the lower left.
			if ((M[Ebene, Index - 1] & 128) != 0) N |= 0x80;
			if ((M[Ebene, Index - Spalten - 1] & 128) != 0) N |= 0x40;
			if ((M[Ebene, Index - Spalten] & 128) != 0) N |= 0x20;
			if ((M[Ebene, Index - Spalten + 1] & 128) != 0) N |= 0x10;
			if ((M[Ebene, Index + 1] & 128) != 0) N |= 8;
			if ((M[Ebene, Index + Spalten + 1] & 128) != 0) N |= 4;
			if ((M[Ebene, Index + Spalten] & 128) != 0) N |= 2;
			if ((M[Ebene, Index + Spalten - 1] & 128) != 0) N |= 1;
			return N;
		}

		// Raumgrafik der 3D-Ansichten: 0 keine, 1 nur Farben, 2 Muster auf Farben, 3 Farbmuster, 4 Linien auf Farben
		private void Raumgrafik_zeichnen()
		{
			if (CL3DGlobals.Raumgrafik <= 0) return;
			int B = BGlobals.GDIPlusClientSize.Width, H = BGlobals.GDIPlusClientSize.Height;
			// The back wall is the centred rectangle of half the client size. Each of the four
			// trapezoids in Waende (top, bottom, left, right) joins two window corners to the
			// matching back-wall corners.
			Rectangle Rueckwand = new Rectangle(B / 4, H / 4, B / 2, H / 2);
			Point[][] Waende = {
				new[] { new Point(0, 0), new Point(B, 0), new Point(Rueckwand.Right, Rueckwand.Top), new Point(Rueckwand.Left, Rueckwand.Top) },
				new[] { new Point(0, H), new Point(B, H), new Point(Rueckwand.Right, Rueckwand.Bottom), new Point(Rueckwand.Left, Rueckwand.Bottom) },
				new[] { new Point(0, 0), new Point(0, H), new Point(Rueckwand.Left, Rueckwand.Bottom), new Point(Rueckwand.Left, Rueckwand.Top) },
				new[] { new Point(B, 0), new Point(B, H), new Point(Rueckwand.Right, Rueckwand.Bottom), new Point(Rueckwand.Right, Rueckwand.Top) } };

			// With colour change switched on, the start colour moves one step of 16 per second of
			// Environment.TickCount. Otherwise it stays at 0.
			int Start = CL3DGlobals.Raumgrafik_Farbwechsel ? (int)((uint)Environment.TickCount / 1000 % 16) : 0;
			for (int w = 0; w < 4; w++)
			{
				// Example: Start 0 and wall 1 give palette index 3 + 1*16 + 8 = 27. Hell is the
				// mean of that colour and the background.
				Color Wand = CL3DGlobals.ZellenPal[3 + ((Start + w) % 16) * 16 + 8];
				Color Hell = Color.FromArgb(Wand.R / 2 + CL3DGlobals.ZellenPal[0].R / 2, Wand.G / 2 + CL3DGlobals.ZellenPal[0].G / 2, Wand.B / 2 + CL3DGlobals.ZellenPal[0].B / 2);
				using (Brush Pinsel = CL3DGlobals.Raumgrafik == 2 ? new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, Wand, Hell) : (Brush)new SolidBrush(Hell))
					BGlobals.BitmapGrafik.FillPolygon(Pinsel, Waende[w]);
				if (CL3DGlobals.Raumgrafik == 4)
					using (Pen Linie = new Pen(Wand))
						for (int i = 1; i < 8; i++)
							BGlobals.BitmapGrafik.DrawLine(Linie, Waende[w][0].X + (Waende[w][1].X - Waende[w][0].X) * i / 8, Waende[w][0].Y + (Waende[w][1].Y - Waende[w][0].Y) * i / 8,
								Waende[w][3].X + (Waende[w][2].X - Waende[w][3].X) * i / 8, Waende[w][3].Y + (Waende[w][2].Y - Waende[w][3].Y) * i / 8);
			}
			if (CL3DGlobals.Raumgrafik == 3)
			{
				// Seeding with Start repeats the same 24 translucent blots for as long as Start is
				// unchanged.
				Random Zufall = new Random(Start);
				for (int i = 0; i < 24; i++)
					using (Brush Tupfer = new SolidBrush(Color.FromArgb(96, CL3DGlobals.ZellenPal[3 + Zufall.Next(256)])))
						BGlobals.BitmapGrafik.FillEllipse(Tupfer, Zufall.Next(B), Zufall.Next(H), 10 + Zufall.Next(B / 4 + 1), 6 + Zufall.Next(H / 8 + 1));
			}
			// The back wall is filled last, so it covers any blots and wall overlap that reach
			// into the centre.
			using (Brush Hintergrund = new SolidBrush(CL3DGlobals.ZellenPal[0]))
				BGlobals.BitmapGrafik.FillRectangle(Hintergrund, Rueckwand);
		}
	}
}
