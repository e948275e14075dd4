/*
 * Runs one step of a three-dimensional cell-grid program and keeps the grid's arrays sized to the
 * window. CLIFE3D.CLife3D is called repeatedly. Each call reads and rewrites the shared action
 * code CL3DGlobals.Aktion, then dispatches to the inherited Rechnen, Ausgabe or Eingabe, with a
 * tick-count wait and an optional Klangausgabe step gating the flow. When a step needs it, CLife3D
 * first calls SPVW.Speicherverwaltung. That method works out the visible grid size from the client
 * area and cell size, decides how far the block EbE..LbE, EbZ..LbZ, EbS..LbS must shift and how
 * much the matrix grows or shrinks, then reallocates the arrays and copies the block across. The
 * matrix, its per-plane arrays and those bounds live on the CLIFE3D object, and SPVW reaches them
 * through CLife3D_SPVW, which it dereferences without a null check.
 */
using System;

using System.Runtime.CompilerServices;
using System.Media;
using System.Windows.Forms;
using System.Drawing;

using zenraTra;

using TheaterPrj;

namespace CL3D
{
    /// <summary>
    /// Holds the matrix state and runs the per-call state machine. Memory management is inherited
    /// from SPVW and the remaining steps from the classes above it.
    /// </summary>
    [System.CLSCompliant(true)]
    public class CLIFE3D:SPVW
    {

        #region "Members"

        readonly BASIS_GLOBALS BGlobals;
        readonly CLIFE3D_GLOBALS CL3DGlobals;

        public CLIFE3D_PROCS CL3DProcs;

        /// <summary>
        /// Environment.TickCount taken after an Ausgabe call that leaves Aktion at 1 or 5.
        /// Wartezeit is measured from this value.
        /// </summary>
        private int Systemzeit;
        /// <summary>
        /// Elapsed time since Systemzeit in units of 10 ms; for example, 250 ms gives 25. It is
        /// compared against Mindestzeit and Ebenen_Mindestzeit.
        /// </summary>
        private int Wartezeit;
        /// <summary>
        /// Aktion as it stood at the end of the previous call, used to detect entering or leaving
        /// action 4.
        /// </summary>
        private int AktionAlt;
        /// <summary>
        /// Zellen_d value for which Grafik_Init last ran. It is updated only when the dialog exists
        /// and is owned by Color3DLIFE, so an update that is missed is retried on a later call.
        /// </summary>
        private float HzZellen_d;
        /// <summary>
        /// True when the previous step has finished and a new one may be chosen. Most branches of
        /// CLife3D only act while it is set.
        /// </summary>
        private bool Eing;

        public bool Rollbalken_Grafik;
        public int AusgabeEbene;
        public int MatrixEbenen;
        public int MatrixZeilen;
        public int MatrixSpalten;
        /// <summary>
        /// Each Eb/Lb pair is the first and last index of the copied block along rows (Z), columns
        /// (S) and planes (E). After a shift with cells present, they are clamped to
        /// 1..dimension-2, leaving a border of at least one cell.
        /// </summary>
        public int EbZ, LbZ;
        public int EbS, LbS;
        public int EbE, LbE;
        /// <summary>
        /// Indexed [plane, row * MatrixSpalten + column], so each plane is one flat row-major run
        /// of shorts.
        /// </summary>
        public short[,] MatrixX;
        /// <summary>
        /// One int per plane and row; ZproS below has one int per plane and column. Both are
        /// reallocated and copied together with MatrixX.
        /// </summary>
        public int[,] ZproZ;
        public int[,] ZproS;
        public bool Error;
        public Point FZGrNeu;
        /// <summary>
        /// Set to 255 each time Speicherverwaltung finishes reallocating.
        /// </summary>
        public int Transfer;
        public int NeueEingabe;
        public int Gen_0_Eing;
        /// <summary>
        /// Bit flags: 128 lets Eingabe run while BGlobals.SymbolSize is set, and bits 64 and 32 are
        /// cleared when action 4 is entered or left.
        /// </summary>
        public int Gestalten_Neu;
        public bool Raumgrafik_3D;
        public bool ClKlangausgabe;
        public bool Neue_Positionen;
        public bool Neuer_Klangtakt;
        public int Klangtakt;

        #endregion
    
        #region "Constructor / Destructor"

        /// <summary>
        /// Stores the shared globals and starts with Eing set, no arrays allocated and output plane
        /// 10. Plane 10 matches the value GrKontr uses for a fresh 20-plane matrix.
        /// </summary>
        public CLIFE3D(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals):base(BasisGlobals, CLife3DGlobals)
        {
  
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;

            Eing = true;
            MatrixX = null;
            ZproZ = ZproS = null;
            AusgabeEbene = 10;
  
        }
        #endregion
    
        #region "Routines"

