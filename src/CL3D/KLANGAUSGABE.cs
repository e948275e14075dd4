/*
 * Plays the living cells of one layer as a timed sequence of sounds through CL3DGlobals.DSound.
 * The caller invokes Klangausgabe repeatedly, and each call plays only the cells whose time has
 * come. The first call builds the ordered cell list with Klangzellen_Init, which also resets the
 * clock and the rest position. Zelle_spielen turns each due cell into a sound number, a 3D
 * position and optionally a drawn cell. Klangende clears the output flags on CLife3D_KLANGAUSG
 * after the last cell, when sound is off, or on an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using zenraTra;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;

namespace CL3D
{
	/// <summary>
	/// Klangausgabe: spielt die Zellen einer Ebene nacheinander (Klangmodus, Klangtakt, Raumgröße)
	/// über CL3D.DIRECTSOUND ab.
	/// </summary>
	[CLSCompliant(true)]
	public class KLANGAUSGABE
	{
		private readonly BASIS_GLOBALS BGlobals;
		private readonly CLIFE3D_GLOBALS CL3DGlobals;
		/// <summary>
		/// Must be assigned before Klangausgabe runs, because every method reads the matrix and
		/// flags through this field, including Klangende in the catch path.
		/// </summary>
		public CLIFE3D CLife3D_KLANGAUSG;

		/// <summary>
		/// With Sound_Bewegung the listener jumps to each cell while SoundPos stays put; without it
		/// the sound source moves instead.
		/// </summary>
		public Point3D SoundPos, ZuhoererPos;

		private Point[] Klangzellen;            // Zellen (Spalte, Zeile) der Ebene in Klangfolge
		private int Klangindex;                 // nächste zu spielende Zelle
		private int Klangebene;
		/// <summary>
		/// Startzeit is the tick count when the sequence began. Sekundenstart and Sekundenzellen
		/// count the cells played in the current measuring interval.
		/// </summary>
		private int Startzeit, Sekundenstart, Sekundenzellen;

		public KLANGAUSGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
		{
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		/// <summary> spielt die fälligen Zellen der Ebene; am Ende der Ebene wird ClKlangausgabe gelöscht </summary>
		public void Klangausgabe(int Ebene)
		{
			CLIFE3D CL = CLife3D_KLANGAUSG;
			try
			{
				DIRECTSOUND DS = CL3DGlobals.DSound;
				// Output is only possible with a sound kind other than 0, a DirectSound object,
				// and either DS_Ausg or Sound_Ausg set. Otherwise the sequence ends at once.
				if (CL3DGlobals.DS_Art == 0 || DS == null || !(DS.DS_Ausg || DS.Sound_Ausg))
				{
					// ClSounds is a bit mask: bit n-1 selects sound number n, for n from 1 to 24.
					if (DS != null) for (int n = 1; n <= 24; n++) if ((CL3DGlobals.ClSounds & (1 << (n - 1))) != 0) DS.Stop_Sound(n);
					Klangende();
					return;
				}

				// Ebene is one-based here, so the list receives Ebene-1. While ClGrafikklangInit
				// is nonzero, every call rebuilds the list and restarts from the first cell.
				if (CL3DGlobals.ClGrafikklangInit != 0 || Klangzellen == null) Klangzellen_Init(Ebene - 1);

				int Takt = Math.Max(1, CL3DGlobals.ClKlangtakt);            // Zellen je Sekunde
				int Jetzt = Environment.TickCount;
				// This is the number of cells due so far. For example, Takt 4 after 1500 ms gives
				// 1500*4/1000+1 = 7, which covers indices 0 to 6. The +1 plays the first cell
				// immediately, and the long cast keeps the product from overflowing.
				long Faellig = (long)(Jetzt - Startzeit) * Takt / 1000 + 1;
				// When calls arrive late, several cells are played in one call to catch up.
				while (Klangindex < Klangzellen.Length && Klangindex < Faellig)
				{
					Zelle_spielen(Klangzellen[Klangindex]);
					Klangindex++;
					Sekundenzellen++;
				}

				if (Jetzt - Sekundenstart >= 1000)
				{
					// This is the measured rate. For example, 9 cells in 1500 ms gives 9*1000/1500
					// = 6 cells per second.
					CL.Klangtakt = Sekundenzellen * 1000 / (Jetzt - Sekundenstart);
					CL.Neuer_Klangtakt = true;
					Sekundenstart = Jetzt;
					Sekundenzellen = 0;
				}

				// An empty list also ends here on the first call.
				if (Klangindex >= Klangzellen.Length) Klangende();
			}
			catch (Exception e)
			{
				Klangende();
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		/// <summary>
		/// Dropping the list makes the next start rebuild it from the current matrix.
		/// </summary>
		private void Klangende()
		{
			CLife3D_KLANGAUSG.ClKlangausgabe = false;
			CLife3D_KLANGAUSG.Ausg_Aktion = 0;
			Klangzellen = null;
		}

		// sammelt die lebenden Zellen der Ebene und ordnet sie nach dem Klangmodus
		private void Klangzellen_Init(int Ebene)
		{
			CLIFE3D CL = CLife3D_KLANGAUSG;
			List<Point> Zellen = new List<Point>();
			// A negative layer is clamped to 0. A layer at or above MatrixEbenen leaves the list
			// empty.
			if (Ebene < 0) Ebene = 0;
			if (CL.MatrixX != null && Ebene < CL.MatrixEbenen)
			{
				// The outer row and column of the matrix are skipped, so the eight neighbour
				// indices in hat_Nachbarn stay inside the layer.
				for (int Zeile = Math.Max(CL.EbZ, 1); Zeile <= Math.Min(CL.LbZ, CL.MatrixZeilen - 2); Zeile++)
					for (int Spalte = Math.Max(CL.EbS, 1); Spalte <= Math.Min(CL.LbS, CL.MatrixSpalten - 2); Spalte++)
					{
						int Index = Zeile * CL.MatrixSpalten + Spalte;
						// Bit 128 marks a living cell.
						if ((CL.MatrixX[Ebene, Index] & 128) == 0) continue;
						if (CL3DGlobals.Musterausgabe && !hat_Nachbarn(Ebene, Index)) continue;   // nur Muster: keine Einzelzellen
						Zellen.Add(new Point(Spalte, Zeile));
					}
			}

			// This is the centre of the range, used by the inside and outside orders.
			float MX = (CL.EbS + CL.LbS) / 2f, MY = (CL.EbZ + CL.LbZ) / 2f;
			Comparison<Point> Folge;
			switch (CL3DGlobals.ClKlangmodus)
			{
				case 2: Folge = (a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y); break;           // von links
				// Descending distance means the farthest cells come first. Cells at equal distance
				// have no defined order, because List.Sort is not stable.
				case 3: Folge = (a, b) => Abstand(b, MX, MY).CompareTo(Abstand(a, MX, MY)); break;               // von außen
				case 4: Folge = (a, b) => a.Y != b.Y ? b.Y.CompareTo(a.Y) : a.X.CompareTo(b.X); break;           // von unten
				case 5: Folge = (a, b) => a.X != b.X ? b.X.CompareTo(a.X) : a.Y.CompareTo(b.Y); break;           // von rechts
				case 6: Folge = (a, b) => Abstand(a, MX, MY).CompareTo(Abstand(b, MX, MY)); break;               // von innen
				// Mode 1 and any unknown mode read row by row from top to bottom, each row from
				// left to right.
				default: Folge = (a, b) => a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X); break;          // von oben
			}
			Zellen.Sort(Folge);

			Klangzellen = Zellen.ToArray();
			Klangindex = 0;
			Klangebene = Ebene;
			Startzeit = Environment.TickCount;

			// Ruheposition für Leerfelder: 1 halten, 2 Mitte, 3 vorne, 4 hinten, 5 Zufall
			Point3D Ruhe = CL3DGlobals.Sound_Bewegung ? ZuhoererPos : SoundPos;
			// Mode 1 and any other value keep the position. X and Y span 0 to 1000 and Z spans 0
			// to 128; Next(1001) and Next(129) cover these ranges inclusively.
			switch (CL3DGlobals.ClLeerfeldpos)
			{
				case 2: Ruhe.X = Ruhe.Y = 500; Ruhe.Z = 64; break;
				case 3: Ruhe.X = Ruhe.Y = 500; Ruhe.Z = 0; break;
				case 4: Ruhe.X = Ruhe.Y = 500; Ruhe.Z = 128; break;
				case 5: Ruhe.X = BGlobals.rand.Next(1001); Ruhe.Y = BGlobals.rand.Next(1001); Ruhe.Z = BGlobals.rand.Next(129); break;
			}
			if (CL3DGlobals.Sound_Bewegung) ZuhoererPos = Ruhe; else SoundPos = Ruhe;
			CL.Neue_Positionen = true;

			// Klanggrafik: die Ebene erscheint Zelle für Zelle mit dem Klang; mit Leerfeldpunkt die Leerfelder als Punkte (ab Zellengröße 3)
			if (CL3DGlobals.Klanggrafik && BGlobals.GDIPlus != null) BGlobals.GDIPlus.Clear(CL3DGlobals.ZellenPal[0]);
			// A point is drawn in the middle of each empty visible cell. With ZPGr 4, the cell at
			// x=2, y=1 gets its point at (10, 6).
			if (CL3DGlobals.Klanggrafik && CL3DGlobals.Leerfeldpunkt && CL3DGlobals.ZPGr >= 3 && BGlobals.GDIPlus != null && CL.MatrixX != null)
				using (Brush Punkt = new SolidBrush(CL3DGlobals.ZellenPal[3]))
					for (int y = 0; y < CL3DGlobals.FensterGr.Y && CL3DGlobals.MatrAusgNp.Y - 1 + y < CL.MatrixZeilen; y++)
						for (int x = 0; x < CL3DGlobals.FensterGr.X && CL3DGlobals.MatrAusgNp.X - 1 + x < CL.MatrixSpalten; x++)
							if ((CL.MatrixX[Klangebene, (CL3DGlobals.MatrAusgNp.Y - 1 + y) * CL.MatrixSpalten + CL3DGlobals.MatrAusgNp.X - 1 + x] & 128) == 0)
								BGlobals.GDIPlus.FillRectangle(Punkt, x * CL3DGlobals.ZPGr + CL3DGlobals.ZPGr / 2, y * CL3DGlobals.ZPGr + CL3DGlobals.ZPGr / 2, 1, 1);
		}

		/// <summary>
		/// This is the squared distance, which is enough because it is only compared.
		/// </summary>
		private static float Abstand(Point p, float MX, float MY)
		{
			return (p.X - MX) * (p.X - MX) + (p.Y - MY) * (p.Y - MY);
		}

		/// <summary>
		/// Returns true if any of the eight neighbours has bit 128 set. Index must not lie on the
		/// border.
		/// </summary>
		private bool hat_Nachbarn(int Ebene, int Index)
		{
			short[,] M = CLife3D_KLANGAUSG.MatrixX;
			int S = CLife3D_KLANGAUSG.MatrixSpalten;
			return ((M[Ebene, Index - 1] | M[Ebene, Index + 1] | M[Ebene, Index - S] | M[Ebene, Index + S] |
					 M[Ebene, Index - S - 1] | M[Ebene, Index - S + 1] | M[Ebene, Index + S - 1] | M[Ebene, Index + S + 1]) & 128) != 0;
		}

		// spielt den Sound einer Zelle an ihrer Raumposition (Spielfeld 1000 x 1000, Tiefe 0..128)
		private void Zelle_spielen(Point Zelle)
		{
			CLIFE3D CL = CLife3D_KLANGAUSG;
			int Index = Zelle.Y * CL.MatrixSpalten + Zelle.X;
			short Inhalt = CL.MatrixX[Klangebene, Index];

			List<int> Soundnummern = new List<int>();
			for (int n = 1; n <= 24; n++) if ((CL3DGlobals.ClSounds & (1 << (n - 1))) != 0) Soundnummern.Add(n);
			// If no sound is selected, the cell is neither played nor drawn.
			if (Soundnummern.Count == 0) return;

			Color Farbwert;
			short FarbIndex;
			CL.Zellenfarbe(Inhalt, out Farbwert, out FarbIndex);
			// The colour index picks among the selected sounds. For example, with sounds {2,5,7}
			// and FarbIndex 7, (7-3)%3 = 1, which selects sound 5.
			int Sound = Soundnummern[(FarbIndex - 3) % Soundnummern.Count];

			Point3D Pos;
			// The position is relative to the window origin and scaled to 0..1000 across its
			// width. For example, column 26 with MatrAusgNp.X 1 and width 50 gives 26*1000/50 =
			// 520.
			Pos.X = (int)((Zelle.X - (CL3DGlobals.MatrAusgNp.X - 1)) * 1000L / Math.Max(1, CL3DGlobals.FensterGr.X));
			Pos.Y = (int)((Zelle.Y - (CL3DGlobals.MatrAusgNp.Y - 1)) * 1000L / Math.Max(1, CL3DGlobals.FensterGr.Y));
			// Layers are spread over depths 0 to 128. With 5 layers, layer 2 gives 2*128/4 = 64.
			Pos.Z = CL.MatrixEbenen > 1 ? Klangebene * 128 / (CL.MatrixEbenen - 1) : 0;
			Point3D Distanz;
			Distanz.X = Distanz.Y = 0;
			Distanz.Z = CL3DGlobals.ClKlangtiefe;

			if (CL3DGlobals.Sound_Bewegung) ZuhoererPos = Pos; else SoundPos = Pos;
			CL.Neue_Positionen = true;
			// When the listener moves, the source stays at SoundPos.
			CL3DGlobals.DSound.Sound_Play(Sound, false, false, false, CL3DGlobals.Sound_Bewegung ? SoundPos : Pos, Distanz);

			if (CL3DGlobals.Klanggrafik && BGlobals.GDIPlus != null)                       // Klanggrafik: Zelle direkt zum Bildschirm
			{
				// A negative ZPGr means several cells share one pixel; for example, -4 gives 0.25
				// pixels per cell. Small cell sizes may use the decimal size Zellen_d instead.
				float Raster = CL3DGlobals.ZPGr < 0 ? 1f / -CL3DGlobals.ZPGr : (CL3DGlobals.Dezimaler_Z_d && CL3DGlobals.ZPGr <= 4 ? CL3DGlobals.Zellen_d : CL3DGlobals.ZPGr);
				Point P = new Point((int)((Zelle.X - (CL3DGlobals.MatrAusgNp.X - 1)) * Raster), (int)((Zelle.Y - (CL3DGlobals.MatrAusgNp.Y - 1)) * Raster));
				CL.Zellenausgabe(CL3DGlobals.Zellenausgabemodus, BGlobals.GDIPlus, null, 0, P, Math.Max(1, CL3DGlobals.ZPGr), CL3DGlobals.Zellen_d, true, Farbwert, false);
			}
		}
	}
}
