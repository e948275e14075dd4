using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace Theater.Tests
{
    public class BasisTests
    {
        [Fact]
        public void Start_ohne_Theater_liest_und_schreibt_Initdatei()
        {
            string datei = Path.Combine(Application.StartupPath, "Init_Daten", "Init_Daten.bin");
            File.Delete(datei);
            var f = UI.Run(() => { var p = new BASISPROJEKT(); p.Show(); return p; });
            UI.Warten(500);
            Assert.Contains(UI.Meldungen, m => m.Contains("Initialisierungsdaten"));
            UI.Run(() => f.Close());
            Assert.True(File.Exists(datei), datei);
        }
    }
}