        /// <summary>
        /// Performs one step. First the optional sound output runs, then the next Aktion is chosen
        /// from the flags and the elapsed time, then the switch runs it. Sound, palette cycling and
        /// the Gestalten_Neu flags are then updated for the following call.
        /// </summary>
        public void CLife3D()
        {

            // While sound output is active, each call plays the plane AusgabeEbene and resets
            // ClGrafikklangInit to 0. The rest of the step only runs when Ausgabezwang forces
            // output.
            if (ClKlangausgabe && CL3DGlobals.ZellenAnz > 0L)
            {

                Klangausgabe(AusgabeEbene);
      
                CL3DGlobals.ClGrafikklangInit = 0;
                if (ClKlangausgabe && !CL3DGlobals.Ausgabezwang)
                    return;
            }

            // Storage is rechecked before forced output or action 2 once the last step is done,
            // before any forced output outside actions 1 and 3, and whenever HzGenNull is set.
            if ((Eing && (CL3DGlobals.Ausgabezwang || CL3DGlobals.Aktion == 2)) ||
                ((CL3DGlobals.Ausgabezwang && CL3DGlobals.Aktion != 1 && CL3DGlobals.Aktion != 3) || CL3DGlobals.HzGenNull))
            {

                Speicherverwaltung();

                ALMEZO_THEATER Thea;

                // Reallocation failed. The user is told in the current language, GenNull is
                // cleared, and the handler for program menu item 2 runs before returning without
                // stepping.
                if (Error)
                {
          
                    SystemSounds.Exclamation.Play();
                    // User_Language is 1-based, so language 1 reads row 0 of the text tables.
                    string StrProg = BGlobals.ProgrammNr.ToString() + ". " + CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
                    MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], StrProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    CL3DGlobals.GenNull = false;

                    CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(CL3DGlobals.ProgrammMenueItems[2], EventArgs.Empty);
                    return;

                }
      
                // The display dialog is re-initialised only when the cell size has changed since
                // the last time Grafik_Init ran.
                if (CL3DGlobals.Zellen_d != HzZellen_d)
                {
                    Thea = CL3DGlobals.Color3DLIFE.MdiParent as ALMEZO_THEATER;
                    if (CL3DGlobals.Darstellung_Dlg != null)
                            if (CL3DGlobals.Darstellung_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                            {
                                CL3DGlobals.Darstellung_Dlg.Grafik_Init(true, false);
                                HzZellen_d = CL3DGlobals.Zellen_d;
                            }
                }
      
                // Forced output repaints the background with palette entry 0 and switches straight
                // to action 2.
                if (CL3DGlobals.Ausgabezwang)
                {
                    CL3DGlobals.Color3DLIFE.BackColor = CL3DGlobals.ZellenPal[0];
                    CL3DGlobals.Aktion = 2;
                }
            }

            // Reached after a generation reset, while AktGen is set with the previous step
            // finished, or when action 2 is pending.
            if (CL3DGlobals.GenNull || (CL3DGlobals.AktGen && Eing) || CL3DGlobals.Aktion == 2)
            {

                if (CL3DGlobals.ZellenAnz > 0L && !CL3DGlobals.HzGenNull)
                {
                    if (CL3DGlobals.Ausgabezwang || CL3DGlobals.Aktion == 2 || CL3DGlobals.Aktion == 3)
                    {
                        // Ausgabezwang is set here when AktGen is active, the previous step is
                        // done and Ausg_Aktion is not 2, so the next call takes the forced-output
                        // path above.
                        if (CL3DGlobals.AktGen && Eing && Ausg_Aktion != 2)
                            CL3DGlobals.Ausgabezwang = true;
                        CL3DGlobals.Aktion = 2;

                    }
                    else
                    {
                        // With no cells, or right after HzGenNull, there is nothing to compute, so
                        // the step switches to action 4 and clears Pause_Aussetzen.
                        BGlobals.Pause_Aussetzen = false;
                        CL3DGlobals.Aktion = 4;
                    }
                }
                else
                {
                    BGlobals.Pause_Aussetzen = false;
                    CL3DGlobals.Aktion = 4;
                }
            }
            else
            {
                // The wait time is refreshed only after a finished step that was not action 3.
                // Otherwise the value from an earlier call is reused.
                if (Eing && CL3DGlobals.Aktion != 3) Wartezeit = (Environment.TickCount - Systemzeit) / 10;
      
                if (Eing)
                {
                    if (CL3DGlobals.Aktion == 5 || CL3DGlobals.Aktion == 11)
                    {
                        // When the plane interval has not yet elapsed, action 11 is chosen and the
                        // goto skips the choice below. The switch has no case 11, so the call then
                        // does nothing but the trailing updates.
                        if (Wartezeit < CL3DGlobals.Ebenen_Mindestzeit && CL3DGlobals.Ebenen_Schrittweite > 0)
                        {
              
                            CL3DGlobals.Aktion = 11;

                            goto MarkierungA;
                        }
                    }
                }

                // At Ende, or when a finished step came too soon after Systemzeit without
                // Pause_Aussetzen, action 10 is chosen. The switch has no case for 10 either, so
                // the call only waits.
                if ((Eing && CL3DGlobals.Ende) || (Eing && CL3DGlobals.Aktion != 3 && CL3DGlobals.Aktion != 5 && CL3DGlobals.Aktion != 11 && (!BGlobals.Pause_Aussetzen && Wartezeit < CL3DGlobals.Mindestzeit)))
                {
          
                    CL3DGlobals.Aktion = 10;

                }
                else
                {
                    // Actions 5 and 11 continue with output (2). Anything else continues with
                    // computation (1).
                    if (CL3DGlobals.Aktion == 5 || CL3DGlobals.Aktion == 11)
          
                        CL3DGlobals.Aktion = 2;

                    else
                    {
                        CL3DGlobals.Aktion = 1;
                    }
                }
            }

    MarkierungA:

            switch (CL3DGlobals.Aktion)
            {

                // Computation clears Eing while it runs. A Schrittweite of 0 skips Rechnen and
                // goes straight to output, which also marks the step finished.
                case 1:
                case 3:

                    Eing = false;

                    if (CL3DGlobals.Schrittweite > 0)
                    {
                        Rechnen();
                    }
                    else
                    {
                        CL3DGlobals.Aktion = 2;
                    }

                    if (CL3DGlobals.Aktion == 2) Eing = true;
         
                    break;

                // After Ausgabe the step counts as finished when Aktion moved on or Ausg_Aktion is
                // 2. Systemzeit restarts only for actions 1 and 5, which sets the next wait.
                case 2:
                case 5:
         
                    Eing = false;
                    
          
                    Ausgabe();

                    if (CL3DGlobals.Aktion == 1 || CL3DGlobals.Aktion == 3 || CL3DGlobals.Aktion == 4 || CL3DGlobals.Aktion == 5 || Ausg_Aktion == 2)
                    {
                        Eing = true;

                        if (CL3DGlobals.Aktion == 1 || CL3DGlobals.Aktion == 5)
                            Systemzeit = Environment.TickCount;
                    }
          
                    break;

                // Eingabe is skipped while BGlobals.SymbolSize is set, unless bit 128 of
                // Gestalten_Neu is present.
                case 4:
        
                    if (!BGlobals.SymbolSize || ((Gestalten_Neu & 128) != 0))
          
                        Eingabe();

                    break;
       
            }

            // Sound output is switched on for the next call only after a finished step that ends
            // in action 1 or Ausg_Aktion 2, and only when DSound output is enabled with a nonzero
            // DS_Art. In every other case it is switched off.
            if (Eing && !CL3DGlobals.AktGen)
            {
                if (CL3DGlobals.Aktion == 1 || Ausg_Aktion == 2)
                {
                    if (CL3DGlobals.DSound.DS_Ausg && CL3DGlobals.DS_Art != 0)
                    {
                        ClKlangausgabe = true;
                        CL3DGlobals.ClGrafikklangInit = 1;

                        goto MarkierungB;
                    }
                }
            }

            ClKlangausgabe = false;

    // Cycles the user palette by one increment per finished output step, and only while the user
    // palette is the one in use.
    MarkierungB:

            if (Eing && CL3DGlobals.Grundfarben_fortlaufend && CL3DGlobals.ZellenPal == CL3DGlobals.ZPalAnwender && CL3DGlobals.Aktion == 2)
            {

                int Farbe, ROT, GRUEN, BLAU;
                ALMEZO_THEATER Thea;

                // Visits 16 entries, 3, 19, ..., 243, which are the only ones incremented here
                // before Schattierungen rebuilds the palette from them.
                for (int ind2 = 3; ind2 < 259; ind2 += 16)
                {

                    ROT = (CL3DGlobals.Grundfarbenzuwachs >> 16) & 255;
                    GRUEN = (CL3DGlobals.Grundfarbenzuwachs >> 8) & 255;
                    BLAU = (CL3DGlobals.Grundfarbenzuwachs) & 255;

                    // Each channel is masked after adding, so it wraps modulo 256. For example,
                    // red 250 plus an increment of 10 gives 260, which becomes 4.
                    ROT = ((CL3DGlobals.ZPalAnwender[ind2].R + ROT) << 16) & 16711680;
                    GRUEN = ((CL3DGlobals.ZPalAnwender[ind2].G + GRUEN) << 8) & 65280;
                    BLAU = ((CL3DGlobals.ZPalAnwender[ind2].B + BLAU)) & 255;

                    Farbe = ROT | GRUEN | BLAU;

                    // The original alpha is put back into the top byte so the cycling changes only
                    // R, G and B.
                    Farbe = Farbe | (CL3DGlobals.ZPalAnwender[ind2].A << 24);

                    CL3DGlobals.ZPalAnwender[ind2] = Color.FromArgb(Farbe);

                }

                CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
                
                Thea = CL3DGlobals.Color3DLIFE.MdiParent as ALMEZO_THEATER;
                if (CL3DGlobals.Darstellung_Dlg != null)
                        if (CL3DGlobals.Darstellung_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                        {
                            // The dialog's palette view is refreshed only when the dialog exists
                            // and is owned by Color3DLIFE.
                            CL3DGlobals.Darstellung_Dlg.Palette_Init(false, false, true);
                        }
            }

            // Bits 64 and 32 of Gestalten_Neu are cleared on entering action 4 with cells present,
            // or on leaving action 4 while AktGen is off.
            if ((CL3DGlobals.Aktion == 4 && AktionAlt != 4 && CL3DGlobals.ZellenAnz > 0L) || (AktionAlt == 4 && CL3DGlobals.Aktion != 4 && !CL3DGlobals.AktGen))
            {
                Gestalten_Neu = Gestalten_Neu & 191;
                Gestalten_Neu = Gestalten_Neu & 223;
            }

            // Must run last so the next call compares against the action this call ended with.
            AktionAlt = CL3DGlobals.Aktion;

        }
        #endregion

    }
    /// <summary>
    /// Resizes and reallocates the matrix arrays held on CLife3D_SPVW. MatrixY is the allocation
    /// target that later replaces MatrixX.
    /// </summary>
    [System.CLSCompliant(true)]
    public class SPVW:RECHNEN
    {
        private readonly BASIS_GLOBALS BGlobals;
        private readonly CLIFE3D_GLOBALS CL3DGlobals;

