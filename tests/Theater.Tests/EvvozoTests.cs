using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVVOZO;
using Xunit;
using zenraTra;

namespace Theater.Tests
{
    public class EvvozoTests
    {
        static readonly string Initdatei = Path.Combine(Application.StartupPath, "Init_Daten", "PPMobile_Daten.bin");

        /// <summary>Starts Perpetuum mobile as its start class does (without an init file unless behalten), waits for the first balls.</summary>
        internal static PERPETUUM_MOBILE Starten(Action<PERPETUUM_MOBILE> vorher = null, bool behalten = false)
        {
            if (!behalten) File.Delete(Initdatei);
            var f = UI.Run(() => { var p = new PERPETUUM_MOBILE(); vorher?.Invoke(p); p.Show(); return p; });
            Assert.True(UI.WartenBis(() => f.PPMobile?.EVVOZOKgVw?.First != null), "keine Bälle");
            return f;
        }

        internal static void Schliessen(PERPETUUM_MOBILE f) => UI.Run(() => f.Close());

        [Fact]
        public void Start_zeigt_Showraum_und_bewegt_die_Baelle()
        {
            var f = Starten();
            try
            {
                Assert.Equal(BGlobals(f).ProgrammNr + ". Perpetuum mobile (Testversion)", UI.Run(() => f.Text));
                Assert.NotNull(UI.Run(() => f.Icon));
                var k = UI.Run(() => f.PPMobile.EVVOZOKgVw.First);
                var p0 = k.Pos;
                Assert.True(UI.WartenBis(() => !k.Pos.Equals(p0), 5000), "Ball bewegt sich nicht");
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw.Kugel_Anz == f.EVVOZOGlobals.Kugelmax, 5000));
                Assert.Equal(0, f.EVVOZOGlobals.EVVOZO_Init);
            }
            finally { Schliessen(f); }
        }

        static BASIS_GLOBALS BGlobals(PERPETUUM_MOBILE f) => f.BGlobals;
    }
}
