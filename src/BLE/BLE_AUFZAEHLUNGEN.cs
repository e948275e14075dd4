/** \file
  * \brief Aufzählungen des Blockers, die von Grafik, Dialog und Klang gemeinsam verwendet werden.
  */

namespace BLE
  {
  /// <summary>Neuzeichnen des Showraums (BLOCKER_GLOBALS.Showraum_zeichnen)</summary>
  public enum SHOWRAUM { Geaendert_Grafik = 1, Geaendert_Alle = 2 }

  /// <summary>Neuzeichnen des Showraums aus dem Dialog (= SHOWRAUM)</summary>
  public enum RAUM_ZEICHNEN { Voll = SHOWRAUM.Geaendert_Alle }

  /// <summary>Raumgrafik (BLOCKER_GLOBALS.Raumgrafik = Menüindex)</summary>
  public enum RAUMGRAFIK { PathGradientmuster = 0, Hatchmuster = 1, LinearGradientmuster = 2, Schermetall = 3, TZinneninnenraum = 4 }

  /// <summary>Raumgrafik in der Benennung des Dialogs (= RAUMGRAFIK)</summary>
  public enum RAUM_GRAFIK { Muster1 = RAUMGRAFIK.PathGradientmuster, Muster2 = RAUMGRAFIK.Hatchmuster, Farben = RAUMGRAFIK.LinearGradientmuster, durchsichtig = RAUMGRAFIK.Schermetall, keine = RAUMGRAFIK.TZinneninnenraum }

  /// <summary>Grafikausgabemodus (BLOCKER_GLOBALS.Grafikausgabemodus)</summary>
  public enum GRAFIK { DisplayDoublebuffer = 1, Canvas_Zeichnen = 2 }

  /// <summary>Grafikausgabemodus in der Benennung des Dialogs (= GRAFIK)</summary>
  public enum AUSGABEMODUS { Bitmap = 0, Bildschirm = GRAFIK.DisplayDoublebuffer, Druckerbitmap = GRAFIK.Canvas_Zeichnen }

  /// <summary>Spalten von BLE_TEXTE.KopfleistenTexte</summary>
  public enum KOPFLEISTEN_TEXTE { Rangzeiger = 0, LSchrittzaehler_Rangzeiger = 1, Szaehler_Rangzeiger = 2, ASzaehler_Rangzeiger = 3 }

  /// <summary>Plätze der Bestenliste (BLOCKER_PROCS.Bestwerte)</summary>
  public enum BESTWERTE { Befristet = 0, FlPkt = BLOCKER_GLOBALS.BLANZ - 1 }

  /// <summary>Klangnummern der Spielstandsanzeige (BLE.DIRECTSOUND)</summary>
  public enum SOUND { Hochstandklang = 7, Rangklang = 8, Ranggewonnenklang = 9 }

  /// <summary>Animationsnummern von BLOCKER_GRAFIK.Grafik_Animation</summary>
  public enum ANIMATION { Neuzeichnen = 0, Steinreaktion = 1, Kugelausdehnung = 2 }

  /// <summary>Härtegrenzen der Steine für die Animationsdauer (= BLOCKER_GLOBALS.ST)</summary>
  public enum STEINHP { Weich = BLOCKER_GLOBALS.ST.WENIG, Ziemlich_hart = BLOCKER_GLOBALS.ST.MITTEL, Hart = BLOCKER_GLOBALS.ST.HOCH }

  /// <summary>Bits der dynamischen Kugelgeschwindigkeit (= BLOCKER_GLOBALS.KGDYN)</summary>
  public enum KUGELVAR { Drehungsabhaengig = BLOCKER_GLOBALS.KGDYN.exponentiell, Stilletreppe = BLOCKER_GLOBALS.KGDYN.dynamisch }

  /// <summary>Klangthemen (BLOCKER_GLOBALS.Klangthema; 0 = aus)</summary>
  public enum KLANGTHEMA { Aus = 0, Blocker = 1, Freizeit = 2, Zukunft = 3, Roboter = 4, Popmusik = 5, Oriental = 6, Gipsy = 7, Bizarr = 8 }

  /// <summary>Zuhörerposition (BLOCKER_GLOBALS.Positionsmodus = Menüindex + 2)</summary>
  public enum POSITIONSMODUS { Raummitte = 2, Fahrstuhl = 3, erster_Ball = 4, Blocker = 5 }

  /// <summary>Hilfesprachen (BASIS_GLOBALS.Help_Language)</summary>
  public enum SPRACHE { deu = 1, eng = 2, esp = 3, por = 4, ita = 5, fra = 6, oth = 7 }

  /// <summary>Einträge des Programmmenüs der Basis (BASIS_GLOBALS.ProgrammMenueItems)</summary>
  public enum PROGRAMM_MENUE { Ablaufpause = 0 }

  /// <summary>Einträge des Hilfemenüs der Basis (BASIS_GLOBALS.HilfeMenueItems)</summary>
  public enum HILFE_MENUE { Programminfo = 3 }

  /// <summary>Höchstzahl der Bälle in der Testversion (Vollversion: BLOCKER_GLOBALS.KGANZ_UD_MAX)</summary>
  public enum ANZAHL_BaELE { Testversion = 6 }
  }