        public CLIFE3D CLife3D_SPVW;
        short[,] MatrixY;

        public SPVW(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals):base(BasisGlobals, CLife3DGlobals)
        {
  
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
  
        }

        /// <summary>
        /// Recomputes the grid size, lets GrKontr choose shifts and new dimensions, and returns
        /// early when nothing changed. Otherwise it allocates new arrays, copies the block into
        /// them at its shifted position and records the memory size. Any exception sets Error and
        /// is logged, and CLife3D checks that flag.
        /// </summary>
        public void Speicherverwaltung()
        {

            int[,] HzZproZ, HzZproS;

            int ZMATRVORNE = 0, ZMATRHINTEN = 0, ZMATROBEN = 0, ZMATRLINKS = 0, ZMATRUNTEN = 0, ZMATRRECHTS = 0;
            System.Drawing.Point BelSpGr = Point.Empty, FZGrNeu = Point.Empty;

            int EbST, LbST, EbZT, LbZT, EbET, LbET;
            float Speicherbedarf_X, Speicherbedarf_Zz, Speicherbedarf_Zs;

            // The old dimensions are needed to address the old arrays during the copy, after
            // GrKontr has overwritten the fields.
            int MatrixEbenenHz = CLife3D_SPVW.MatrixEbenen;
            int MatrixZeilenHz = CLife3D_SPVW.MatrixZeilen;
            int MatrixSpaltenHz = CLife3D_SPVW.MatrixSpalten;

            int _e1, _e2, _z, _s;
            float __p;

            try
            {
                if (CL3DGlobals.HzGenNull)
                    CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(16);

                CLife3D_SPVW.Error = false;

                // Local FZGrNeu starts as the old grid size. An axis is zeroed below when it did
                // not change, so a nonzero component tells GrKontr that axis was resized.
                FZGrNeu.X = CL3DGlobals.FensterGr.X;
                FZGrNeu.Y = CL3DGlobals.FensterGr.Y;
                // Cell size and grid size depend on each other through ZellenDm. The pass repeats
                // until a pass leaves Zellen_d unchanged.
                do
                {
                    __p = CL3DGlobals.Zellen_d;
                    FensterGroesse(ref CL3DGlobals.FensterGr, ref BelSpGr);

                    if (!CL3DGlobals.HzGenNull && CL3DGlobals.ZPGrvar)
                        ZellenDm(CL3DGlobals.FensterGr, BelSpGr);

                }
                while (__p != CL3DGlobals.Zellen_d);

                if (FZGrNeu.X == CL3DGlobals.FensterGr.X)
                    FZGrNeu.X = 0;
                if (FZGrNeu.Y == CL3DGlobals.FensterGr.Y)
                    FZGrNeu.Y = 0;

                // GrKontr writes the new matrix dimensions into the CLIFE3D fields and returns the
                // per-side shifts.
                GrKontr(ref CLife3D_SPVW.FZGrNeu, ref ZMATRVORNE, ref ZMATRHINTEN, ref ZMATROBEN, ref ZMATRLINKS, ref ZMATRUNTEN, ref ZMATRRECHTS, CL3DGlobals.FensterGr, FZGrNeu, BelSpGr);

            }
            catch(Exception e)
            {
                CLife3D_SPVW.Error = true;
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
                return;
            }

            // Same dimensions and no front, left or top shift mean the existing arrays can stay.
            if (CLife3D_SPVW.MatrixEbenen == MatrixEbenenHz && CLife3D_SPVW.MatrixZeilen == MatrixZeilenHz && CLife3D_SPVW.MatrixSpalten == MatrixSpaltenHz && ZMATRVORNE == 0 &&
              ZMATRLINKS == 0 && ZMATROBEN == 0 && !CL3DGlobals.HzGenNull)

                return;

            try
            {

                // Old bounds and arrays are saved because the bounds are shifted and Speicheranf
                // replaces ZproZ and ZproS.
                EbET = CLife3D_SPVW.EbE;
                EbZT = CLife3D_SPVW.EbZ;
                EbST = CLife3D_SPVW.EbS;
                LbET = CLife3D_SPVW.LbE;
                LbZT = CLife3D_SPVW.LbZ;
                LbST = CLife3D_SPVW.LbS;

                HzZproZ = CLife3D_SPVW.ZproZ;
                HzZproS = CLife3D_SPVW.ZproS;
                Speicheranf(true);
                if (CLife3D_SPVW.Error)
                {
                    // On a failed allocation, a full garbage collection runs and the allocation is
                    // retried once, without logging the second failure.
                    GC.GetTotalMemory(true);
                    Speicheranf(false);
                }
                if (CLife3D_SPVW.Error)
                    return;

                if (CL3DGlobals.ZellenAnz != 0L)
                {

                    // Moving the block by the front, left and top shifts also moves its last
                    // index. The clamps then keep a border of at least one cell at each end.
                    CLife3D_SPVW.EbE = CLife3D_SPVW.EbE + ZMATRVORNE;
                    CLife3D_SPVW.LbE = CLife3D_SPVW.LbE + ZMATRVORNE;

                    CLife3D_SPVW.EbS = CLife3D_SPVW.EbS + ZMATRLINKS;
                    CLife3D_SPVW.LbS = CLife3D_SPVW.LbS + ZMATRLINKS;

                    CLife3D_SPVW.EbZ = CLife3D_SPVW.EbZ + ZMATROBEN;
                    CLife3D_SPVW.LbZ = CLife3D_SPVW.LbZ + ZMATROBEN;

                    if (CLife3D_SPVW.EbE < 1)
                        CLife3D_SPVW.EbE = 1;
          
                    if (CLife3D_SPVW.EbS < 1)
                        CLife3D_SPVW.EbS = 1;
          
                    if (CLife3D_SPVW.EbZ < 1)
                        CLife3D_SPVW.EbZ = 1;
          
                    if (CLife3D_SPVW.LbE > CLife3D_SPVW.MatrixEbenen- 2)
                        CLife3D_SPVW.LbE = CLife3D_SPVW.MatrixEbenen - 2;
          
                    if (CLife3D_SPVW.LbS > CLife3D_SPVW.MatrixSpalten - 2)
                        CLife3D_SPVW.LbS = CLife3D_SPVW.MatrixSpalten - 2;
          
                    if (CLife3D_SPVW.LbZ > CLife3D_SPVW.MatrixZeilen - 2)
                        CLife3D_SPVW.LbZ = CLife3D_SPVW.MatrixZeilen - 2;
          
                    // The output origin is kept at 3 or more on both axes.
                    if (CL3DGlobals.MatrAusgNp.X < 3)
                        CL3DGlobals.MatrAusgNp.X = 3;
          
                    if (CL3DGlobals.MatrAusgNp.Y < 3)
                        CL3DGlobals.MatrAusgNp.Y = 3;
                }

                if (!CL3DGlobals.HzGenNull && CL3DGlobals.ZellenAnz != 0L)
                {

                    _e1 = EbET;
                    _e2 = CLife3D_SPVW.EbE;

                    while (_e1 <= LbET)
                    {

                        // Both arrays are row-major, so a plane's entries start at plane * width.
                        // Offsets and lengths are in bytes, 4 per int, and each plane's used span
                        // EbZT..LbZT or EbST..LbST is copied as one run.
                        System.Buffer.BlockCopy(HzZproZ, (_e1 * MatrixZeilenHz + EbZT) * 4,
                                CLife3D_SPVW.ZproZ, (_e2 * CLife3D_SPVW.MatrixZeilen + CLife3D_SPVW.EbZ) * 4, (LbZT - EbZT + 1) * 4);

                        System.Buffer.BlockCopy(HzZproS, (_e1 * MatrixSpaltenHz + EbST) * 4,
                                CLife3D_SPVW.ZproS, (_e2 * CLife3D_SPVW.MatrixSpalten + CLife3D_SPVW.EbS) * 4, (LbST - EbST + 1) * 4);

                        _e1 += 1;
                        _e2 += 1;

                    }

                }
                else
                {
                    CLife3D_SPVW.EbE = CLife3D_SPVW.LbE = 0;
                    CLife3D_SPVW.EbZ = CLife3D_SPVW.LbZ = 0;
                    CLife3D_SPVW.EbS = CLife3D_SPVW.LbS = 0;
                }

                if (!CL3DGlobals.HzGenNull && CL3DGlobals.ZellenAnz != 0L)
                {

                    _e1 = EbET; _e2 = CLife3D_SPVW.EbE;

                    while (_e1 <= LbET)
                    {

                        // _z and _s are flat offsets of the block's first cell in the current row
                        // within a plane, in the old and new matrix. Each advances by its own row
                        // length.
                        _z = EbZT * MatrixSpaltenHz + EbST;
                        _s = CLife3D_SPVW.EbZ * CLife3D_SPVW.MatrixSpalten + CLife3D_SPVW.EbS;

                        while (_z <= (LbZT * MatrixSpaltenHz + EbST))
                        {

                            // Copies one row of the block as 2-byte shorts. For example, old plane
                            // 5 in a 40×60 matrix with EbZT 10 and EbST 12 starts at
                            // 5*2400+10*60+12 = 12612 shorts, which is 25224 bytes.
                            System.Buffer.BlockCopy(CLife3D_SPVW.MatrixX, (_e1 * MatrixZeilenHz * MatrixSpaltenHz + _z) * 2,
                                    MatrixY, (_e2 * CLife3D_SPVW.MatrixZeilen * CLife3D_SPVW.MatrixSpalten + _s) * 2, (LbST - EbST + 1) * 2);

                            _z += MatrixSpaltenHz;
                            _s += CLife3D_SPVW.MatrixSpalten;
                        }

                        _e1 += 1;
                        _e2 += 1;
                    }

                }

                // Only now does the new matrix replace the old one. Until this point both existed,
                // which is why the allocation can fail and be retried.
                CLife3D_SPVW.MatrixX = MatrixY;
                CLife3D_SPVW.Transfer = 255;
            }

            catch(Exception e)
            {
                CLife3D_SPVW.Error = true;
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
                return;
            }

            // Size in MiB: 2 bytes per short and 4 per int. For example, 20×100×120 shorts plus
            // 20×100 and 20×120 ints gives 497600 bytes, about 0.47.
            Speicherbedarf_X = CLife3D_SPVW.MatrixX.Length * 2;
            Speicherbedarf_Zz = CLife3D_SPVW.ZproZ.Length * 4;
            Speicherbedarf_Zs = CLife3D_SPVW.ZproS.Length * 4;

            CL3DGlobals.Matrix_Speicherbedarf = (Speicherbedarf_X + Speicherbedarf_Zz + Speicherbedarf_Zs) / 1048576.0f;
  
        }

