/*
 * Advances a ball animation by one step each time the worker thread calls PPMobile. On the first
 * call after EVVOZO_Init is set, it creates the ball manager. PPMobile_Aufrufkontrolle then
 * recomputes the per-call step Kugelweg whenever BPrj.Sekunden changes or EVVOZO_AKNeu is set.
 * When bit 256 of Kv_dynamisch is set, PPMobile_Dynamisch rescales that step over time. Output is
 * skipped while paused, except for a single step or a pending redraw.
 */
using System;
using zenraTra;

namespace EVVOZO
{
	/// <summary>
	/// Ablaufsteuerung von Perpetuum mobile: wird vom Arbeitsthread je Aufruf über PPMobile() angestoßen
	/// </summary>
	[CLSCompliant(true)]
	public class PPMOBILE
	{
		public PPMDRAWOBJECT_MT EVVOZODrawObj_MT;

		private readonly BASIS_GLOBALS BGlobals;

		private readonly PPMOBILE_GLOBALS EVVOZOGlobals;

		public PPMOBILE_PROCS EVVOZOProcs;

		public PPMKUGELVERW EVVOZOKgVw;

		private float BasisKugelweg;

		public int EVVOZO_Sekunden;

		public int Kugel_Hoch;

		public bool Pause_Merker;

		public float Kugelweg;

		public float Schwerkraftbasis;

		public int EVVOZO_Aufruf_Anz;

		private int EVVOZO_Aufruf_Anz_Sync;

		public PPMOBILE(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE_PROCS PPMobile_Procs, PPMDRAWOBJECT_MT PPMobile_DrawObj_MT)
		{
			this.BGlobals = BasisGlobals;
			this.EVVOZOGlobals = PPMobileGlobals;
			this.EVVOZOProcs = PPMobile_Procs;
			this.EVVOZODrawObj_MT = PPMobile_DrawObj_MT;
			this.Kugelweg = 20;
			this.EVVOZO_Sekunden = 99;
			this.EVVOZO_Aufruf_Anz_Sync = 60;
			this.EVVOZO_Aufruf_Anz = PPMOBILE_GLOBALS.PPMOBILE_FREQUENZ;
		}

		public void PPMobile()
		{
			try
			{
				// 1: Groessen; 2: Objekte bzw. Spielende; 3: variable Kugelgröße; 5: Ballanordnung
				if (EVVOZOGlobals.EVVOZO_Init != 0)
				{
					// Setting EVVOZO_AKNeu forces the next PPMobile_Aufrufkontrolle to recompute
					// the step, and that method reads EVVOZOKgVw.Kugel_Anz, so the manager must
					// exist first.
					EVVOZOKgVw = new PPMKUGELVERW(BGlobals, EVVOZOGlobals, this);
					EVVOZOGlobals.EVVOZO_AKNeu = true;
					EVVOZOGlobals.EVVOZO_Init = 0;
				}
				this.PPMobile_Aufrufkontrolle();
				if (!this.BGlobals.Pause || this.BGlobals.Pause_Aussetzen || EVVOZOGlobals.Showraum_zeichnen > 0)
				{
					// The redraw request is copied and then cleared so it is handled exactly once.
					int Showraum_neu_zeichnen = EVVOZOGlobals.Showraum_zeichnen;
					this.EVVOZOGlobals.Showraum_zeichnen = 0;
					if (this.BGlobals.Pause_Aussetzen)
					{
						// A single step while paused is consumed here and passes false to Ausgabe.
						this.BGlobals.Pause_Aussetzen = false;
						EVVOZOKgVw.Ausgabe(false, Showraum_neu_zeichnen);
					}
					else
					{
						EVVOZOKgVw.Ausgabe(true, Showraum_neu_zeichnen);
					}
					// Spielstand des Reaktionsspiels: Höchstzahl der Bälle
					if (EVVOZOGlobals.Mit_Blocker && EVVOZOKgVw.Kugel_Anz > Kugel_Hoch)
					{
						Kugel_Hoch = EVVOZOKgVw.Kugel_Anz;
					}
				}
			}
			catch (Exception e)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(e, true); }
		}

