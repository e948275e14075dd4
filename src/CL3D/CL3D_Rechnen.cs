/*
 * Advances a three-dimensional cellular automaton by one generation and, in a timed design mode,
 * swaps its rule pair between runs. Rechnen drives each generation: Ebenenberechnung_parallel
 * starts one asynchronous Zeilenberechnung_parallel per plane of the occupied block plus a
 * one-cell margin. That per-plane step counts each cell's 26 neighbours and marks births and
 * deaths without committing them. Rechnen then rescans the per-row and per-column counters for the
 * new box and cell count, detects still or repeating populations, and commits the marks in one
 * pass. Gestaltung, run between generations, picks the next rule pair from a list, a folder of
 * .Gen files, or by stepping the rule bitmasks, which RRString and RRStringUmw turn into text in
 * RRAdr.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Text;
using System.Threading;
using zenraTra;
using TheaterPrj;

namespace CL3D
{
    /// <summary>
    /// The fields at the end carry state from one call of Rechnen to the next: the previous
    /// bounding box, the ring of recent cell counts, and the block geometry set by InitGenRech.
    /// </summary>
    [CLSCompliant(true)]
    public class RECHNEN : AUSGABE
    {
        public RECHNEN(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        /// <summary>
        /// Computes one generation. It returns without calculating when Gestaltung sets GenNull,
        /// and when no cells remain it only flags the population as extinct.
        /// </summary>
        public void Rechnen()
        {
            if (CL3DGlobals.Gestalten && Rechnen_Aktion == 0)
            {
                if (CL3DGlobals.konstant || CL3DGlobals.alternierend)
                {
                    // A still or repeating population makes the counter jump to the next multiple
                    // of Gen_Wechsel, so the rule change in Gestaltung fires. For example,
                    // Gen_Wechsel 50 turns Generation 120 into 150 and leaves 100 at 100.
                    // Gen_Wechsel must be above zero for this loop to end.
                    var Gen = CL3DGlobals.Gen_Wechsel;

                    while (Gen < CL3DGlobals.Generation)
                    {
                        Gen += CL3DGlobals.Gen_Wechsel;
                    }

                    CL3DGlobals.Generation = Gen;
                    BGlobals.BPrj.Arbeitsthread_pausieren(1000);
                }
                Gestaltung();
                // Gestaltung sets GenNull once Generation reaches Gen_Ende, and the generation is
                // then not calculated.
                if (CL3DGlobals.GenNull)
                {
                    return;
                }
            }
            // With no live cells the step is skipped: the population is marked extinct, Aktion is
            // set to 2 and Rechnen_Aktion is reset. Otherwise the parallel step leaves
            // Rechnen_Aktion at 0 on return, so the block below runs after it.
            if (CL3DGlobals.ZellenAnz > 0) Ebenenberechnung_parallel(ref Rechnen_Aktion); else { Rechnen_Aktion = 0; CL3DGlobals.ausgestorben = true; CL3DGlobals.Aktion = 2; return; }

            if (Rechnen_Aktion == 0)
            {
                int EGrenze, ZGrenze, SGrenze;
                int EStart, ZStart, SStart;
                int Ebene, Zeile, Spalte, MatrixIndex;
                int EbE_End, LbE_End, EbZ_End, LbZ_End, EbS_End, LbS_End;

                // Recounts ZellenAnz and the occupied box from the per-plane counters ZproZ (cells
                // per row) and ZproS (cells per column), which the parallel step kept current.
                CL3DGlobals.ZellenAnz = 0;
                CL3DGlobals.ausgestorben = true;

                // The search range is the previous box widened by one on each side, since births
                // appear only next to existing cells; a lower bound of 0 is not lowered further.
                // For example, EbE 4 and LbE 9 scan planes 10 down to 3.
                EGrenze = CLife3D_RECHNEN.EbE;
                if (CLife3D_RECHNEN.EbE > 0) EGrenze -= 1;
                ZGrenze = CLife3D_RECHNEN.EbZ;
                if (CLife3D_RECHNEN.EbZ > 0) ZGrenze -= 1;
                SGrenze = CLife3D_RECHNEN.EbS;
                if (CLife3D_RECHNEN.EbS > 0) SGrenze -= 1;
                EStart = CLife3D_RECHNEN.LbE + 1;
                ZStart = CLife3D_RECHNEN.LbZ + 1;
                SStart = CLife3D_RECHNEN.LbS + 1;
                // Bounds start inverted (lower at the matrix size, upper at 0), so the first live
                // plane, row or column found sets them.
                CLife3D_RECHNEN.EbE = CLife3D_RECHNEN.MatrixEbenen; CLife3D_RECHNEN.LbE = 0; CLife3D_RECHNEN.EbZ = CLife3D_RECHNEN.MatrixZeilen; CLife3D_RECHNEN.LbZ = 0; CLife3D_RECHNEN.EbS = CLife3D_RECHNEN.MatrixSpalten; CLife3D_RECHNEN.LbS = 0;
                // Planes are scanned from the top down. In each plane the first non-empty row from
                // the top is the highest, which raises LbE and LbZ; the scan then continues
                // downward from that same row to sum the plane's cells and lower EbE and EbZ.
                for (Ebene = EStart; Ebene >= EGrenze; Ebene--)
                {
                    for (Zeile = ZStart; Zeile >= ZGrenze; Zeile--) if (CLife3D_RECHNEN.ZproZ[Ebene, Zeile] != 0)
                        {
                            if (CLife3D_RECHNEN.LbE < Ebene) CLife3D_RECHNEN.LbE = Ebene;
                            if (CLife3D_RECHNEN.LbZ < Zeile) CLife3D_RECHNEN.LbZ = Zeile;
                            CL3DGlobals.ausgestorben = false;
                            break;
                        }

                    // After the break, Zeile still points at the highest non-empty row, so its
                    // count is included. If none was found, Zeile has run below ZGrenze and the
                    // plane adds nothing.
                    if (Zeile >= ZGrenze)
                    {
                        for (; Zeile >= ZGrenze; Zeile--) if (CLife3D_RECHNEN.ZproZ[Ebene, Zeile] != 0)
                            {
                                CL3DGlobals.ZellenAnz += CLife3D_RECHNEN.ZproZ[Ebene, Zeile];
                                if (CLife3D_RECHNEN.EbE > Ebene) CLife3D_RECHNEN.EbE = Ebene;
                                if (CLife3D_RECHNEN.EbZ > Zeile) CLife3D_RECHNEN.EbZ = Zeile;
                            }
                    }

                    // Columns use the same two-stage scan: the highest non-empty column raises
                    // LbS, then the rest lower EbS. The cell total comes from rows only.
                    for (Spalte = SStart; Spalte >= SGrenze; Spalte--)
                    {
                        if (CLife3D_RECHNEN.ZproS[Ebene, Spalte] != 0)
                        {
                            if (CLife3D_RECHNEN.LbS >= Spalte) break;
                            CLife3D_RECHNEN.LbS = Spalte;
                            break;
                        }
                    }

                    if (Spalte >= SGrenze)
                    {
                        for (; Spalte >= SGrenze; Spalte--)
                        {
                            if (CLife3D_RECHNEN.ZproS[Ebene, Spalte] != 0 && CLife3D_RECHNEN.EbS > Spalte) CLife3D_RECHNEN.EbS = Spalte;
                        }
                    }
                }

                // An extinct population gets an all-zero box, which later code treats as empty.
                if (CL3DGlobals.ausgestorben) { CLife3D_RECHNEN.EbE = CLife3D_RECHNEN.LbE = 0; CLife3D_RECHNEN.EbZ = CLife3D_RECHNEN.LbZ = 0; CLife3D_RECHNEN.EbS = CLife3D_RECHNEN.LbS = 0; }
                // Hzkonstant stays true only if no cell was born or died during the step, meaning
                // the pattern is still.
                CL3DGlobals.konstant = Hzkonstant;
                CL3DGlobals.alternierend = false;
                CL3DGlobals.Aktion = 2;

                // Keeps the last five cell counts in a ring; five equal counts, such as 40, 40,
                // 40, 40, 40, mark the run as repeating. After new input (NeueEingabe bit 0) the
                // ring is filled with five different values, so older counts cannot trigger this.
                if (!CL3DGlobals.konstant)
                {
                    altern[alternIndex] = CL3DGlobals.ZellenAnz;
                    if ((CLife3D_RECHNEN.NeueEingabe & 1) != 0) { altern[0] = CL3DGlobals.ZellenAnz + 1; altern[1] = CL3DGlobals.ZellenAnz + 2; altern[2] = CL3DGlobals.ZellenAnz + 3; altern[3] = CL3DGlobals.ZellenAnz + 4; altern[4] = CL3DGlobals.ZellenAnz + 5; }
                    if (++alternIndex > 4) alternIndex = 0;
                    if (altern[0] == altern[1] && altern[0] == altern[2] && altern[0] == altern[3] && altern[0] == altern[4]) CL3DGlobals.alternierend = true;
                }
                // Generation counts on only while the pattern still changes; still or repeating
                // runs are handled by the rounding at the top of Rechnen.
                if (!CL3DGlobals.alternierend && !CL3DGlobals.konstant) CL3DGlobals.Generation++;

                // After a transfer or new input (bit 0 of either flag) the previous box is widened
                // to the whole interior, 1 to size minus 2 in each axis, and bit 0 of both flags
                // is cleared.
                if ((CLife3D_RECHNEN.Transfer & 1) != 0 || (CLife3D_RECHNEN.NeueEingabe & 1) != 0)
                {
                    EbEalt = 1; LbEalt = CLife3D_RECHNEN.MatrixEbenen - 2; EbZalt = 1; LbZalt = CLife3D_RECHNEN.MatrixZeilen - 2; EbSalt = 1; LbSalt = CLife3D_RECHNEN.MatrixSpalten - 2;
                    CLife3D_RECHNEN.Transfer &= 254;
                    CLife3D_RECHNEN.NeueEingabe &= 254;
                }
                // The commit pass covers the union of the new and previous boxes: cells killed in
                // the step lie inside the previous box, births inside the new one. A new lower
                // bound of 0 means an empty box, so the previous bound is used.
                if (((CLife3D_RECHNEN.EbE == 0) || (CLife3D_RECHNEN.EbE > EbEalt))) EbE_End = EbEalt; else EbE_End = CLife3D_RECHNEN.EbE;
                if (CLife3D_RECHNEN.LbE < LbEalt) LbE_End = LbEalt; else LbE_End = CLife3D_RECHNEN.LbE;
                if ((CLife3D_RECHNEN.EbZ == 0) || (CLife3D_RECHNEN.EbZ > EbZalt)) EbZ_End = EbZalt; else EbZ_End = CLife3D_RECHNEN.EbZ;
                if (CLife3D_RECHNEN.LbZ < LbZalt) LbZ_End = LbZalt; else LbZ_End = CLife3D_RECHNEN.LbZ;
                if ((CLife3D_RECHNEN.EbS == 0) || (CLife3D_RECHNEN.EbS > EbSalt)) EbS_End = EbSalt; else EbS_End = CLife3D_RECHNEN.EbS;
                if (CLife3D_RECHNEN.LbS < LbSalt) LbS_End = LbSalt; else LbS_End = CLife3D_RECHNEN.LbS;

                // Only a non-empty box is saved as the previous one; after extinction the old
                // bounds are kept, so the next commit still covers them.
                if (CLife3D_RECHNEN.EbZ != 0)
                {
                    EbEalt = CLife3D_RECHNEN.EbE; LbEalt = CLife3D_RECHNEN.LbE; EbZalt = CLife3D_RECHNEN.EbZ; LbZalt = CLife3D_RECHNEN.LbZ; EbSalt = CLife3D_RECHNEN.EbS; LbSalt = CLife3D_RECHNEN.LbS;
                }
                // Commits the step. A cell marked born (bit 64) gains the live bit 128. A cell the
                // step killed was set to exactly 128 and, lacking bit 64, is cleared to 0. A value
                // of exactly 192 is left as it is.
                for (Ebene = EbE_End; Ebene <= LbE_End; Ebene++)
                {
                    // Each plane of MatrixX is flat, as row times MatrixSpalten plus column. Each
                    // row handles LbS_End - EbS_End + 1 cells, then jumps to the start column of
                    // the next row. For example, with MatrixSpalten 10 and columns 2 to 4, three
                    // cells are handled, then +7 reaches column 2 of the next row.
                    MatrixIndex = (EbZ_End * CLife3D_RECHNEN.MatrixSpalten) + EbS_End;
                    while (MatrixIndex <= (LbZ_End * CLife3D_RECHNEN.MatrixSpalten) + EbS_End)
                    {
                        for (Spalte = LbS_End - EbS_End; Spalte >= 0; Spalte--)
                        {
                            if (CLife3D_RECHNEN.MatrixX[Ebene, MatrixIndex] != 0 && CLife3D_RECHNEN.MatrixX[Ebene, MatrixIndex] != 192)
                            {
                                if ((CLife3D_RECHNEN.MatrixX[Ebene, MatrixIndex] & 64) != 0) CLife3D_RECHNEN.MatrixX[Ebene, MatrixIndex] |= 128;
                                else CLife3D_RECHNEN.MatrixX[Ebene, MatrixIndex] = 0;
                            }
                            MatrixIndex++;
                        }
                        MatrixIndex += CLife3D_RECHNEN.MatrixSpalten - (LbS_End - EbS_End + 1);
                    }
                }

                // When the commit leaves no cells, design mode picks the next rule right away.
                if (CL3DGlobals.Gestalten && CL3DGlobals.ausgestorben) Gestaltung();
            }
        }

        /// <summary>
        /// Signature of Zeilenberechnung_parallel, so it can be started asynchronously with
        /// BeginInvoke.
        /// </summary>
        private delegate void ZBP_delegate(int EbenenIndex, int[] Ebenen_Threadende, int ZeilenAnz, int SpaltenAnz, int MatrixXIndex, int ZproZIndex);

        /// <summary>
        /// Runs one generation step over the occupied block plus a one-cell margin, one
        /// asynchronous call per plane. It returns only after every call has counted itself done in
        /// Ebenen_Threadende.
        /// </summary>
        private void Ebenenberechnung_parallel(ref int RechAktion)
        {
            // A one-element array lets all asynchronous calls share one counter that they
            // increment with Interlocked.
            int[] Ebenen_Threadende = new int[] { 0 };
            int ZeilenIndex;

            // A fresh step (RechAktion 0) or Transfer bit 2 reloads the rules and block geometry.
            // Hzkonstant is reset to true, and any plane that changes a cell clears it.
            if (RechAktion == 0 || (CLife3D_RECHNEN.Transfer & 4) != 0)
            {
                RechAktion = 1; Hzkonstant = true;
                CLife3D_RECHNEN.Transfer &= 251;
                InitGenRech();
            }
            var BeginZeilenberechnung_parallel = new ZBP_delegate(Zeilenberechnung_parallel);
            // Each call gets its own plane index from EbenenIndex, which is advanced per call; the
            // other arguments are the same for all planes. Because EbenenIndex is a field,
            // InitGenRech must reset it before the next step.
            for (ZeilenIndex = 0; ZeilenIndex < EbenenAnz; ZeilenIndex++) { BeginZeilenberechnung_parallel.BeginInvoke(EbenenIndex, Ebenen_Threadende, ZeilenAnz, SpaltenAnz, MatrixXIndex, ZproZIndex, null, null); EbenenIndex++; }
            // Waits, pausing through BPrj between checks, until all EbenenAnz calls have finished.
            // With EbenenAnz 0 no call starts and the loop ends at once.
            while (Ebenen_Threadende[0] < EbenenAnz)
            {
                BGlobals.BPrj.Arbeitsthread_pausieren(1);
            }
            // Marks the step finished, which lets Rechnen run its commit block.
            RechAktion = 0;
        }

        /// <summary>
        /// Calculates one plane of the step and writes only that plane of MatrixX, ZproS and ZproZ.
        /// The two direct writes below keep bit 128 of every cell unchanged, so neighbour counts
        /// read by other planes at the same time see the live state from before the step.
        /// </summary>
        private void Zeilenberechnung_parallel(int Ebenen_Index, int[] Ebenen_Threadende, int Zeilen_Anz, int Spalten_Anz, int MatrixX_Index, int ZproZ_Index)
        {
            int Ebenen_Index_L = Ebenen_Index;
            short MatrixX_L;
            int _NBNR, _SpaltenIndex;

            // Walks ZeilenAnz rows of SpaltenAnz cells, starting at MatrixX_Index. The block
            // reaches one plane, row and column beyond the occupied box, and neighbour reads reach
            // one further.
            for (int ZeilenIndex = 0; ZeilenIndex < Zeilen_Anz; ZeilenIndex++)
            {
                // _SpaltenIndex is the column number used for ZproS; like the block, it starts one
                // column left of the box.
                _SpaltenIndex = CLife3D_RECHNEN.EbS - 1;
                for (int SpaltenIndex = Spalten_Anz; SpaltenIndex > 0; SpaltenIndex--)
                {
                    // Counts live neighbours (bit 128) among the 26 surrounding cells: nine in the
                    // plane above, nine in the plane below and eight in this plane, with rows
                    // MatrixSpalten apart in the flat index.
                    MatrixX_L = CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index];
                    _NBNR = 0;
                    if (_NBNR == 0)
                    {
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index - 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten - 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten + 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index + 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten + 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L + 1, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten - 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index - 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten - 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten + 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index + 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten + 1] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten] & 128) != 0) _NBNR++;
                        if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L - 1, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten - 1] & 128) != 0) _NBNR++;
                    }
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index - 1] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten - 1] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten + 1] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index + 1] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten + 1] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten] & 128) != 0) _NBNR++;
                    if ((CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten - 1] & 128) != 0) _NBNR++;

                    // LebenZelle and NeueZelle are bitmasks over neighbour counts 0 to 26. Bit n
                    // set means a live cell with n neighbours survives, or an empty cell with n
                    // neighbours is born. For example, LebenZelle 48 (bits 4 and 5) keeps a cell
                    // with 5 neighbours, since 48 >> 5 is 1.
                    if ((MatrixX_L & 128) != 0)                          //Ist die derzeitige Zelle lebendig ???
                    {
                        if (((LebenZelle >> _NBNR) & 1) == 0)            //Ist die derzeitige Zelle im Vordergrund unbelebt ???
                        {
                            // A dying cell is set to exactly 128, keeping the live bit so other
                            // cells still count it this generation. The counters drop now so
                            // Rechnen's rescan sees the new population, and the commit pass later
                            // clears the cell to 0.
                            Hzkonstant = false;

                            CLife3D_RECHNEN.ZproS[Ebenen_Index_L, _SpaltenIndex]--;
                            CLife3D_RECHNEN.ZproZ[Ebenen_Index_L, ZproZ_Index]--;
                            CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index] = 128;
                        }
                        else
                            CLife3D_RECHNEN.Farbbits(false, MatrixX_Index, Ebenen_Index_L);
                    }
                    else
                    {
                        if (((NeueZelle >> _NBNR) & 1) != 0)            //Entsteht im Vordergrund eine neue Zelle ???
                        {
                            // A birth is marked with bit 64 only, so it is not counted as a
                            // neighbour until the commit in Rechnen adds bit 128; the counters
                            // rise at once.
                            CLife3D_RECHNEN.Farbbits(false, MatrixX_Index, Ebenen_Index_L);

                            Hzkonstant = false;
                            CLife3D_RECHNEN.ZproS[Ebenen_Index_L, _SpaltenIndex]++;
                            CLife3D_RECHNEN.ZproZ[Ebenen_Index_L, ZproZ_Index]++;
                            CLife3D_RECHNEN.MatrixX[Ebenen_Index_L, MatrixX_Index] |= 64;
                        }
                    }

                    // The flat index and the ZproS column move together; after each row the flat
                    // index skips the columns outside the block.
                    MatrixX_Index++; _SpaltenIndex++;
                }
                MatrixX_Index += CLife3D_RECHNEN.MatrixSpalten - Spalten_Anz;

                ZproZ_Index++;
            }

            // Reports this plane as done to the waiting loop in Ebenenberechnung_parallel.
            Interlocked.Increment(ref Ebenen_Threadende[0]);
        }

        /// <summary>
        /// Loads the rule bitmasks and sets the block for the next step: the occupied box plus one
        /// cell on every side, hence +3 (extent plus one, plus two margins). For example, EbE 5 and
        /// LbE 7 give 5 planes starting at plane 4. With no cells all counts are 0, so no plane is
        /// calculated.
        /// </summary>
        private void InitGenRech()
        {
            LebenZelle = CL3DGlobals.RRLeben;
            NeueZelle = CL3DGlobals.RRNeue;
            if (CL3DGlobals.ZellenAnz != 0)
            {
                EbenenAnz = CLife3D_RECHNEN.LbE - CLife3D_RECHNEN.EbE + 3;
                ZeilenAnz = CLife3D_RECHNEN.LbZ - CLife3D_RECHNEN.EbZ + 3;
                SpaltenAnz = CLife3D_RECHNEN.LbS - CLife3D_RECHNEN.EbS + 3;
                EbenenIndex = CLife3D_RECHNEN.EbE - 1;
                // MatrixXIndex points at the block's first cell: row EbZ - 1, column EbS - 1 of
                // the flat plane.
                MatrixXIndex = (CLife3D_RECHNEN.EbZ - 1) * CLife3D_RECHNEN.MatrixSpalten + CLife3D_RECHNEN.EbS - 1;
                ZproZIndex = CLife3D_RECHNEN.EbZ - 1;
            }
            else
                EbenenAnz = ZeilenAnz = SpaltenAnz = 0;
        }

        /// <summary>
        /// Runs between generations in design mode. It ends the run at Gen_Ende, switches to the
        /// next rule pair every Gen_Wechsel generations or on extinction, and shows a notice one
        /// generation before the end when Gen0_Nachfrage is set.
        /// </summary>
        private void Gestaltung()
        {
            if (CL3DGlobals.ausgestorben) CLife3D_RECHNEN.Gestalten_Neu = 255;
            if (CL3DGlobals.Generation >= CL3DGlobals.Gen_Ende)
            {
                // Farbtiefe is the share of palette entries in use, as a percent of Farbanzahl;
                // for example, 12 of 48 gives 25. The rule pair is saved only when it was not
                // taken from the rule list and this share reaches Suchen_Farbtiefe; a sound plays
                // when RRSpeichern leaves Hz true.
                int Farbtiefe = 0;
                foreach (bool Hz in CLife3D_RECHNEN.Palettenfarben)
                    if (Hz) Farbtiefe++;
                Farbtiefe = Farbtiefe * 100 / CL3DGlobals.Farbanzahl;
                if (!CL3DGlobals.ausRRListe && CL3DGlobals.Suchen_Speichern && CL3DGlobals.Suchen_Farbtiefe <= Farbtiefe)
                {
                    bool Hz = true;
                    CL3DGlobals.Color3DLIFE.CL3DProcs.RRSpeichern(CL3DGlobals.RRIndex, CL3DGlobals.RRAdr, ref Hz);
                    if (Hz) SystemSounds.Hand.Play();
                }
                // GenNull makes Rechnen return without calculating.
                CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = true;
                CLife3D_RECHNEN.Gestalten_Neu = 255;
            }
            // Because && binds tighter than ||, this fires at each positive multiple of
            // Gen_Wechsel, or whenever the population is extinct.
            if (CL3DGlobals.Generation > 0 && CL3DGlobals.Generation % CL3DGlobals.Gen_Wechsel == 0 || CL3DGlobals.ausgestorben)
            {
                if (CL3DGlobals.ausRRListe)
                    RRvonListe();
                else
                {
                    // Gen files are used on extinction or from the last multiple of Gen_Wechsel
                    // not above Gen_Ende; for example, Gen_Ende 1000 and Gen_Wechsel 300 give 900.
                    // Otherwise the rule is stepped.
                    if (CL3DGlobals.ausGenOrdner && (CL3DGlobals.ausgestorben || CL3DGlobals.Generation >= CL3DGlobals.Gen_Ende - CL3DGlobals.Gen_Ende % CL3DGlobals.Gen_Wechsel))
                        RRausGenDatei();
                    else
                        RRvonSchrittweite();
                }
            }
            // The notice uses text 3 in the user's language; User_Language counts from 1, hence
            // the - 1.
            if (CL3DGlobals.Generation == CL3DGlobals.Gen_Ende - 1 && CL3DGlobals.Gen0_Nachfrage)
            {
                SystemSounds.Exclamation.Play();
                string Titel = BGlobals.ProgrammNr + ". " + CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
                MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], Titel, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Takes the next rule pair from the stored list RRAdr. Schrw_Leben and Schrw_Neue act as
        /// the first and last list entries, counted from 1, and are forced into 1 to 25 with the
        /// first not above the last. Each correction beeps and refreshes the dialog if this window
        /// owns it.
        /// </summary>
        private void RRvonListe()
        {
            RRText.Remove(0, RRText.Length);  //clear is not supported in CF
            RRText.Insert(0, "Leben");
            ALMEZO_THEATER theater = this.CL3DGlobals.Color3DLIFE.MdiParent as ALMEZO_THEATER;
            if (CL3DGlobals.Schrw_Leben <= 0 || CL3DGlobals.Schrw_Leben > CL3DGlobals.Schrw_Neue || CL3DGlobals.Schrw_Leben > 25)
            {
                CL3DGlobals.Schrw_Leben = 1;
                SystemSounds.Beep.Play();
                if (CL3DGlobals.Ablauf_Dlg != null)
                    if (CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                        CL3DGlobals.Ablauf_Dlg.Gestalten_Init(true, false);
            }
            if (CL3DGlobals.Schrw_Neue <= 0 || CL3DGlobals.Schrw_Neue < CL3DGlobals.Schrw_Leben || CL3DGlobals.Schrw_Neue > 25)
            {
                CL3DGlobals.Schrw_Neue = 25;
                SystemSounds.Beep.Play();
                if (CL3DGlobals.Ablauf_Dlg != null)
                    if (CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                        CL3DGlobals.Ablauf_Dlg.Gestalten_Init(true, false);
            }
            // A random choice gives a 0-based index from Schrw_Leben - 1 to Schrw_Neue - 1; for
            // example, 3 and 7 give Next(5) + 2, so 2 to 6. Otherwise the index steps by one and
            // wraps to Schrw_Leben - 1 when it leaves that range.
            if (CL3DGlobals.Schrw_Zufall)
                CL3DGlobals.RRIndex = BGlobals.rand.Next(CL3DGlobals.Schrw_Neue - CL3DGlobals.Schrw_Leben + 1) + CL3DGlobals.Schrw_Leben - 1;
            else
            {
                CL3DGlobals.RRIndex++;
                if (CL3DGlobals.RRIndex >= CL3DGlobals.Schrw_Neue || CL3DGlobals.RRIndex < CL3DGlobals.Schrw_Leben - 1)
                    CL3DGlobals.RRIndex = CL3DGlobals.Schrw_Leben - 1;
            }
            RRText.Remove(0, RRText.Length);  //clear is not supported in CF
            // RREingUmw parses the chosen entry into RRLeben and RRNeue; the dialog's generation
            // view is refreshed only when parsing succeeds.
            RRText.Insert(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
            if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, RRText.ToString()) == true)
                if (CL3DGlobals.Ablauf_Dlg != null)
                    if (CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                        CL3DGlobals.Ablauf_Dlg.Generationen_Init(true, false);
        }

        /// <summary>
        /// Loads the next .Gen file in the design folder, wrapping after the last one. If the
        /// current file is not in the listing the first is taken, and an empty folder leaves the
        /// rule unchanged.
        /// </summary>
        private void RRausGenDatei()
        {
            string eindeutigerDateiname;
            if (CL3DGlobals.Gestaltungsablauf_Dateiname.Length == 0)
            {
                //Das passiert leider, dann einfach einen Weg festlegen
                eindeutigerDateiname = CL3DGlobals.ProgOrdnerpfad + @"\Gestalten\" + @"ABC.Gen";
            }
            else
            {
                eindeutigerDateiname = CL3DGlobals.Gestaltungsablauf_Dateiname.ToString();
            }
            // If the folder is missing and the stored path contains \Release, the part after it is
            // re-rooted under ProgOrdnerpfad; for example, ...\Release\Gestalten\x.Gen becomes
            // ProgOrdnerpfad + \Gestalten\x.Gen.
            string gestaltungsordner = Path.GetDirectoryName(eindeutigerDateiname);
            if (!Directory.Exists(gestaltungsordner))
            {
                string _pfadgekappt = CL3DGlobals.Gestaltungsablauf_Dateiname.ToString();
                var indgekappt = _pfadgekappt.IndexOf("\\Release");
                if (indgekappt != -1)
                {
                    _pfadgekappt = _pfadgekappt.Remove(0, indgekappt + "\\Release".Length);
                    eindeutigerDateiname = CL3DGlobals.ProgOrdnerpfad + _pfadgekappt;
                    gestaltungsordner = Path.GetDirectoryName(eindeutigerDateiname);
                }
            }
            string[] gen = Directory.GetFiles(gestaltungsordner, "*.Gen");
            if (gen.Length == 0) return;
            int index = 0;
            // Matching is an exact string comparison against the full paths that
            // Directory.GetFiles returns.
            for (Int32 z = 0; z < gen.Length; z++)
            {
                if (eindeutigerDateiname.Equals(gen[z]))
                {
                    index = z + 1;
                    break;
                }
            }
            if (index >= gen.Length)
                index = 0;
            CL3DGlobals.Gen_Dateiname.Clear();
            CL3DGlobals.Gen_Dateiname.Insert(0, gen[index]);
            bool dummy = true;
            // Gen_Datei is handed the chosen file name and the list entry at RRIndex.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(false, true, CL3DGlobals.Gen_Dateiname, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex], ref dummy);
        }

        /// <summary>
        /// Steps the rule bitmasks. Both are 27-bit masks with one bit per neighbour count 0 to 26,
        /// which is why 134217728 (2 to the 27th) bounds them.
        /// </summary>
        private void RRvonSchrittweite()
        {
            int x, y;
            // Random mode starts from the Gen0 rules and adds random steps of up to Schrw_Leben
            // and Schrw_Neue.
            if (CL3DGlobals.Schrw_Zufall)
            {
                CL3DGlobals.RRLeben = CL3DGlobals.Gen0_RRLeben;
                CL3DGlobals.RRNeue = CL3DGlobals.Gen0_RRNeue;
                x = BGlobals.rand.Next(CL3DGlobals.Schrw_Leben + 1);
                y = BGlobals.rand.Next(CL3DGlobals.Schrw_Neue + 1);
            }
            else
            {
                // RRNeue acts as the fast digit and RRLeben as the slow one: RRLeben advances by
                // Schrw_Leben only when adding 2 × Schrw_Neue will reach 134217728. For example,
                // RRNeue 134217720 with Schrw_Neue 4 gives 8 - 8 = 0, so RRLeben steps and RRNeue
                // wraps to 0. With Schrw_Neue 0, RRLeben steps every time.
                int _;
                if (CL3DGlobals.Schrw_Neue == 0) _ = 0; else _ = 134217728 - CL3DGlobals.RRNeue;
                _ -= CL3DGlobals.Schrw_Neue * 2;
                if (_ <= 0) x = CL3DGlobals.Schrw_Leben;
                else
                    x = 0;
                y = CL3DGlobals.Schrw_Neue;
            }
            // Doubling keeps the RRNeue step even, so stepping never changes bit 0 of RRNeue, the
            // birth rule for zero neighbours. The modulo then keeps both masks within 27 bits.
            y *= 2;
            CL3DGlobals.RRLeben += x; CL3DGlobals.RRNeue += y; CL3DGlobals.RRLeben %= 134217728; CL3DGlobals.RRNeue %= 134217728;
            RRString();
        }

        /// <summary>
        /// Writes the current rule pair as text into RRAdr at RRIndex, in the form
        /// Leben&lt;list&gt; Neue&lt;list&gt; (for example Leben4-5 Neue5). It then parses the text
        /// back through RREingUmw to load the rules; a failed parse plays a sound and shows text 8.
        /// </summary>
        private void RRString()
        {
            RRText.Remove(0, RRText.Length);  //clear is not supported in CF
            RRText.Insert(0, "Leben");
            RRStringUmw(RRText, CL3DGlobals.RRLeben);
            RRText.Append(" Neue");
            RRStringUmw(RRText, CL3DGlobals.RRNeue);
            CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Remove(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Length);  //clear is not supported in CF
            CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Insert(0, RRText.ToString());
            if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, RRText.ToString()) == false)
            {
                SystemSounds.Exclamation.Play();
                string Titel = BGlobals.ProgrammNr + ". " + CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
                MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 8], Titel, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ALMEZO_THEATER theater = this.CL3DGlobals.Color3DLIFE.MdiParent as ALMEZO_THEATER;
            if (CL3DGlobals.Ablauf_Dlg != null)
                if (CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                    CL3DGlobals.Ablauf_Dlg.Generationen_Init(true, false);
        }

        /// <summary>
        /// Appends the set bits 0 to 26 of RRBits as a list, merging runs of two or more into a
        /// range. For example, bits 1, 3, 4 and 5 give 1,3-5: 1 is written, 3 follows a comma, 4
        /// adds the dash, and clear bit 6 writes the end value 5.
        /// </summary>
        private void RRStringUmw(StringBuilder RRText_Param, int RRBits)
        {
            int i = 0;
            bool HZ = false, HZvor = false, HZvera = false;
            do
            {
                int __;
                // At i = 27 the mask is 0, so the last pass always takes the clear branch and
                // closes a range that runs up to bit 26.
                if (i == 27) __ = 0; else { __ = 1; __ <<= i; }
                if ((__ & RRBits) != 0)
                {
                    if (HZvor)
                    {
                        if (!HZvera)
                        {
                            RRText_Param.Append("-");
                            HZvera = true;
                        }
                    }
                    else
                    {
                        if (HZ)
                            RRText_Param.Append(",");
                        RRText_Param.Append(i.ToString());
                        HZvor = HZ = true;
                    }
                }
                else
                {
                    if (HZvera)
                        RRText_Param.Append((i - 1).ToString());
                    HZvor = false;
                    HZvera = false;
                }
                i++;
            }
            while (i <= 27);
        }

        /// <summary>
        /// Shared text buffer for building and parsing rule strings; each method that uses it
        /// clears it first.
        /// </summary>
        public StringBuilder RRText = new StringBuilder(127);
        /// <summary>
        /// Ring of the last five cell counts, indexed by alternIndex, used to detect repeating
        /// runs.
        /// </summary>
        readonly long[] altern = new long[5];

        private readonly BASIS_GLOBALS BGlobals;
        private readonly CLIFE3D_GLOBALS CL3DGlobals;

        /// <summary>
        /// Holds the matrix, the per-row and per-column counters and the box bounds: Eb* are the
        /// lower and Lb* the upper bounds per plane, row and column, and a lower bound of 0 is
        /// treated as an empty box.
        /// </summary>
        public CLIFE3D CLife3D_RECHNEN;

        /// <summary>
        /// 0 between steps; Ebenenberechnung_parallel sets it to 1 while starting a step and back
        /// to 0 once all planes are done.
        /// </summary>
        private int Rechnen_Aktion;
        private int alternIndex;
        /// <summary>
        /// Cleared by any birth or death during the step; Rechnen copies it to konstant.
        /// </summary>
        private bool Hzkonstant;
        /// <summary>
        /// The previous bounding box, so the commit pass also reaches cells that died outside the
        /// new box.
        /// </summary>
        private int EbEalt, LbEalt, EbZalt, LbZalt, EbSalt, LbSalt;
        private int EbenenAnz, ZeilenAnz, SpaltenAnz;
        /// <summary>
        /// Rule masks and block start indices set by InitGenRech; EbenenIndex is advanced while
        /// planes are dispatched.
        /// </summary>
        private int LebenZelle, NeueZelle, EbenenIndex, MatrixXIndex, ZproZIndex;
    }
}