        /// <summary>
        /// Computes the grid size in cells from the client area, or from ClHalbe2 for the width in
        /// Grafikmodus 204. BelSpGr is set to the block's column and row extent, or 0 without
        /// cells.
        /// </summary>
        private void FensterGroesse(ref Point FensterGr, ref Point BelSpGr)
        {

            if (CL3DGlobals.Dezimaler_Z_d)
            {
                // With Dezimaler_Z_d set, a ZPGr above 4 divides by ZPGr as an integer. Otherwise
                // it divides by the float Zellen_d and truncates.
                if (CL3DGlobals.Grafikmodus == 204)
                {
                    if (CL3DGlobals.ZPGr > 4)
                        FensterGr.X = CL3DGlobals.ClHalbe2 / CL3DGlobals.ZPGr;
                    else
                        FensterGr.X = (int)(CL3DGlobals.ClHalbe2 / CL3DGlobals.Zellen_d);
                }
                else
                {
                    if (CL3DGlobals.ZPGr > 4)
                        FensterGr.X = BGlobals.GDIPlusClientSize.Width / CL3DGlobals.ZPGr;
                    else
                        FensterGr.X = (int)(BGlobals.GDIPlusClientSize.Width / CL3DGlobals.Zellen_d);

                    // A partly covered cell counts as a whole one. For example, width 805 with
                    // ZPGr 4 gives 201 + 1 = 202.
                    if (CL3DGlobals.ZPGr > 0 && (BGlobals.GDIPlusClientSize.Width % CL3DGlobals.ZPGr) != 0)
                        FensterGr.X += 1;
                }
                if (CL3DGlobals.ZPGr > 4)
                    FensterGr.Y = BGlobals.GDIPlusClientSize.Height / CL3DGlobals.ZPGr;

                else
                    FensterGr.Y = (int)(BGlobals.GDIPlusClientSize.Height / CL3DGlobals.Zellen_d);

                if (CL3DGlobals.ZPGr > 0 && (BGlobals.GDIPlusClientSize.Height % CL3DGlobals.ZPGr) != 0)
                    FensterGr.Y += 1;
            }

            else
            {
                // Without Dezimaler_Z_d, a negative ZPGr multiplies by its magnitude; for example,
                // -2 turns 805 into 1610. A positive ZPGr divides and rounds up as above.
                if (CL3DGlobals.Grafikmodus == 204)
                {
                    if (CL3DGlobals.ZPGr < 0)
                        FensterGr.X = CL3DGlobals.ClHalbe2 * -CL3DGlobals.ZPGr;
                    else
                        FensterGr.X = CL3DGlobals.ClHalbe2 / CL3DGlobals.ZPGr;
                }
                else
                {
                    if (CL3DGlobals.ZPGr < 0)
                        FensterGr.X = BGlobals.GDIPlusClientSize.Width * -CL3DGlobals.ZPGr;
                    else
                    {
                        FensterGr.X = BGlobals.GDIPlusClientSize.Width / CL3DGlobals.ZPGr;
                        if ((BGlobals.GDIPlusClientSize.Width % CL3DGlobals.ZPGr) != 0)
                            FensterGr.X += 1;
                    }
                }
                if (CL3DGlobals.ZPGr < 0)
                    FensterGr.Y = BGlobals.GDIPlusClientSize.Height * -CL3DGlobals.ZPGr;

                else
                {
                    FensterGr.Y = BGlobals.GDIPlusClientSize.Height / CL3DGlobals.ZPGr;
                    if ((BGlobals.GDIPlusClientSize.Height % CL3DGlobals.ZPGr) != 0)
                        FensterGr.Y += 1;
                }
            }
            // The extent is measured from the current Eb/Lb bounds, so with no cells it is forced
            // to 0.
            if (CL3DGlobals.ZellenAnz > 0L)
            {
                BelSpGr.X = CLife3D_SPVW.LbS - CLife3D_SPVW.EbS + 1;
                BelSpGr.Y = CLife3D_SPVW.LbZ - CLife3D_SPVW.EbZ + 1;

            }
            else
            {
                BelSpGr.X = 0;
                BelSpGr.Y = 0;
            }
  
        }