		private void PPMobile_Aufrufkontrolle()
		{
			if (this.EVVOZO_Sekunden != this.BGlobals.BPrj.Sekunden || this.EVVOZOGlobals.EVVOZO_AKNeu)
			{
				this.EVVOZO_Aufruf_Anz = this.BGlobals.AufrufFilterAnz;
				if (this.EVVOZO_Aufruf_Anz < PPMOBILE_GLOBALS.PPMAUFRUFMIN)
				{
					this.EVVOZO_Aufruf_Anz = PPMOBILE_GLOBALS.PPMAUFRUFMIN;
				}
				// After a reset with SynchronSignal, the call count stored while exactly one ball
				// was present replaces the filtered count.
				if (this.EVVOZOGlobals.EVVOZO_AKNeu && this.EVVOZOGlobals.SynchronSignal)
				{
					this.EVVOZO_Aufruf_Anz = this.EVVOZO_Aufruf_Anz_Sync;
				}
				if (this.EVVOZOGlobals.SynchronSignal && this.EVVOZOKgVw.Kugel_Anz == 1)
				{
					this.EVVOZO_Aufruf_Anz_Sync = this.EVVOZO_Aufruf_Anz;
				}
				// Example: SpfGrmin 400 and EVVOZO_Aufruf_Anz 50 give 400 * 0.5 / 50 = 4 per call.
				Kugelweg = EVVOZOGlobals.SpfGrmin * 0.5f / EVVOZO_Aufruf_Anz;
				// PPMobile_Dynamisch restarts from this unscaled value on every call.
				BasisKugelweg = Kugelweg;
				Schwerkraftbasis = EVVOZOGlobals.EVVOZOSchwerkraftfaktor / 200f;
				EVVOZO_Sekunden = BGlobals.BPrj.Sekunden;
				EVVOZOGlobals.EVVOZO_AKNeu = false;
			}
			if ((EVVOZOGlobals.Kv_dynamisch & 256) != 0)
			{
				PPMobile_Dynamisch();
			}
		}

		// Ballgeschwindigkeit dynamisch: 1 linear, 2 exponentiell, 3 tanzend, 4 sinus
		private void PPMobile_Dynamisch()
		{
			float f;
			DateTime date = DateTime.Now;
			DateTime bPrj_Systemzeit = BGlobals.BPrj.Systemzeit;
			Kugelweg = BasisKugelweg;
			// Ticks are 100 ns units, so dividing by 1E+07 gives seconds. Example: Kugel_v 4,
			// Sekunden 12 and 0.5 s elapsed give 2 * (2 + 0.5) / 5 = 1.0.
			f = 2f * ((float)(BGlobals.BPrj.Sekunden % (EVVOZOGlobals.Kugel_v + 1) + ((date.Ticks - bPrj_Systemzeit.Ticks) / 1E+07f)) / (EVVOZOGlobals.Kugel_v + 1));
			// In every second period f is mirrored (Sekunden 17 gives 17 % 10 = 7 ≥ 5), so f rises
			// and falls like a triangle wave between 0 and 2.
			if (BGlobals.BPrj.Sekunden % (2 * (EVVOZOGlobals.Kugel_v + 1)) >= EVVOZOGlobals.Kugel_v + 1)
			{
				f = 2f - f;
			}
			switch (EVVOZOGlobals.Kv_dynamisch & 255)
			{
				case 1:
					// At f = 0 the base step is kept instead of stopping the balls.
					if (f != 0f)
					{
						Kugelweg *= f;
					}
					break;
				case 3:
					// The random factor ranges from 0.5 to 1.5.
					Kugelweg *= f * (float)(0.5 + BGlobals.rand.NextDouble());
					break;
				case 4:
					Kugelweg *= 1f + (float)Math.Sin(Math.PI * f);
					break;
				default:
					// f = 0, 1 and 2 give factors of about 0.022, 0.224 and 2.24.
					Kugelweg *= (float)Math.Pow(10.0, f - 1.65f);
					break;
			}
			if (Kugelweg <= 0f)
			{
				Kugelweg = 0f;
			}
		}
	}
}
