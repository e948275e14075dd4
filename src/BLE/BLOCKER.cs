/*
 * BLEbenen runs one tick of a level and is meant to be called repeatedly. A nonzero BLE_Init or a
 * Kugel_Aus left from the previous tick makes it rebuild through BLE_Steine_Neu, which picks the
 * next Mitspieler, applies the Spielstufe preset, derives sizes, then creates a new BLEMAUER and
 * BLEKUGELVERW. Each tick refreshes the per-call step Kugelweg, lets Kugelverw.Ausgabe report
 * removed count and points, and adds them to the current Mitspieler. It handles Kugel_Aus with
 * three Versuche, and rebuilds the wall once the remainder falls to a seventh of Gesamt_StAnz. All
 * other state is shared through BLEGlobals and BGlobals.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using System.Security.Principal;
using BLE;
using zenraTra;


namespace BLE
{
	[System.CLSCompliant(true)]
	public class BLOCKER
	{
		public BLEDRAWOBJECT_MT BLEDrawObj_MT;

		private readonly BASIS_GLOBALS BGlobals;

		private readonly BLOCKER_GLOBALS BLEGlobals;

		public BLOCKER_PROCS BLEProcs;

		public BLOCKER_GRAFIK BLEGrafik;

		public BLEKUGELVERW Kugelverw;

		public BLEMAUER Mauer;

		/// <summary>
		/// Per-call step before dynamic scaling; BLEbenen_Dynamisch restarts from it on every call,
		/// so its scaling never compounds across ticks.
		/// </summary>
		private float BasisKugelweg;

		/// <summary>
		/// Removed count and points for a single tick, filled by Kugelverw.Ausgabe through ref and
		/// reset to zero at the start of every BLEbenen call.
		/// </summary>
		private int Kugel_EntfSt;

		private int Kugel_Punkte;

		/// <summary>
		/// Rebuild threshold, Gesamt_StAnz / 7 with integer division: 70 gives 10 and 20 gives 2.
		/// </summary>
		private int StAnzNeu;

		/// <summary>
		/// Set by Ausgabe; if still true on the next BLEbenen call, it forces the full
		/// reinitialisation branch.
		/// </summary>
		private bool Kugel_Aus;

		private float SteinKoordMult;

		/// <summary>
		/// True once sound 10 has been started, so later ticks only poll Klangstatus(10) instead of
		/// starting it again.
		/// </summary>
		private bool Sound_gespielt;

		/// <summary>
		/// Overwritten by the out parameter of BLEMAUER on every rebuild; 20 applies only before
		/// the first build.
		/// </summary>
		public int Gesamt_StAnz;

		/// <summary>
		/// Running total of removed items since the last BLE_Steine_Neu, which resets it to 0.
		/// </summary>
		public int Gesamt_EntfSt;

		/// <summary>
		/// Per-axis scale from Spielabwandlungen, each component at least 1, passed to BLEMAUER and
		/// used for blocker and minimum sizes.
		/// </summary>
		public BASIS_GLOBALS.PointF3D SteinGrMult;

		/// <summary>
		/// Last BPrj.Sekunden value seen; a difference triggers the recomputation in
		/// BLEbenen_Aufrufkontrolle.
		/// </summary>
		public int BLE_Sekunden;

		/// <summary>
		/// Preset per Spielstufe, from 9 at stage 0 down to 5 at stage 4.
		/// </summary>
		public int BLEKugel_Objektzeit;

		public bool Pause_Merker;

		public float Kugelweg;

		public float Schwerkraftbasis;

		/// <summary>
		/// Call count used as the divisor for Kugelweg, never below 40 after recomputation.
		/// </summary>
		public int BLE_Aufruf_Anz;

		public int BLE_Aufruf_Anz_Sync;

	

		/// <summary>
		/// Kugelverw and Mauer stay null here; the first BLEbenen call needs BLE_Init nonzero so
		/// BLE_Steine_Neu creates them before Aufrufkontrolle or Ausgabe touch Kugelverw.
		/// </summary>
		public BLOCKER(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER_PROCS BLEbenen_Procs, BLOCKER_GRAFIK BLEbenen_Grafik, BLEDRAWOBJECT_MT BLEbenen_DrawObj_MT)
		{
			this.BGlobals = BasisGlobals;
			this.BLEGlobals = BLEbenenGlobals;
			this.BLEProcs = BLEbenen_Procs;
			this.BLEGrafik = BLEbenen_Grafik;
			this.BLEDrawObj_MT = BLEbenen_DrawObj_MT;
			this.Gesamt_StAnz = 20;
			this.Kugelweg = 20;
			this.BLE_Sekunden = 99;
			this.BLE_Aufruf_Anz_Sync = 60;
			this.BLE_Aufruf_Anz = 5000;
		}

		public void BLEbenen()
		{
			this.Kugel_EntfSt = 0;
			this.Kugel_Punkte = 0;
			// Reinit happens either on request or because the previous tick lost the Kugel with no
			// Versuche left.
			if (BLEGlobals.BLE_Init != 0 || Kugel_Aus)
			{
				if (BLEGlobals.MitspielerDialogAnzeige)
				{
					BLEProcs.Dialogformanzeige();
				}
				if (BLEGlobals.DSound.DirectSoundOK)
				{
					this.BLEGlobals.DSound.Set3DBuffer(BLEGlobals.Klang3D, BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, BLEGlobals.DSound.RefDS3DBuffer, BLEGlobals.DSound.Backbuffer_Datei, BLEGlobals.DSound.RefDS3DBackbuffer);
					BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect, BLEGlobals.Positionsmodus, BLEGlobals.Raumtiefe);
				}
				// Menuewechsel keeps the current score through exactly one reinit and is then
				// cleared; otherwise the score is zeroed.
				if (!BLEGlobals.Menuewechsel)
				{
					this.BLEGlobals.Mitspieler.Gesamt_Punkte[this.BLEGlobals.Mitspieler.Mitsp] = 0;
				}
				else
				{
					BLEGlobals.Menuewechsel = false;
				}
				this.BLE_Steine_Neu();
				this.Kugel_Aus = false;
				this.BLEGlobals.BLE_Init = 0;
			}
			// Runs before Ausgabe so that Kugelweg and Schwerkraftbasis are current for this tick.
			this.BLEbenen_Aufrufkontrolle();
			// Work goes on while paused only for the one-shot Pause_Aussetzen or a pending
			// Showraum_zeichnen request.
			if (!this.BGlobals.Pause || this.BGlobals.Pause_Aussetzen || BLEGlobals.Showraum_zeichnen > 0)
			{
				int Kugelcnl_markiert = BLEGlobals.Showraum_zeichnen;
				// Copying and then clearing Showraum_zeichnen consumes the request, so it reaches
				// Ausgabe only once.
				this.BLEGlobals.Showraum_zeichnen = 0;
				// The first tick after a loss passes false to Ausgabe and clears the flag, so only
				// that one call differs.
				if (this.BGlobals.Pause_Aussetzen)
				{
					this.BGlobals.Pause_Aussetzen = false;
					Kugelverw.Ausgabe(ref Kugel_Aus, ref Kugel_EntfSt, ref Kugel_Punkte, false, Kugelcnl_markiert);
				}
				else
				{
					Kugelverw.Ausgabe(ref Kugel_Aus, ref Kugel_EntfSt, ref Kugel_Punkte, true, Kugelcnl_markiert);
				}
				this.BLEGlobals.Mitspieler.Gesamt_Punkte[this.BLEGlobals.Mitspieler.Mitsp] += Kugel_Punkte;
				this.BLEGlobals.Mitspieler.Punktzuwachs[this.BLEGlobals.Mitspieler.Mitsp] += Kugel_Punkte;
				this.Gesamt_EntfSt += Kugel_EntfSt;
				// With Versuche 3 the first loss leaves 2, the second 1, and the third resets to 3
				// and ends the game through BLE_Kugel_Aus. Kugel_Aus then stays true, so the next
				// call reinitialises.
				if (Kugel_Aus)
				{
					if (this.BLEGlobals.Mitspieler.Versuche[this.BLEGlobals.Mitspieler.Mitsp] <= 1)
					{
						this.BLEGlobals.Mitspieler.Versuche[this.BLEGlobals.Mitspieler.Mitsp] = 3;
						this.BLE_Kugel_Aus();
					}
					else
					{
						this.BLEGlobals.Mitspieler.Versuche[this.BLEGlobals.Mitspieler.Mitsp]--;
						this.Kugel_Aus = false;
						this.BLE_Steine_Neu();
					}
					this.Sound_gespielt = false;
					return;
				}
				// Example: Gesamt_StAnz 70 gives StAnzNeu 10, so the branch starts once 60 have
				// been removed. The first tick starts sound 10 and returns; the wall is rebuilt
				// only on a later tick where Klangstatus(10) returns false.
				if (this.Gesamt_StAnz - Gesamt_EntfSt <= StAnzNeu)
				{
					if (this.Sound_gespielt)
					{
						if (!this.BLEGlobals.DSound.Klangstatus(10))
						{
							this.Sound_gespielt = false;
							this.BLE_Steine_Neu();
						}
					}
					else
					{
						BASIS_GLOBALS.Point3D point3;
						// The sound position is half the width and height of KugelRect, relative
						// to its own origin and not to Left or Top.
						point3.X = (this.BLEGlobals.KugelRect.Right - this.BLEGlobals.KugelRect.Left) / 2;
						point3.Y = (this.BLEGlobals.KugelRect.Bottom - this.BLEGlobals.KugelRect.Top) / 2;
						point3.Z = 0;
						BASIS_GLOBALS.Point3D point32;
						point32.X = 0;
						point32.Y = 0;
						point32.Z = 0;
						this.BLEGlobals.DSound.Sound_Play(10, false, false, true, point3, point32);
						this.Sound_gespielt = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// The recomputation runs at most once per change of BPrj.Sekunden, unless BLE_AKNeu forces
		/// it after a rebuild. Example: SpfGrmin 800 with 40 calls gives Kugelweg 800 * 0.5 / 40 =
		/// 10, and BLESchwerkraftfaktor 2 gives Schwerkraftbasis 0.01.
		/// </summary>
		private void BLEbenen_Aufrufkontrolle()
		{
			if (this.BLE_Sekunden != this.BGlobals.BPrj.Sekunden || this.BLEGlobals.BLE_AKNeu)
			{
				this.BLE_Aufruf_Anz = this.BGlobals.AufrufFilterAnz;
				if (this.BLE_Aufruf_Anz < 40)
				{
					this.BLE_Aufruf_Anz = 40;
				}
				// Right after a rebuild with SynchronSignal, the saved count is reused. While only
				// one Kugel exists, the current count is stored as the new saved value.
				if (this.BLEGlobals.BLE_AKNeu && this.BLEGlobals.SynchronSignal)
				{
					this.BLE_Aufruf_Anz = this.BLE_Aufruf_Anz_Sync;
				}
				if (this.BLEGlobals.SynchronSignal && this.Kugelverw.Kugel_Anz == 1)
				{
					this.BLE_Aufruf_Anz_Sync = this.BLE_Aufruf_Anz;
				}
				Kugelweg = BLEGlobals.SpfGrmin * 0.5f / BLE_Aufruf_Anz;
				BasisKugelweg = Kugelweg;
				Schwerkraftbasis = BLEGlobals.BLESchwerkraftfaktor / 200f;
				BLE_Sekunden = BGlobals.BPrj.Sekunden;
				BLEGlobals.BLE_AKNeu = false;
			}
			// Bit 256 of Kv_dynamisch switches on the time-varying step; Spielstufe 0 to 3 clear
			// it, and Spielstufe 4 sets it.
			if ((BLEGlobals.Kv_dynamisch & 256) != 0)
			{
				BLEbenen_Dynamisch();
			}
		}

		/// <summary>
		/// f is a triangle wave from 0 to 2 with a period of 2 * (Kugel_v + 1) seconds. Example:
		/// Kugel_v 3, Sekunden % 4 = 1 and 0.5 s since Systemzeit give f = 2 * 1.5 / 4 = 0.75. If
		/// BPrj.Sekunden % 8 is 4 or more, f becomes 1.25.
		/// </summary>
		private void BLEbenen_Dynamisch()
		{
			float f;
			DateTime date = DateTime.Now;
			DateTime bPrj_Systemzeit = BGlobals.BPrj.Systemzeit;
			Kugelweg = BasisKugelweg;
			f = 2f * ((float)(BLEGlobals.Blocker_Ebenen.Sekunden % (BLEGlobals.Kugel_v + 1) + ((date.Ticks - bPrj_Systemzeit.Ticks) / 1E+07f)) / (BLEGlobals.Kugel_v + 1));
			if (BGlobals.BPrj.Sekunden % (2 * (BLEGlobals.Kugel_v + 1)) >= BLEGlobals.Kugel_v + 1)
			{
				f = 2f - f;
			}
			// Value 257, as set by Spielstufe 4, scales linearly, and f = 0 leaves the base step.
			// Other values with bit 256 scale by 10^(f - 1.65), roughly 0.022 at f = 0 up to 2.24
			// at f = 2.
			if (BLEGlobals.Kv_dynamisch == (256 + 1))
			{
				if (f != 0f)
				{
					Kugelweg *= f;
				}
			}
			else
			{
				Kugelweg *= (float)Math.Pow(10.0, f - 1.65f);
			}
			// Negative results are clamped to zero so the step never reverses.
			if (Kugelweg <= 0f)
			{
				Kugelweg = 0f;
			}
		}

		/// <summary>
		/// The order matters. Mitspielerwechsel sets Mauer_Index, SteinGrMult and SteinKoordMult
		/// before BLEMAUER uses them, and Kugelverw is created only after the new Mauer and the
		/// reset of Gesamt_EntfSt.
		/// </summary>
		private void BLE_Steine_Neu()
		{
			// The three plays of sound 12 happen only outside the init state, when no loss caused
			// the rebuild and the score exceeds Bestwerte[0].
			if ((BLEGlobals.Gr_Init & 2) == 0 && !Kugel_Aus && BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] > BLEProcs.Bestwerte[0])
			{
				BASIS_GLOBALS.Point3D point3;
				point3.X = BLEGlobals.KugelRect.Width / 2;
				point3.Y = BLEGlobals.KugelRect.Height / 2;
				point3.Z = (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X) / 2;
				BASIS_GLOBALS.Point3D point32;
				point32.X = point32.Y = point32.Z = 0;
				BLEGlobals.DSound.Sound_Play(12, false, true, true, point3, point32);
				BLEGlobals.DSound.Sound_Play(12, false, true, false, point3, point32);
				BLEGlobals.DSound.Sound_Play(12, false, true, false, point3, point32);
			}
			Mitspielerwechsel();
			Mauer = new BLEMAUER(BGlobals, BLEGlobals, BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, SteinGrMult, SteinKoordMult, BLEGlobals.Mauer_Index, out Gesamt_StAnz);

			Gesamt_EntfSt = 0;
			// Each of the 32 animation slots with a timer gets GrafikZs2 reset and its timer
			// stopped; null slots are skipped.
			for (int i = 0; i < 32; i++)
			{
				if (BLEGrafik.Animationsdaten[i].GrafikTimer != null)
				{
					BLEGrafik.Animationsdaten[i].GrafikZs2 = 0;
					BLEGrafik.Animationsdaten[i].GrafikTimer.Stop();
					if (BLEGrafik.Animationsdaten[i].GrafikTimer.Enabled)
					{
						BLEGrafik.Animationsdaten[i].GrafikTimer.Dispose();
						BLEGrafik.Animationsdaten[i].GrafikTimer = null;
					}
				}
			}
			Kugelverw = new BLEKUGELVERW(BGlobals, BLEGlobals, this);
			BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this.Kugelverw.First, 2);
			// Forces BLEbenen_Aufrufkontrolle to recompute on the next tick, and lets it reuse
			// BLE_Aufruf_Anz_Sync when SynchronSignal is set.
			this.BLEGlobals.BLE_AKNeu = true;
			this.StAnzNeu = this.Gesamt_StAnz / 7;
			BLEGlobals.Blocker_Ebenen.RaumgrafikMenueOnClick(this.BLEGlobals.RaumgrafikMenueItems[this.BLEGlobals.Raumgrafik], EventArgs.Empty);
			// Outside the init state the game starts paused, and RMausTaste(null) is called right
			// after Pause is set.
			if ((BLEGlobals.Gr_Init & 2) == 0)
			{
				this.BGlobals.Pause = true;
				this.BLEProcs.RMausTaste(null);
			}
			// Masking with 65533 clears only bit 2 of Gr_Init, so later rebuilds take the non-init
			// paths above.
			this.BLEGlobals.Gr_Init &= 65533;
			this.BLEGrafik.SpstAnzNeu = true;
		}

		/// <summary>
		/// Outside the init state it advances Mitsp cyclically over six slots to the next one whose
		/// MitspNamen entry is not empty, trying at most seven times. Mitsp values of 6 or more, or
		/// below 0, wrap to 0.
		/// </summary>
		private void Mitspielerwechsel()
		{
			int num;
			int i = 0;
			if ((BLEGlobals.Gr_Init & 2) == 0)
			{
				do
				{
                    BLOCKER_GLOBALS.CLMITSPIELER mitspieler = this.BLEGlobals.Mitspieler;
					int mitsp = mitspieler.Mitsp + 1;
					int num1 = mitsp;
					mitspieler.Mitsp = mitsp;
					if (num1 >= 6 || this.BLEGlobals.Mitspieler.Mitsp < 0)
					{
						this.BLEGlobals.Mitspieler.Mitsp = 0;
					}
					if (!string.IsNullOrEmpty(this.BLEGlobals.Mitspieler.MitspNamen[this.BLEGlobals.Mitspieler.Mitsp].ToString()))
					{
						break;
					}
					i++;
				}
				while (i <= 6);
			}
			// Rangliste(3, ...) runs for the previous Mitspieler and Rangliste(1, ...) for the new
			// one. Language and Positionsmodus are compared before and after, so changes made by
			// that call update the related menus.
			if (BLEGlobals.Mitsp_Alt != BLEGlobals.Mitspieler.Mitsp)
			{
				if (BLEGlobals.Mitsp_Alt != -1)
				{
					BLEProcs.Rangliste(3, BLEGlobals.Mitsp_Alt);
				}
				int user_Language = BGlobals.User_Language;
				num = BLEGlobals.Positionsmodus;
				BLEProcs.Rangliste(1, BLEGlobals.Mitspieler.Mitsp);
				if (user_Language != this.BGlobals.User_Language)
				{
					BLEGlobals.Neue_User_Language = true;
				}
				if (BLEGlobals.Mitsp_Alt_Klangthema != BLEGlobals.Klangthema)
				{
					// Klangthema 0 maps to menu item 8; any other value N maps to item N - 1.
					if (BLEGlobals.Klangthema == 0)
					{
						i = 8;
					}
					else
					{
						i = BLEGlobals.Klangthema - 1;
					}
					BLEGlobals.Blocker_Ebenen.KlangthemaMenueOnClick(BLEGlobals.KlangthemaMenueItems[i], null);
					BLEGlobals.Mitsp_Alt_Klangthema = BLEGlobals.Klangthema;
				}
				if (num != BLEGlobals.Positionsmodus)
				{
					// Positionsmodus values map to menu items starting at 2, so Positionsmodus 2
					// selects item 0.
					i = BLEGlobals.Positionsmodus - 2;
					BLEGlobals.Blocker_Ebenen.ZuhoererpositionMenueOnClick(BLEGlobals.ZuschauerpositionMenueItems[i], null);
				}
				BLEGlobals.Mitsp_Alt = BLEGlobals.Mitspieler.Mitsp;
			}
			// A new round starts when Mitsp returns to 0. Mauer_Index advances and wraps from 51
			// back to 1, or is fixed at 36 in TESTVERSION. SteinGrFaktor is drawn from 1 to 6 when
			// variable.
			if (BLEGlobals.Mitspieler.Mitsp == 0)
			{
				if (!this.BGlobals.TESTVERSION)
				{
					if ((BLEGlobals.Gr_Init & 2) == 0)
					{
						this.BLEGlobals.Mauer_Index++;
					}
				}
				else
				{
					this.BLEGlobals.Mauer_Index = 36;
				}
				if (this.BLEGlobals.Mauer_Index <= 0 || this.BLEGlobals.Mauer_Index > 50)
				{
					this.BLEGlobals.Mauer_Index = 1;
				}
				if (this.BLEGlobals.SteinGrVariabel)
				{
					this.BLEGlobals.SteinGrFaktor = this.BGlobals.rand.Next(6) + 1;
				}
			}
			this.Spielstufe_Einstellen(this.BLEGlobals.Spielstufe);
			this.Spielabwandlungen();
		}

		/// <summary>
		/// Stages 0 to 4 overwrite the preset fields, while stage 5 leaves them unchanged and only
		/// records Spielstufe_Real. Chained assignments give both fields the same value, for
		/// example Kv_variabel and Kugel_v both 1.
		/// </summary>
		private void Spielstufe_Einstellen(int Spielstufe)
		{
			switch (Spielstufe)
			{
				case 0:
				{
					this.BLEGlobals.BlockerGrVariabel = this.BLEGlobals.BlGrXFaktor = 6;
					this.BLEGlobals.Kv_dynamisch = this.BLEGlobals.Kv_dynamisch & 255;
					this.BLEGlobals.Kv_variabel = this.BLEGlobals.Kugel_v = 1;
					this.BLEGlobals.Kv_impulsiv = false;
					this.BLEGlobals.KgGrvariabel = this.BLEGlobals.KgGrFaktor = 6;
					this.BLEGlobals.Mit_Schwerkraft = false;
					this.BLEGlobals.BLESkfVariabel = this.BLEGlobals.BLESchwerkraftfaktor = 1;
					this.BLEGlobals.BH_Faktor_Variabel = true;
					this.BLEGlobals.Blocker_Hoehen_Faktor = 0;
					this.BLEKugel_Objektzeit = 9;
					break;
				}
				case 1:
				{
					this.BLEGlobals.BlockerGrVariabel = this.BLEGlobals.BlGrXFaktor = 5;
					this.BLEGlobals.Kv_dynamisch = this.BLEGlobals.Kv_dynamisch & 255;
					this.BLEGlobals.Kv_variabel = this.BLEGlobals.Kugel_v = 2;
					this.BLEGlobals.Kv_impulsiv = false;
					this.BLEGlobals.KgGrvariabel = this.BLEGlobals.KgGrFaktor = 5;
					this.BLEGlobals.Mit_Schwerkraft = false;
					this.BLEGlobals.BLESkfVariabel = this.BLEGlobals.BLESchwerkraftfaktor = 1;
					this.BLEGlobals.BH_Faktor_Variabel = true;
					this.BLEGlobals.Blocker_Hoehen_Faktor = 1;
					this.BLEKugel_Objektzeit = 8;
					break;
				}
				case 2:
				{
					this.BLEGlobals.BlockerGrVariabel = this.BLEGlobals.BlGrXFaktor = 5;
					this.BLEGlobals.Kv_dynamisch = this.BLEGlobals.Kv_dynamisch & 255;
					this.BLEGlobals.Kv_variabel = this.BLEGlobals.Kugel_v = 3;
					this.BLEGlobals.Kv_impulsiv = false;
					this.BLEGlobals.KgGrvariabel = this.BLEGlobals.KgGrFaktor = 4;
					this.BLEGlobals.Mit_Schwerkraft = true;
					this.BLEGlobals.BLESkfVariabel = 0;
					this.BLEGlobals.BLESchwerkraftfaktor = 2;
					this.BLEGlobals.BH_Faktor_Variabel = true;
					this.BLEGlobals.Blocker_Hoehen_Faktor = 2;
					this.BLEKugel_Objektzeit = 7;
					break;
				}
				case 3:
				{
					this.BLEGlobals.BlockerGrVariabel = this.BLEGlobals.BlGrXFaktor = 4;
					this.BLEGlobals.Kv_dynamisch = this.BLEGlobals.Kv_dynamisch & 255;
					this.BLEGlobals.Kv_variabel = this.BLEGlobals.Kugel_v = 3;
					this.BLEGlobals.Kv_impulsiv = true;
					this.BLEGlobals.KgGrvariabel = 0;
					this.BLEGlobals.KgGrFaktor = 4;
					this.BLEGlobals.Mit_Schwerkraft = true;
					this.BLEGlobals.BLESkfVariabel = this.BLEGlobals.BLESchwerkraftfaktor = 2;
					this.BLEGlobals.BH_Faktor_Variabel = true;
					this.BLEGlobals.Blocker_Hoehen_Faktor = 3;
					this.BLEKugel_Objektzeit = 6;
					break;
				}
				case 4:
				{
					this.BLEGlobals.BlockerGrVariabel = this.BLEGlobals.BlGrXFaktor = 4;
					this.BLEGlobals.Kv_dynamisch = 1 | 256;
					this.BLEGlobals.Kv_variabel = this.BLEGlobals.Kugel_v = 3;
					this.BLEGlobals.Kv_impulsiv = true;
					this.BLEGlobals.KgGrvariabel = 0;
					this.BLEGlobals.KgGrFaktor = 3;
					this.BLEGlobals.Mit_Schwerkraft = true;
					this.BLEGlobals.BLESkfVariabel = this.BLEGlobals.BLESchwerkraftfaktor = 3;
					this.BLEGlobals.BH_Faktor_Variabel = true;
					this.BLEGlobals.Blocker_Hoehen_Faktor = 4;
					this.BLEKugel_Objektzeit = 5;
					break;
				}
				case 5:
				{
					break;
				}
			}
			this.BLEGlobals.Spielstufe_Real = Spielstufe;
		}

		/// <summary>
		/// single is 175 - 15 * SteinGrFaktor. Example: factor 3 gives single 130 and
		/// SteinKoordMult 1.3. KugelRect 800x600 gives SteinGrMult 6.15 and 4.62, and KgGrFaktor 4
		/// gives Kugel_d_min (int)(4.62 * 4 * 1.2) = 22, never below 11. BlGrXFaktor 5 then gives
		/// BlGr.X 115 and BlGr.Y 115 * 600 / 800 = 86.
		/// </summary>
		private void Spielabwandlungen()
		{
			float single = (float)(175 - this.BLEGlobals.SteinGrFaktor * 15);
			this.SteinKoordMult = Math.Max(single / 100f, 1f);
			this.SteinGrMult.X = Math.Max((float)(this.BLEGlobals.KugelRect.Width / single), 1f);
			this.SteinGrMult.Y = Math.Max((float)(this.BLEGlobals.KugelRect.Height / single), 1f);
			this.SteinGrMult.Z = Math.Max((float)(this.BLEGlobals.Raumtiefe.Y / single), 1f);
			this.BLEGlobals.Kugel_d_min = (int)(Math.Min(this.SteinGrMult.X, this.SteinGrMult.Y) * (float)this.BLEGlobals.KgGrFaktor * 1.2f);
			if (this.BLEGlobals.Kugel_d_min < 11)
			{
				this.BLEGlobals.Kugel_d_min = 11;
			}
			if (this.BLEGlobals.BlockerGrVariabel != 0)
			{
				this.BLEGlobals.BlGrXFaktor = Math.Max(this.BLEGlobals.BlockerGrVariabel, 2);
			}
			this.BLEGlobals.BlGr.X = (int)(5f * Math.Min(this.SteinGrMult.X, this.SteinGrMult.Y) * (float)this.BLEGlobals.BlGrXFaktor);
			this.BLEGlobals.BlGr.Y = this.BLEGlobals.BlGr.X * this.BLEGlobals.KugelRect.Height / this.BLEGlobals.KugelRect.Width;
			// Blocker_Pos.Z is Blocker_Hoehen_Faktor sixths of half the depth minus three minimum
			// diameters, so stage 0 sets it to 0.
			int num = this.BLEGlobals.Raumtiefe.Y / 2 - 3 * this.BLEGlobals.Kugel_d_min;
			this.BLEGlobals.Blocker_Pos.Z = this.BLEGlobals.Blocker_Hoehen_Faktor * num / 6;
			this.BLEGlobals.Blocker_Raumtiefe = this.BLEGlobals.Raumtiefe.Y - this.BLEGlobals.Blocker_Pos.Z;
			this.BLEGlobals.CursorRect.X = this.BLEGlobals.ScrClRect.Left + this.BLEGlobals.KugelRect.Left;
			this.BLEGlobals.CursorRect.Y = this.BLEGlobals.ScrClRect.Top + this.BLEGlobals.KugelRect.Top;
			// CursorRect is the range of positions for the blocker's corner, so the blocker stays
			// inside KugelRect; it starts centred horizontally and flush with the bottom.
			this.BLEGlobals.CursorRect.Width = this.BLEGlobals.KugelRect.Width - this.BLEGlobals.BlGr.X + 1;
			this.BLEGlobals.CursorRect.Height = this.BLEGlobals.KugelRect.Height - this.BLEGlobals.BlGr.Y + 1;
			this.BLEGlobals.Blocker_Pos.X = this.BLEGlobals.CursorRect.Width / 2;
			this.BLEGlobals.Blocker_Pos.Y = this.BLEGlobals.KugelRect.Bottom - this.BLEGlobals.BlGr.Y;
			this.BLEGrafik.BLE_Blockergrafik(this.BLEGlobals.Blocker_Pos, this.BLEGlobals.BlGr);
			// A nonzero Kv_variabel resets Kugel_v outside the init state, which undoes
			// Spielvariation speed changes on each rebuild.
			if (this.BLEGlobals.Kv_variabel != 0 && (this.BLEGlobals.Gr_Init & 2) == 0)
			{
				this.BLEGlobals.Kugel_v = this.BLEGlobals.Kv_variabel;
			}
			if (this.BLEGlobals.BLESkfVariabel != 0)
			{
				this.BLEGlobals.BLESchwerkraftfaktor = this.BLEGlobals.BLESkfVariabel;
			}
            // The settings dialog is reloaded either in the MDI parent, when that dialog is owned
            // by this form, or in the form's own dialog when there is no such parent.
            TheaterPrj.ALMEZO_THEATER mdiParent = this.BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
			if (mdiParent != null && mdiParent.TheaterGlobals.BLEbenen_Dialog != null && mdiParent.TheaterGlobals.BLEbenen_Dialog.Owner == this.BLEGlobals.Blocker_Ebenen)
			{
				mdiParent.TheaterGlobals.BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);
			}
			else if (mdiParent == null && this.BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog != null)
			{
				this.BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The method pauses, sets Pause_Aussetzen for the next tick, records the ranking and shows
		/// the dialog. It then blocks this thread in 100-step pauses until BestenlisteDialogAnzeige
		/// becomes false, and only then stops sound 11 and zeroes the score.
		/// </summary>
		private void BLE_Kugel_Aus()
		{
			this.BGlobals.Pause = true;
			this.BLEProcs.RMausTaste(null);
			this.BGlobals.Pause_Aussetzen = true;
			this.BLEProcs.Rangliste(2, this.BLEGlobals.Mitspieler.Mitsp);
			BASIS_GLOBALS.Point3D point3;
			point3.X = BLEGlobals.KugelRect.Width / 2;
			point3.Y = BLEGlobals.KugelRect.Height / 2;
			point3.Z = (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X) / 2;
			BASIS_GLOBALS.Point3D point32;
			point32.X = point32.Y = point32.Z = 0;
			BLEGlobals.DSound.Sound_Play(11, true, false, true, point3, point32); 
			BLEGlobals.BestenlisteDialogAnzeige = true;
			BLEProcs.Dialogformanzeige();
			while (BLEGlobals.BestenlisteDialogAnzeige)
			{
				BGlobals.BPrj.Arbeitsthread_pausieren(100);
			}
			BLEGlobals.DSound.Klangstopp(11);
			BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] = 0;
		}

		/// <summary>
		/// Number 0 picks one of 1 to 8 at random. Each variation moves one setting by a single
		/// step within bounds: BlGrXFaktor between 2 and min(BlockerGrVariabel, 6), Kugel_v between
		/// Kv_variabel and 6, and BLESchwerkraftfaktor between BLESkfVariabel and 6.
		/// </summary>
		public void Spielvariation(int Variations_Nr)
		{
			int i = Variations_Nr;
			if (Variations_Nr == 0)
			{
				i = BGlobals.rand.Next(8) + 1;
			}
			// A shrink request at the minimum width becomes a grow request, so variation 2 still
			// has an effect where possible.
			if (i == 2 && this.BLEGlobals.BlockerGrVariabel != 0 && this.BLEGlobals.BlGrXFaktor <= 2)
			{
				i = 1;
			}
			int PX;
			switch (i)
			{
				case 1:
				{
					if (this.BLEGlobals.BlockerGrVariabel != 0 && this.BLEGlobals.BlGrXFaktor < this.BLEGlobals.BlockerGrVariabel && this.BLEGlobals.BlGrXFaktor < 6)
					{
						float f = Math.Min(this.SteinGrMult.X, this.SteinGrMult.Y);
                        BLOCKER_GLOBALS bLEGlobals = BLEGlobals;
						PX = bLEGlobals.BlGrXFaktor + 1;
                        bLEGlobals.BlGrXFaktor = PX;
                        this.BLEGlobals.BlGr.X = (int)(5f * f * (float)(PX));
                        this.BLEGlobals.BlGr.Y = this.BLEGlobals.BlGr.X * this.BLEGlobals.KugelRect.Height / this.BLEGlobals.KugelRect.Width;
					}
					break;
				}
				case 2:
				{
					if (this.BLEGlobals.BlockerGrVariabel != 0 && this.BLEGlobals.BlGrXFaktor > 2)
					{
						float f1 = Math.Min(this.BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.X, this.BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.Y);
						BLOCKER_GLOBALS bLEGlobals = BLEGlobals;
						PX = bLEGlobals.BlGrXFaktor - 1;
                        bLEGlobals.BlGrXFaktor = PX;
                        this.BLEGlobals.BlGr.X = (int)(5f * f1 * (float)(PX));
                        this.BLEGlobals.BlGr.Y = this.BLEGlobals.BlGr.X * this.BLEGlobals.KugelRect.Height / this.BLEGlobals.KugelRect.Width;
					}
					break;
				}
				case 3:
				{
					if (this.BLEGlobals.Kv_variabel != 0 && this.BLEGlobals.Kugel_v < 6)
					{
						this.BLEGlobals.Kugel_v++;
					}
					break;
				}
				case 4:
				{
					if (this.BLEGlobals.Kv_variabel != 0 && this.BLEGlobals.Kugel_v > this.BLEGlobals.Kv_variabel && this.BLEGlobals.Kugel_v > 1)
					{
						this.BLEGlobals.Kugel_v--;
					}
					break;
				}
				case 5:
				{
					if (this.BLEGlobals.BLESkfVariabel != 0 && this.BLEGlobals.BLESchwerkraftfaktor < 6)
					{
						this.BLEGlobals.BLESchwerkraftfaktor++;
					}
					break;
				}
				case 6:
				{
					if (this.BLEGlobals.BLESkfVariabel != 0 && this.BLEGlobals.BLESchwerkraftfaktor > this.BLEGlobals.BLESkfVariabel && this.BLEGlobals.BLESchwerkraftfaktor > 1)
					{
						this.BLEGlobals.BLESchwerkraftfaktor--;
					}
					break;
				}
				case 7:
				{
					this.BLEGlobals.Kv_impulsiv = true;
					break;
				}
				case 8:
				{
					this.BLEGlobals.Kv_impulsiv = false;
					break;
				}
			}
			// Gravity changes (5, 6) refresh the dialog through Basis2_Init, speed and Kv_impulsiv
			// changes (3, 4, 7, 8) through Basis_Init, and blocker size changes (1, 2) refresh
			// nothing.
			if (i == 5 || i == 6)
			{
                TheaterPrj.ALMEZO_THEATER mdiParent = this.BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
				if (mdiParent != null && mdiParent.TheaterGlobals.BLEbenen_Dialog != null && mdiParent.TheaterGlobals.BLEbenen_Dialog.Owner == this.BLEGlobals.Blocker_Ebenen)
				{
					mdiParent.TheaterGlobals.BLEbenen_Dialog.Basis2_Init(true, false, false);
					return;
				}
				if (mdiParent == null && this.BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog != null)
				{
					this.BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog.Basis2_Init(true, false, false);
				}
			}
			else if (i >= 3 && i <= 8)
			{
                TheaterPrj.ALMEZO_THEATER jKWARETHEATER = this.BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
				if (jKWARETHEATER != null && jKWARETHEATER.TheaterGlobals.BLEbenen_Dialog != null && jKWARETHEATER.TheaterGlobals.BLEbenen_Dialog.Owner == this.BLEGlobals.Blocker_Ebenen)
				{
					jKWARETHEATER.TheaterGlobals.BLEbenen_Dialog.Basis_Init(true, false, false);
					return;
				}
				if (jKWARETHEATER == null && this.BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog != null)
				{
					this.BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog.Basis_Init(true, false, false);
				}
			}
		}
	}
}