        /// <summary>
        /// Adjusts the cell-size index to leave room around the block. Both points are copies, so
        /// the recomputation below does not reach the caller.
        /// </summary>
        private void ZellenDm(Point FensterGr, Point BelSpGr)
        {

            // A margin under 3 cells on either axis steps the index down by one.
            if ((FensterGr.X - BelSpGr.X) < 3 || (FensterGr.Y - BelSpGr.Y) < 3)
            {
                CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(-1);
            }
            else
            {

                // Otherwise it tries a step up and rechecks the margin with the new size. If fewer
                // than 10 cells would remain, it steps back, so a step up is kept only with at
                // least 10 spare cells.
                CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(1);
                FensterGroesse(ref FensterGr, ref BelSpGr);

                if ((FensterGr.X - BelSpGr.X) < 10 || (FensterGr.Y - BelSpGr.Y) < 10)
                {
                    CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(-1);
                }
            }
            // After a generation reset, or with no block width, the cell size returns to Z_dDef
            // and index 0.
            if ((CL3DGlobals.GenNull || BelSpGr.X == 0))
            {
                CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef;
                CLife3D_SPVW.CL3DProcs.Zellen_d_Array_Index(0);
            }
  
        }

        /// <summary>
        /// Decides for each axis whether the block is recentred, padded or trimmed. It writes the
        /// new MatrixZeilen, MatrixSpalten and MatrixEbenen and the output origin MatrAusgNp, and
        /// returns the shift for each side.
        /// </summary>
        private void GrKontr(ref Point FZGrNeu, ref int MatrVorneVersch, ref int MatrHintenVersch, ref int MatrObenVersch, ref int MatrLinksVersch, ref int MatrUntenVersch, ref int MatrRechtsVersch, Point FensterGr, Point FensterGrNeu, Point BelSpGr)
  
