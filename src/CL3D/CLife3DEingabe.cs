/*
 * Handles cell input on the drawing surface and replays recorded generation-0 cells. Eingabe is
 * the entry point: it may first reset the display and counters through Gen_0_ausgest, then, while
 * the LMTaste flag is set, snaps the cursor to a cell, toggles it through MatrixKorrektur and
 * draws it. At generation 0 it hands the cell to Gen0_Daten, which keeps the shared Gen_0_Koord
 * list. When bit 0x80 of Gestalten_Neu is set, Gen0_Daten replays that list through Koord_Umw and
 * MatrixKorrektur. Flag bytes use bit 0x80 as a pending marker, set with 0xFF and cleared with &=
 * 0x7f.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using zenraTra;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;
using TheaterPrj;

namespace CL3D
{
	// Zellenklasse

	[CLSCompliant(true)]
	public class EINGABE : ZELLENAUSGABE
	{
		private readonly BASIS_GLOBALS BGlobals;
		private readonly CLIFE3D_GLOBALS CL3DGlobals;
		public CLIFE3D CLife3D_EINGABE;
		/// <summary>
		/// Working copy of Gen_0_Koord built by Koord_Umw, shifted so the smallest X and Y are 0
		/// and scaled to pixels. It uses the same markers: X of -1 ends the list and -2 marks a
		/// removed entry.
		/// </summary>
		private readonly Point3D[] Z0_Koord = new Point3D[100];

		public EINGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals){
			BGlobals = BasisGlobals;
			CL3DGlobals = CLife3DGlobals;
		}

		public void Eingabe() {
			Point eingangsPunkt = Point.Empty;
			Point3D ZellenKoord;
			int Nachbarn = 0;
			bool NeueZelle = false;
			Color Farbwert = Color.Black;

			ZellenKoord.X = ZellenKoord.Y = 0;
			// AusgabeEbene counts layers from 1, while the matrix arrays index layers from 0.
			ZellenKoord.Z = CLife3D_EINGABE.AusgabeEbene - 1;

			// A fractional cell size, outside a pending replay and with cells present, stops
			// input: a message is shown, program menu entry 0 is invoked and nothing is toggled.
			// With ZellenAnz at 0 the method goes on.
			if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f &&
				(CLife3D_EINGABE.Gestalten_Neu & 0x80) == 0) {
				if (CL3DGlobals.ZellenAnz > 0) {
					if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f) {
						MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1],
										CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
										MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
										MessageBoxDefaultButton.Button1);
					}
					CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(BGlobals.ProgrammMenueItems[0],
																 EventArgs.Empty /* EventArgs */);
					return;
				}
			}

			try {
				// && binds tighter than ||, so the reset runs on HzGenNull, on ausgestorben, or
				// when there are no cells and Ausgabezwang is set.
				if (CL3DGlobals.HzGenNull || CL3DGlobals.ausgestorben ||
					CL3DGlobals.ZellenAnz == 0 && CL3DGlobals.Ausgabezwang) {
					Gen_0_ausgest();
				}

				if (CL3DGlobals.LMTaste) {
					// Clearing LMTaste consumes the input so it is handled once, and 0xFF sets the
					// 0x80 bit that Gen0_Daten checks before recording the cell.
					CL3DGlobals.LMTaste = CL3DGlobals.konstant = CL3DGlobals.alternierend = false;
					CLife3D_EINGABE.NeueEingabe = 0xFF;

					// Maus in globaler Arbeitsfläche:
					if (CL3DGlobals.ZPGr <= 1) {
						eingangsPunkt.X = ZellenKoord.X = CL3DGlobals.CursorPos.X;
						eingangsPunkt.Y = ZellenKoord.Y = CL3DGlobals.CursorPos.Y;
					} else if (CL3DGlobals.ZPGr < 4) {
						eingangsPunkt.X = ZellenKoord.X =
										  (int)(CL3DGlobals.Zellen_d * (int)(CL3DGlobals.CursorPos.X / CL3DGlobals.Zellen_d));
						eingangsPunkt.Y = ZellenKoord.Y =
										  (int)(CL3DGlobals.Zellen_d * (int)(CL3DGlobals.CursorPos.Y / CL3DGlobals.Zellen_d));
					} else {
						// For ZPGr of 4 or more it snaps down to a multiple of ZPGr, e.g. X 23
						// with ZPGr 4 gives 23 - 3 = 20.
						eingangsPunkt.X = ZellenKoord.X = CL3DGlobals.CursorPos.X
														  - CL3DGlobals.CursorPos.X % CL3DGlobals.ZPGr;
						eingangsPunkt.Y = ZellenKoord.Y = CL3DGlobals.CursorPos.Y
														  - CL3DGlobals.CursorPos.Y % CL3DGlobals.ZPGr;
					}

					// In mode 0xCC positions at or beyond ClHalbe2 are shifted left by ClHalbe2,
					// so both sides of the divider drawn in Gen_0_ausgest map to the same cell
					// coordinates.
					if (CL3DGlobals.Grafikmodus == 0xCC && eingangsPunkt.X >= CL3DGlobals.ClHalbe2) {
						eingangsPunkt.X -= CL3DGlobals.ClHalbe2;
						ZellenKoord.X -= CL3DGlobals.ClHalbe2;
					}

					MatrixKorrektur(out Nachbarn, out NeueZelle, out Farbwert, ZellenKoord);

					// Counts cells in the shown layer by summing its row counters between the
					// bounds that MatrixKorrektur has just recomputed.
					int zellenAnzahlInEbene = 0;
					for (int zeile = CLife3D_EINGABE.LbZ; zeile >= CLife3D_EINGABE.EbZ; zeile--) {
						zellenAnzahlInEbene += CLife3D_EINGABE.ZproZ[CLife3D_EINGABE.AusgabeEbene - 1, zeile];
					}

					CLife3D_EINGABE.CL3DProcs.StatusBarText(0xFFFF, CL3DGlobals.Aktion, CL3DGlobals.konstant,
															CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
															CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene,
															zellenAnzahlInEbene,
															CL3DGlobals.MausZellenPos,
															CLife3D_EINGABE.Gestalten_Neu);
					CLife3D_EINGABE.Zellenausgabe(
					   CL3DGlobals.Zellenausgabemodus, BGlobals.GDIPlus, null, Nachbarn,
					   eingangsPunkt, CL3DGlobals.ZPGr,
					   CL3DGlobals.Zellen_d, NeueZelle, Farbwert, true);
				}

				// After generation 0 the input is not recorded; only the pending bit is cleared.
				if (CL3DGlobals.Generation == 0) {
					Gen0_Daten(ZellenKoord);
				} else {
					CLife3D_EINGABE.NeueEingabe &= 0x7f;
				}
			} catch (Exception ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		/// <summary>
		/// Clears the surface to palette colour 0 and redraws the divider in mode 0xCC. Then it
		/// resets flags, generation and cell count without touching the matrix. Setting Gen_0_Eing
		/// to 0xFF makes the next Gen0_Daten empty the recorded list.
		/// </summary>
		private void Gen_0_ausgest() {
			BGlobals.GDIPlus.Clear(CL3DGlobals.ZellenPal[0]);
			CLife3D_EINGABE.Raumgrafik_3D = false;

			if (CL3DGlobals.Grafikmodus == 0xCC) {
				using (Pen pen = new Pen(CL3DGlobals.ZellenPal[3])) {
					BGlobals.GDIPlus.DrawLine(pen, CL3DGlobals.ClHalbe2 - 1, 0, CL3DGlobals.ClHalbe2 - 1,
											  BGlobals.GDIPlusClientSize.Height);
				}
			}

			// Both branches clear GenNull, but program menu entry 2 is invoked only when Gestalten
			// is off. Because this block needs HzGenNull false and the one below needs it true, at
			// most one status and scrollbar update runs.
			if (CL3DGlobals.ausgestorben && !CL3DGlobals.HzGenNull) {
				if (CL3DGlobals.Gestalten) {
					CL3DGlobals.GenNull = false;
				} else {
					CL3DGlobals.GenNull = false;
					CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(CL3DGlobals.ProgrammMenueItems[2],
																 EventArgs.Empty /* EventArgs */);
				}

				CLife3D_EINGABE.CL3DProcs.StatusBarText(0xFFFF, CL3DGlobals.Aktion, CL3DGlobals.konstant,
														CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
														CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene,
														CL3DGlobals.ZellenAnz,
														CL3DGlobals.MausZellenPos,
														CLife3D_EINGABE.Gestalten_Neu);

				CL3DGlobals.HzGenNull = false;

				Point updHealPoint = new Point(2, 1);
				Point updRollPoint = new Point(2, 1);
				CLife3D_EINGABE.CL3DProcs.Rollbalkenverw(updHealPoint, updRollPoint, CL3DGlobals.MatrAusgNp, true);
				if (CL3DGlobals.Gestalten) {
					BGlobals.BPrj.Arbeitsthread_pausieren(1000);
				}
			}

			CL3DGlobals.konstant = CL3DGlobals.alternierend = CL3DGlobals.LMTaste = false;
			CL3DGlobals.ausgestorben = CL3DGlobals.Ausgabezwang = false;
			CL3DGlobals.Generation = 0;
			CL3DGlobals.ZellenAnz = 0;
			CLife3D_EINGABE.Gen_0_Eing = 0xFF;

			if (CL3DGlobals.HzGenNull) {
				CLife3D_EINGABE.CL3DProcs.StatusBarText(0xFFFF, CL3DGlobals.Aktion, CL3DGlobals.konstant,
														CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
														CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene,
														CL3DGlobals.ZellenAnz,
														CL3DGlobals.MausZellenPos,
														CLife3D_EINGABE.Gestalten_Neu);

				Point updHealPoint = new Point(2, 1);
				Point updRollPoint = new Point(2, 1);
				CLife3D_EINGABE.CL3DProcs.Rollbalkenverw(updHealPoint, updRollPoint, CL3DGlobals.MatrAusgNp, true);
				CL3DGlobals.HzGenNull = false;
			}
		}

		/// <summary>
		/// Gen_0_Koord holds up to 100 cell-unit coordinates. An X of -1 ends the list and -2 marks
		/// a hole left by a removed cell.
		/// </summary>
		private void Gen0_Daten(Point3D ZellenKoord) {
			Point3D ZK;
			int ii, mm;

			// A pending Gen_0_Eing, outside a replay, empties the list by writing the end marker
			// at entry 0. It also rebuilds Gen_0_RR from RRAdr[RRIndex] and converts it into
			// Gen0_RRLeben and Gen0_RRNeue.
			if ((CLife3D_EINGABE.Gen_0_Eing & 0x80) != 0 &&
				(CLife3D_EINGABE.Gestalten_Neu & 0x80) == 0) {
				CL3DGlobals.Gen_0_Koord[0].X = CL3DGlobals.Gen_0_Koord[0].Y = CL3DGlobals.Gen_0_Koord[0].Z = -1;
				CL3DGlobals.Gen_0_RR.Clear();
				CL3DGlobals.Gen_0_RR.Insert(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
				CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.Gen0_RRLeben,
															ref CL3DGlobals.Gen0_RRNeue,
															CL3DGlobals.Gen_0_RR.ToString());
			}
			CLife3D_EINGABE.Gen_0_Eing &= 0x7f;

			// A cell is recorded only for fresh input and only when Zellen_d equals Z_dDef.
			if ((CLife3D_EINGABE.NeueEingabe & 0x80) != 0 && CL3DGlobals.Zellen_d == CL3DGlobals.Z_dDef) {
				ZK = ZellenKoord;
				// Pixel positions go back to cell units, e.g. 20 / ZPGr 4 = 5.
				ZK.X /= CL3DGlobals.ZPGr;
				ZK.Y /= CL3DGlobals.ZPGr;
				ii = 0;

				// Looks for the same cell in the list. A match is marked -2, so a second input on
				// one cell removes it.
				while (CL3DGlobals.Gen_0_Koord[ii].X != -1 && ii < 100) {
					if (ZK.X == CL3DGlobals.Gen_0_Koord[ii].X &&
						ZK.Y == CL3DGlobals.Gen_0_Koord[ii].Y && ZK.Z == CL3DGlobals.Gen_0_Koord[ii].Z) {
						CL3DGlobals.Gen_0_Koord[ii].X = CL3DGlobals.Gen_0_Koord[ii].Y =
														   CL3DGlobals.Gen_0_Koord[ii].Z = -2;
						break;
					}
					ii++;
				}

				// When no match was found, the code takes the first hole or the end marker. The
				// search stops at 99, which keeps room for a new end marker at ii + 1.
				if (CL3DGlobals.Gen_0_Koord[ii].X != -2) {
					ii = 0;
					while (CL3DGlobals.Gen_0_Koord[ii].X != -1 && CL3DGlobals.Gen_0_Koord[ii].X != -2 && ii < 99) {
						ii++;
					}

					if (ii < 99) {
						// Appending at the end needs a new end marker after it, while a reused
						// hole already sits before the existing one.
						if (CL3DGlobals.Gen_0_Koord[ii].X == -1) {
							CL3DGlobals.Gen_0_Koord[ii].X = ZK.X;
							CL3DGlobals.Gen_0_Koord[ii].Y = ZK.Y;
							CL3DGlobals.Gen_0_Koord[ii].Z = ZK.Z;
							CL3DGlobals.Gen_0_Koord[ii + 1].X = -1;
							CL3DGlobals.Gen_0_Koord[ii + 1].Y = -1;
							CL3DGlobals.Gen_0_Koord[ii + 1].Z = -1;
						} else {
							CL3DGlobals.Gen_0_Koord[ii].X = ZK.X;
							CL3DGlobals.Gen_0_Koord[ii].Y = ZK.Y;
							CL3DGlobals.Gen_0_Koord[ii].Z = ZK.Z;
						}
					} else {
						// When the list is full the question sound plays and the cell is not
						// recorded.
						SystemSounds.Question.Play();
					}
				}
			}
			CLife3D_EINGABE.NeueEingabe &= 0x7f;

			// Replay toggles each entry that is not a hole; neighbour mask and colour are
			// discarded. Setting Ausgabezwang afterwards makes the next pass through Eingabe reset
			// the display when no cells remain.
			if ((CLife3D_EINGABE.Gestalten_Neu & 0x80) != 0) {
				Koord_Umw();

				ii = 0;
				bool NeueZelle;
				while (Z0_Koord[ii].X != -1 && ii < 100) {
					if (Z0_Koord[ii].X != -2) {
						Color Farbwert;
						MatrixKorrektur(out mm, out NeueZelle, out Farbwert, Z0_Koord[ii]);
					}
					ii++;
				}

				CLife3D_EINGABE.Gestalten_Neu &= 0x7f;
				CL3DGlobals.Ausgabezwang = true;

				if (CL3DGlobals.Gestalten) {
					CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
					CL3DGlobals.AktGen = CL3DGlobals.Ende = false;
				}
			}
		}

		/// <summary>
		/// Turns a pixel position into a matrix position, toggles that cell, returns the
		/// live-neighbour mask and colour, and recomputes the bounding box over all layers.
		/// </summary>
		private void MatrixKorrektur(out int Nachbarn, out bool NeueZelle, out Color Farbwert, Point3D ZellenKoord) {
			short z;
			int ZA = ZellenKoord.Z;
			int sm, zm, ZmStart;
			Point matrAusgMausPos = Point.Empty;

			// MatrAusgNp is the 1-based matrix position of the shown origin, e.g. MatrAusgNp.X 3,
			// pixel X 20 and ZPGr 4 give 2 + 5 = 7. During a replay a negative ZPGr is negated.
			if ((CLife3D_EINGABE.Gestalten_Neu & 0x80) != 0 && CL3DGlobals.ZPGr < 0) {
				matrAusgMausPos.X = (CL3DGlobals.MatrAusgNp.X - 1) +
									(int)(ZellenKoord.X / -CL3DGlobals.ZPGr);
				matrAusgMausPos.Y = (CL3DGlobals.MatrAusgNp.Y - 1) +
									(int)(ZellenKoord.Y / -CL3DGlobals.ZPGr);
			} else if (CL3DGlobals.ZPGr < 4) {
				matrAusgMausPos.X = (CL3DGlobals.MatrAusgNp.X - 1) +
									(int)(ZellenKoord.X / CL3DGlobals.Zellen_d);
				matrAusgMausPos.Y = (CL3DGlobals.MatrAusgNp.Y - 1) +
									(int)(ZellenKoord.Y / CL3DGlobals.Zellen_d);
			} else {
				matrAusgMausPos.X = (CL3DGlobals.MatrAusgNp.X - 1) +
									(int)(ZellenKoord.X / CL3DGlobals.ZPGr);
				matrAusgMausPos.Y = (CL3DGlobals.MatrAusgNp.Y - 1) +
									(int)(ZellenKoord.Y / CL3DGlobals.ZPGr);
			}

			// Flat index, row times MatrixSpalten plus column.
			ZmStart = matrAusgMausPos.Y * CLife3D_EINGABE.MatrixSpalten + matrAusgMausPos.X;

			z = CLife3D_EINGABE.MatrixX[ZA, ZmStart];

			// Bit 0x80 marks a live cell. Removal zeroes the entry, while adding sets bits 0xC0
			// after Farbbits. ZellenAnz and the per-row and per-column counters follow both ways.
			if ((z & 0x80) != 0) // löschen
			{
				NeueZelle = false;
				CL3DGlobals.ZellenAnz--;
				CLife3D_EINGABE.MatrixX[ZA, ZmStart] = 0; // Zellenzähler
				CLife3D_EINGABE.ZproZ[ZA, matrAusgMausPos.Y]--; // Zellenzähler
				CLife3D_EINGABE.ZproS[ZA, matrAusgMausPos.X]--; // Zellenzähler
			} else {
				NeueZelle = true;
				CL3DGlobals.ZellenAnz++;
				CLife3D_EINGABE.Farbbits(true, ZmStart, ZA);
				CLife3D_EINGABE.MatrixX[ZA, ZmStart] |= 0xC0;
				CLife3D_EINGABE.ZproZ[ZA, matrAusgMausPos.Y]++; // Zellenzähler
				CLife3D_EINGABE.ZproS[ZA, matrAusgMausPos.X]++; // Zellenzähler
			}
			z = CLife3D_EINGABE.MatrixX[ZA, ZmStart];

			CLife3D_EINGABE.Zellenfarbe(z, out Farbwert, out z);

			// Mask bits for the same layer: 0x80 left, 0x40 previous row left, 0x20 previous row,
			// 0x10 previous row right, 8 right, 4 next row right, 2 next row, 1 next row left.
			// ZmStart must be at least MatrixSpalten + 1 away from both ends of the flat row.
			Nachbarn = 0;

			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart - 1] & 0x80) != 0) {
				Nachbarn |= 0x80;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart - CLife3D_EINGABE.MatrixSpalten - 1] & 0x80) != 0) {
				Nachbarn |= 0x40;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart - CLife3D_EINGABE.MatrixSpalten] & 0x80) != 0) {
				Nachbarn |= 0x20;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart - CLife3D_EINGABE.MatrixSpalten + 1] & 0x80) != 0) {
				Nachbarn |= 0x10;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart + 1] & 0x80) != 0) {
				Nachbarn |= 8;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart + CLife3D_EINGABE.MatrixSpalten + 1] & 0x80) != 0) {
				Nachbarn |= 4;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart + CLife3D_EINGABE.MatrixSpalten] & 0x80) != 0) {
				Nachbarn |= 2;
			}
			if ((CLife3D_EINGABE.MatrixX[ZA, ZmStart + CLife3D_EINGABE.MatrixSpalten - 1] & 0x80) != 0) {
				Nachbarn |= 1;
			}

			// Eb* receive the lowest and Lb* the highest layer, row and column holding cells,
			// starting from out-of-range values.
			CLife3D_EINGABE.EbE = CLife3D_EINGABE.MatrixEbenen;
			CLife3D_EINGABE.LbE = 0;
			CLife3D_EINGABE.EbZ = CLife3D_EINGABE.MatrixZeilen;
			CLife3D_EINGABE.LbZ = 0;
			CLife3D_EINGABE.EbS = CLife3D_EINGABE.MatrixSpalten;
			CLife3D_EINGABE.LbS = 0;

			// In each layer the first loop finds the highest non-empty row. The while loop then
			// continues from that row to find the lowest one, and a layer without cells leaves zm
			// at -1.
			for (int me = CLife3D_EINGABE.MatrixEbenen - 1; me >= 0; me--) {
				for (zm = CLife3D_EINGABE.MatrixZeilen - 1; zm >= 0; zm--) {
					if (CLife3D_EINGABE.ZproZ[me, zm] != 0) {
						if (CLife3D_EINGABE.LbE < me) {
							CLife3D_EINGABE.LbE = me;
						}

						if (CLife3D_EINGABE.LbZ < zm) {
							CLife3D_EINGABE.LbZ = zm;
						}

						break;
					}
				}
				if (zm >= 0) {
					while (zm >= 0) {
						if (CLife3D_EINGABE.ZproZ[me, zm] != 0) {
							if (CLife3D_EINGABE.EbE > me) {
								CLife3D_EINGABE.EbE = me;
							}

							if (CLife3D_EINGABE.EbZ > zm) {
								CLife3D_EINGABE.EbZ = zm;
							}
						}
						zm--;
					}
				}

				for (sm = CLife3D_EINGABE.MatrixSpalten - 1; sm >= 0; sm--) {
					if (CLife3D_EINGABE.ZproS[me, sm] != 0) {
						if (CLife3D_EINGABE.LbS < sm) {
							CLife3D_EINGABE.LbS = sm;
						}

						break;
					}
				}
				if (sm >= 0) {
					while (sm >= 0) {
						if (CLife3D_EINGABE.ZproS[me, sm] != 0 && CLife3D_EINGABE.EbS > sm) {
							CLife3D_EINGABE.EbS = sm;
						}
						sm--;
					}
				}
			}

			// EbE still at MatrixEbenen means no layer holds a cell, so the bounds become 0 and
			// the generation restarts at 0.
			if (CLife3D_EINGABE.EbE >= CLife3D_EINGABE.MatrixEbenen) {
				CLife3D_EINGABE.LbE = CLife3D_EINGABE.EbE = 0;
				CLife3D_EINGABE.LbZ = CLife3D_EINGABE.EbZ = 0;
				CLife3D_EINGABE.LbS = CLife3D_EINGABE.EbS = 0;
				CL3DGlobals.Generation = 0;
			}
		}

		/// <summary>
		/// Copies the list up to and including its end marker and finds the smallest X and Y among
		/// live entries. It then shifts the entries by that minimum and scales them by |ZPGr|, e.g.
		/// (5,7),(8,7) become (0,0),(3,0) and with ZPGr 4 become (0,0),(12,0).
		/// </summary>
		private void Koord_Umw() {
			int ii = 0;
			bool koordAlleFalsch = false;
			Point minKoords = new Point(int.MaxValue, int.MaxValue);
			do {
				Z0_Koord[ii].X = CL3DGlobals.Gen_0_Koord[ii].X;
				Z0_Koord[ii].Y = CL3DGlobals.Gen_0_Koord[ii].Y;
				Z0_Koord[ii].Z = CL3DGlobals.Gen_0_Koord[ii].Z;
				if (Z0_Koord[ii].X != -1 && Z0_Koord[ii].X != -2) {
					if (minKoords.X > Z0_Koord[ii].X) {
						minKoords.X = Z0_Koord[ii].X;
					}
					if (minKoords.Y > Z0_Koord[ii].Y) {
						minKoords.Y = Z0_Koord[ii].Y;
					}
				}
				ii++;
			} while (CL3DGlobals.Gen_0_Koord[ii - 1].X != -1 && ii < 100);

			ii = 0;
			while (Z0_Koord[ii].X != -1 && ii < 100) {
				if (Z0_Koord[ii].X != -2) {
					Z0_Koord[ii].X -= minKoords.X;
					Z0_Koord[ii].Y -= minKoords.Y;
					// An entry beyond FensterGr is removed from both lists, and one such entry is
					// enough to set the flag.
					if (Z0_Koord[ii].X > CL3DGlobals.FensterGr.X || Z0_Koord[ii].Y > CL3DGlobals.FensterGr.Y) {
						Z0_Koord[ii].X = CL3DGlobals.Gen_0_Koord[ii].X = -2;
						Z0_Koord[ii].Y = CL3DGlobals.Gen_0_Koord[ii].Y = -2;
						Z0_Koord[ii].Z = CL3DGlobals.Gen_0_Koord[ii].Z = -2;
						koordAlleFalsch = true;
					} else {
						Z0_Koord[ii].X *= Math.Abs(CL3DGlobals.ZPGr);
						Z0_Koord[ii].Y *= Math.Abs(CL3DGlobals.ZPGr);
					}
				}
				ii++;
			}

			// Ends shaping: flags are cleared, the sequence dialog is reset when owned by the main
			// form, and a sound and a message follow.
			if (koordAlleFalsch) {
				CL3DGlobals.Gestalten = false;
				CLife3D_EINGABE.Gestalten_Neu = 0;
				CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
				CL3DGlobals.AktGen = true;

				if (CL3DGlobals.Ablauf_Dlg != null && CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE) {
					CL3DGlobals.Ablauf_Dlg.Gestalten_Init(true, false);
				}

				SystemSounds.Question.Play();

				MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5],
								CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
								MessageBoxDefaultButton.Button1);
			}
		}
	}
}