        {

            Point FensterGrRw1 = Point.Empty;
            int FensterGrRw2;
            int RandVers;
            bool VorneVorhanden = false;

            MatrVorneVersch = MatrHintenVersch = 0;
            MatrObenVersch = MatrLinksVersch = 0;
            MatrUntenVersch = MatrRechtsVersch = 0;
            FZGrNeu.X = FZGrNeu.Y = 0;

            // The matrix is sized to the grid plus 20, so a recentred block has a margin of 10
            // cells on each side.
            FensterGrRw1.X = FensterGr.X + 20;
            FensterGrRw1.Y = FensterGr.Y + 20;

            // A generation reset builds a fresh 20-plane matrix the size of the grid plus 20, with
            // no cells and the output origin at 11.
            if (CL3DGlobals.HzGenNull)
            {
                FZGrNeu.X = FZGrNeu.Y = 1;
                CLife3D_SPVW.MatrixEbenen = 20;
                CLife3D_SPVW.AusgabeEbene = 10;
                CLife3D_SPVW.MatrixZeilen = FensterGrRw1.Y;
                CLife3D_SPVW.MatrixSpalten = FensterGrRw1.X;
                CL3DGlobals.ZellenAnz = 0;
                CL3DGlobals.MatrAusgNp.X = CL3DGlobals.MatrAusgNp.Y = 11;
            }
            else
            {
                // A block that fits inside the grid rows marks FZGrNeu.Y. It is recentred when it
                // touches the top or bottom of the output window or when the grid height changed.
                if (BelSpGr.Y + 1 < FensterGr.Y)
                {
                    FZGrNeu.Y = 1;
                    if (CLife3D_SPVW.EbZ + 1 <= CL3DGlobals.MatrAusgNp.Y || CLife3D_SPVW.LbZ + 1 >= CL3DGlobals.MatrAusgNp.Y + FensterGr.Y - 1 || FensterGrNeu.Y != 0)
                    {

                        VorneVorhanden = true;

                        CLife3D_SPVW.MatrixZeilen = FensterGrRw1.Y;
                        CL3DGlobals.MatrAusgNp.Y = 11;

                        // Centres the block. For example, 120 rows with EbZ 30 and LbZ 49 give
                        // (120-49+30)/2-30 = 20, leaving 50 rows above and 50 below.
                        MatrObenVersch = ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ + CLife3D_SPVW.EbZ) / 2 - CLife3D_SPVW.EbZ);

                    }
                }

                if (BelSpGr.X + 1 < FensterGr.X)
                {
                    FZGrNeu.X = 1;
                    // Columns are also recentred whenever the rows were, so both axes get origin
                    // 11 together.
                    if (CLife3D_SPVW.EbS + 1 <= CL3DGlobals.MatrAusgNp.X || CLife3D_SPVW.LbS + 1 >= CL3DGlobals.MatrAusgNp.X + FensterGr.X - 1 || VorneVorhanden || FensterGrNeu.X != 0)
                    {

                        CLife3D_SPVW.MatrixSpalten = FensterGrRw1.X;
                        CL3DGlobals.MatrAusgNp.X = 11;

                        MatrLinksVersch = (CLife3D_SPVW.MatrixSpalten - CLife3D_SPVW.LbS + CLife3D_SPVW.EbS) / 2 - CLife3D_SPVW.EbS;

                        if (FZGrNeu.Y != 0 && MatrObenVersch == 0)
                            MatrObenVersch = ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ + CLife3D_SPVW.EbZ) / 2 - CLife3D_SPVW.EbZ);
                    }
                }

                // Planes are centred when the block plus 4 fits and it touches the front or back.
                // Otherwise RandVers 0 selects the pad-and-trim handling below.
                if (CLife3D_SPVW.LbE - CLife3D_SPVW.EbE + 4 < CLife3D_SPVW.MatrixEbenen)
                {
                    RandVers = 1;
                    if (CLife3D_SPVW.EbE + 1 <= 2 || CLife3D_SPVW.LbE + 2 >= CLife3D_SPVW.MatrixEbenen)
                        MatrVorneVersch = ((CLife3D_SPVW.MatrixEbenen - CLife3D_SPVW.LbE + CLife3D_SPVW.EbE) / 2 - CLife3D_SPVW.EbE);
                }
                else
                    RandVers = 0;

                // For rows wider than the grid, the matrix is padded: 10 at the top when the block
                // reaches row 1, and at the bottom when 5 or fewer rows remain. For example, 100
                // rows with LbZ 97 gives 97-100+12 = 9.
                if (FZGrNeu.Y == 0)
                {
                    if (CLife3D_SPVW.EbZ <= 1)
                    {
                        MatrObenVersch = 10;
                        if ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ) <= 5)
                            MatrUntenVersch = CLife3D_SPVW.LbZ - CLife3D_SPVW.MatrixZeilen + 10 + 2;

                    }
                    else
                    {
                        if ((CLife3D_SPVW.MatrixZeilen - CLife3D_SPVW.LbZ) <= 2)
                        {
                            MatrUntenVersch = 10;
                            if (CLife3D_SPVW.EbZ <= 5)
                                MatrObenVersch = 11 - CLife3D_SPVW.EbZ;
                        }
                    }
                }
                if (FZGrNeu.X == 0)
                {

                    if (CLife3D_SPVW.EbS <= 1)
                    {
                        MatrLinksVersch = 10;
                        if (CLife3D_SPVW.MatrixSpalten - CLife3D_SPVW.LbS <= 5)
                            MatrRechtsVersch = CLife3D_SPVW.LbS - CLife3D_SPVW.MatrixSpalten + 10 + 2;
                    }
                    else
                    {
                        if (CLife3D_SPVW.MatrixSpalten - CLife3D_SPVW.LbS <= 2)
                        {
                            MatrRechtsVersch = 10;
                            if (CLife3D_SPVW.EbS <= 5)
                                MatrLinksVersch = 11 - CLife3D_SPVW.EbS;
                        }
                    }

                }

                if (RandVers == 0)
                {

                    if (CLife3D_SPVW.EbE <= 1)
                    {
                        MatrVorneVersch = 10;
                        if (CLife3D_SPVW.MatrixEbenen - CLife3D_SPVW.LbE <= 5)
                            MatrHintenVersch = CLife3D_SPVW.LbE - CLife3D_SPVW.MatrixEbenen + 10 + 2;

                    }
                    else
                    {
                        if (CLife3D_SPVW.MatrixEbenen - CLife3D_SPVW.LbE <= 2)
                        {
                            MatrHintenVersch = 10;
                            if (CLife3D_SPVW.EbE <= 5)
                                MatrVorneVersch = 11 - CLife3D_SPVW.EbE;
                        }
                    }

                }

                // More than 20 spare rows on a side are trimmed to 10. These values override the
                // padding above; for example, EbZ 35 gives -25, moving the block to row 10.
                if (FZGrNeu.Y == 0)
                {
                    FensterGrRw2 = CLife3D_SPVW.EbZ;
                    if (FensterGrRw2 > 20)
                        MatrObenVersch = 10 - FensterGrRw2;

                    FensterGrRw2 = CLife3D_SPVW.LbZ + 1;
                    if (CLife3D_SPVW.MatrixZeilen - FensterGrRw2 > 20)
                        MatrUntenVersch = FensterGrRw2 + 10 - CLife3D_SPVW.MatrixZeilen;

                    if (MatrObenVersch != 0 || MatrUntenVersch != 0 || FensterGrNeu.Y != 0)
                    {
                        // The row count grows or shrinks by both shifts, and the origin follows
                        // the top shift.
                        CLife3D_SPVW.MatrixZeilen = CLife3D_SPVW.MatrixZeilen + MatrObenVersch + MatrUntenVersch;
                        CL3DGlobals.MatrAusgNp.Y = (CL3DGlobals.MatrAusgNp.Y + MatrObenVersch);
                        // The origin is capped so the grid stays two rows inside the matrix. The
                        // later floor of 3 wins if the two conflict.
                        if (CL3DGlobals.MatrAusgNp.Y > (CLife3D_SPVW.MatrixZeilen - FensterGr.Y - 2))
                            CL3DGlobals.MatrAusgNp.Y = (CLife3D_SPVW.MatrixZeilen - FensterGr.Y - 2);

                        if (CL3DGlobals.MatrAusgNp.Y < 3)
                            CL3DGlobals.MatrAusgNp.Y = 3;
                    }
                }
                if (FZGrNeu.X == 0)
                {
                    FensterGrRw2 = CLife3D_SPVW.EbS;
                    if (FensterGrRw2 > 20)
                        MatrLinksVersch = 10 - FensterGrRw2;

                    FensterGrRw2 = CLife3D_SPVW.LbS + 1;
                    if (CLife3D_SPVW.MatrixSpalten - FensterGrRw2 > 20)
                        MatrRechtsVersch = FensterGrRw2 + 10 - CLife3D_SPVW.MatrixSpalten;

                    if (MatrLinksVersch != 0 || MatrRechtsVersch != 0 || FensterGrNeu.X != 0)
                    {
                        CLife3D_SPVW.MatrixSpalten = CLife3D_SPVW.MatrixSpalten + MatrLinksVersch + MatrRechtsVersch;
                        CL3DGlobals.MatrAusgNp.X = (CL3DGlobals.MatrAusgNp.X + MatrLinksVersch); 
                        if (CL3DGlobals.MatrAusgNp.X > (CLife3D_SPVW.MatrixSpalten - FensterGr.X - 2))
                            CL3DGlobals.MatrAusgNp.X = (CLife3D_SPVW.MatrixSpalten - FensterGr.X - 2); 

                        if (CL3DGlobals.MatrAusgNp.X < 3)
                            CL3DGlobals.MatrAusgNp.X = 3;
                    }
                }
                // Planes are padded and trimmed the same way as rows and columns, except that no
                // output origin is kept for them.
                if (RandVers == 0)
                {
                    FensterGrRw2 = CLife3D_SPVW.EbE;
                    if (FensterGrRw2 > 20)
                        MatrVorneVersch = 10 - FensterGrRw2;

                    FensterGrRw2 = CLife3D_SPVW.LbE + 1;
                    if (CLife3D_SPVW.MatrixEbenen - FensterGrRw2 > 20)
                        MatrHintenVersch = FensterGrRw2 + 10 - CLife3D_SPVW.MatrixEbenen;

                    if (MatrVorneVersch != 0 || MatrHintenVersch != 0)
                    {
                        CLife3D_SPVW.MatrixEbenen = CLife3D_SPVW.MatrixEbenen + MatrVorneVersch + MatrHintenVersch;
                    }
                }
            }
        }

        /// <summary>
        /// Allocates the three arrays from the dimensions GrKontr set. Any exception sets Error,
        /// and it is logged only when Protokollierung is true.
        /// </summary>
        private void Speicheranf(bool Protokollierung)
        {
            try
            {
                CLife3D_SPVW.Error = false;

                CLife3D_SPVW.ZproZ = new int[CLife3D_SPVW.MatrixEbenen, CLife3D_SPVW.MatrixZeilen];
                CLife3D_SPVW.ZproS = new int[CLife3D_SPVW.MatrixEbenen, CLife3D_SPVW.MatrixSpalten];
                // Each plane holds all rows × columns as one flat run, matching the offsets used
                // by the copy in Speicherverwaltung.
                MatrixY = new short[CLife3D_SPVW.MatrixEbenen, CLife3D_SPVW.MatrixZeilen * CLife3D_SPVW.MatrixSpalten];
 
            }
            catch(Exception e)
            {
  
                CLife3D_SPVW.Error = true;

                if (Protokollierung)
                    BGlobals.BPrj.Ausnahmeprotokollierung(e, false);
            }
  
        }
    
    }
}
