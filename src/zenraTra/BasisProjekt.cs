/*
 * Starts the Windows Forms application and holds the shared state and localized texts it uses.
 * Main hooks the AppDomain and UI-thread exception events, creates the BASISPROJEKT form and runs
 * the message loop on it. Both handlers and Main's own catch pass the exception to that form's
 * Ausnahmeprotokollierung. BASIS_GLOBALS gathers fields other code shares (graphics, menus, status
 * bar, panel, file position) and defines two value structs for 3D points; its Pause and
 * StBarAnzeige setters push each change on to the form or the menu. Its base class BASIS_TEXTE
 * fills static text tables indexed by language row and text column, and it refills them on every
 * construction of BASIS_GLOBALS, before that constructor's body runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;


using DirectDraw = Microsoft.DirectX.DirectDraw;
using DirectSound = Microsoft.DirectX.DirectSound;
using AudioVideoPlayback = Microsoft.DirectX.AudioVideoPlayback;






namespace zenraTra
{
    /// <summary>
    /// Static entry class whose only state is the form reference that the exception handlers and
    /// the catch block need.
    /// </summary>
    [CLSCompliant(true)]
    public static class BPRJMAINCLASS
    {
        /// <summary>
        /// STAThread makes the main thread a single-threaded COM apartment, which Windows Forms
        /// requires for dialogs, the clipboard and drag-and-drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Both events are hooked before the form is built. UnhandledException covers
                // exceptions no code catches on any thread. ThreadException covers those raised
                // while Application.Run dispatches window messages.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                // The form goes into the static field before Run, so the handlers and the catch
                // below can reach its logging method.
                BPrj = new BASISPROJEKT();
                // Shows the form and pumps messages; it returns only when that form closes.
                Application.Run(BPrj);
            }
            catch (Exception e)
            {
                // If the BASISPROJEKT constructor threw, BPrj is still null, so the exception text
                // goes to a plain message box instead of the form's log.
                if (BPrj != null)
                    BPrj.Ausnahmeprotokollierung(e, true);
                else
                    MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Receives exceptions that no code caught, on any thread of the application domain.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
        {
            // The as cast yields null when the thrown object is not an Exception, and that null is
            // passed on unchanged.
            Exception e = uexcea.ExceptionObject as Exception;

            BPrj.Ausnahmeprotokollierung(e, true);
        }
        /// <summary>
        /// Windows Forms calls this for exceptions raised while handling messages on the UI thread,
        /// instead of letting them leave Application.Run.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs thexcea)
        {
            Exception e = thexcea.Exception;

            BPrj.Ausnahmeprotokollierung(e, true);
        }


        /// <summary>
        /// Set once in Main and read by both handlers; it stays null until the BASISPROJEKT
        /// constructor has returned.
        /// </summary>
        private static BASISPROJEKT BPrj;
    }



    /// <summary>
    /// Class BASIS_GLOBALS
    /// Globale Variable und Methoden.
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_GLOBALS : BASIS_TEXTE
    {

        /////////////////////////////////////////////////////////////////////
        // Allgemeine Methoden
        
        /// <summary>
        /// Struktur für 3D-Koordinaten.
        /// </summary>
        public struct Point3D
        {
            public int X;
            public int Y;
            public int Z;

            /// <summary>
            /// Plain value type: copies are independent, and the default value is (0, 0, 0).
            /// </summary>
            public Point3D(int x, int y, int z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            /// <summary>
            /// Component-wise comparison: (1, 2, 3) == (1, 2, 3) is true, while (1, 2, 3) == (1, 2,
            /// 4) is false because Z differs.
            /// </summary>
            public static bool operator ==(Point3D A, Point3D B)
            {
                if (A.X == B.X && A.Y == B.Y && A.Z == B.Z)
                    return true;

                return false;
            }

            public static bool operator !=(Point3D A, Point3D B)
            {
                // Defined as the negation of ==, so the two operators always give opposite answers
                // for the same pair.
                if (A == B)
                    return false;

                return true;
            }

            public override bool Equals(Object obj)
            {
                // Null or a boxed value of any other type gives false here, before the unboxing
                // cast below could throw.
                if (!(obj is Point3D))
                    return false;

                return (this == (Point3D)obj);
            }

            public override int GetHashCode()
            {
                // Delegates to the ValueType implementation instead of combining X, Y and Z in
                // this method.
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Struktur für 3D-Gleitkommakoordinaten.
        /// </summary>
        public struct PointF3D
        {
            public float X;
            public float Y;
            public float Z;

            /// <summary>
            /// Float counterpart of Point3D with the same equality rules.
            /// </summary>
            public PointF3D(float x, float y, float z)
            {
                X = x;
                Y = y;
                Z = z;
            }

            public static bool operator ==(PointF3D A, PointF3D B)
            {
                // Exact float comparison with no tolerance, so values that differ only by rounding
                // count as unequal. A NaN component makes this false even against the same point,
                // so such a point is not equal to itself under == or Equals.
                if (A.X == B.X && A.Y == B.Y && A.Z == B.Z)
                    return true;

                return false;
            }

            public static bool operator !=(PointF3D A, PointF3D B)
            {
                if (A == B)
                    return false;

                return true;
            }

            public override bool Equals(Object obj)
            {
                // As in Point3D: null or any other type gives false before the cast.
                if (!(obj is PointF3D))
                    return false;

                return (this == (PointF3D)obj);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }



        /////////////////////////////////////////////////////////////////////
        // Konstruktor

        /// <summary>
        /// Der Konstruktor.
        /// </summary>
        public BASIS_GLOBALS(BASISPROJEKT BasisProjekt)
        {
            // When this body runs, the BASIS_TEXTE constructor has already refilled the static
            // text tables. BPrj is stored first because the Pause setter calls into it.
            BPrj = BasisProjekt;

            // One generator for the whole object. Seeded once from the system clock, so the
            // sequence differs from run to run.
            rand = new Random();

            EreignisAbfrageMax = 50;

            // Index 1 selects the second row of the text tables, which BASIS_TEXTE fills with the
            // English strings. Valid indices are 0 to 5; any other value throws
            // IndexOutOfRangeException on lookup.
            User_Language = Help_Language = 1;

            // Goes through the setter. BasisHauptMenue is still null at this point, so only the
            // backing field changes and the menu check mark is left alone.
            StBarAnzeige = true;

            BasisHauptMenueAnzeige = true;

            // Switched on by default here.
            Ausnahmemeldung = true;
        }



        /////////////////////////////////////////////////////////////////////
        // Basis-Variablen und Userdaten

        public bool TESTVERSION = true;

        public bool Kontrollmethode_Ok;

        /// <summary>
        /// Zeiger auf das BASISPROJEKT.
        /// </summary>
        public BASISPROJEKT BPrj;

        public StreamWriter SWriter;

        /// <summary>
        /// Zähler für Ausnahmen.
        /// </summary>
        public int catch_Ausnahmen;

        public bool Ausnahmemeldung;

        /// <summary>
        /// Endloser Zufallsgenerator.
        /// </summary>
        public Random rand;

        public int EreignisAbfrageMax;

        public bool SymbolSize;


        /////////////////////////////////////////////////////////////////////
        // Grafikelemente

        public Graphics GDIPlus;
        public Size GDIPlusClientSize;

        public Bitmap BasisBitmap;
        public Graphics BitmapGrafik;

        public int GrafikQualitaet;
        public int PixelOffset;

        public int AufrufFilterAnz;


        /////////////////////////////////////////////////////////////////////
        // Menüelemente

        /// <summary>
        /// Das Hauptmenue für die Anwendung.
        /// </summary>
        public MenuStrip BasisHauptMenue;
        /// <summary>
        /// Item arrays for the main menu; the StBarAnzeige setter indexes BasisMenueItems directly.
        /// </summary>
        public ToolStripMenuItem[] HauptMenueItems;
        public bool BasisHauptMenueAnzeige;
        public ToolStripMenuItem[] ProgrammMenueItems;
        public ToolStripMenuItem[] BasisMenueItems;
        public ToolStripMenuItem[] HilfeMenueItems;

        public int Help_Language;
        public ToolStripMenuItem[] SpracheMenueItems;

        public int User_Language;
        public ToolStripMenuItem[] HtSpracheMenueItems;


        /// <summary>
        /// Context menu and its items, kept alongside the main menu.
        /// </summary>
        public ContextMenuStrip BasisKontextMenue;
        public ToolStripMenuItem[] KontextMenueItems;

        public bool Pause_Aussetzen;
        public bool Multimedia_Anzeige;

        /// <summary>
        /// Backing field for Pause; the getter returns it without side effects.
        /// </summary>
        private bool Pause_Privat;
        public bool Pause
        {
            set
            {
                // The field is set before Pause_Methode runs, so that method reads the new value
                // through Pause. The method is called on every assignment, even when the value
                // does not change.
                Pause_Privat = value;

                BPrj.Pause_Methode(value);
            }
            get
            {
                return Pause_Privat;
            }
        }


        /// <summary>
        /// Die allgemeine Statuszeile für die Anwendung.
        /// </summary>
        public StatusBar StBar;

        /// <summary>
        /// Backing field for StBarAnzeige; it is updated whether or not a menu exists.
        /// </summary>
        private bool StBarAnzeige_Privat;
        public bool StBarAnzeige
        {
            set
            {
                StBarAnzeige_Privat = value;

                // Once the main menu exists, the check mark of item 5 in BasisMenueItems mirrors
                // the flag. BasisMenueItems must then hold at least six items, or an
                // IndexOutOfRangeException follows.
                if (BasisHauptMenue != null)
                    BasisMenueItems[5].Checked = value;
            }
            get
            {
                return StBarAnzeige_Privat;
            }
        }


        /////////////////////////////////////////////////////////////////////
        // Panelfunktionen

        /// <summary>
        /// Ein allgemeinen Panel für die Anwendung.
        /// </summary>
        public Panel FormPanel;
        /// <summary>
        /// Scroll bar settings for the panel, kept next to FormPanel.
        /// </summary>
        public VScrollProperties VSProps;
        public HScrollProperties HSProps;

        public bool Originalgroesse;
        public bool Grafik_Anzeige;


        /////////////////////////////////////////////////////////////////////
        // Dateifunktionen

        /// <summary>
        /// Für RichTextBox-Datei-Funktionen.
        /// </summary>
        public int DialogSeite;

        /// <summary>
        /// Variable für aktuelle Dateiposition.
        /// </summary>
        public long FileStreamPos;


        /////////////////////////////////////////////////////////////////////
        // Thread-Funktionen

        public int ProgrammNr;


    }


    /// <summary>
    /// Class BASIS_TEXTE
    /// Sprachtexte.
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_TEXTE : BASIS_MENUE_TEXTE
    {
        /// <summary>
        /// Rows are language indices 0 to 5, filled in the order German, English, Spanish,
        /// Portuguese, Italian, French; columns are text numbers 0 to 8. The table is static, so
        /// all instances share it and each new instance rewrites the same entries.
        /// </summary>
        public static string[,] BasisTexte = new string[6, 9];
        /// <summary>
        /// Eight message texts per language, indexed [language, message] with the same row order as
        /// BasisTexte.
        /// </summary>
        public static string[,] MessageBoxTexte = new string[6, 8];


        /// <summary>
        /// BASISPROJEKT-Texte.
        /// </summary>
        public BASIS_TEXTE()
        {
            // Row 0, German. Column 0 is the title, 1 the about text built with
            // Environment.NewLine, 2 the ready text, and 3 to 8 short descriptions of the menu
            // choice, file name, video size, picture size, video progress and audio progress.
            BasisTexte[0, 0] = "Basisprogramm";
            BasisTexte[0, 1] = ".Net-Basisprojekt 5.0" + Environment.NewLine + "Workspace als Basis für weitere Projekte" + Environment.NewLine + Environment.NewLine + "(c) 2020 Nordhafen-Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Bitte besuchen Sie unsere Seite für Entwickler";
            BasisTexte[0, 2] = "Basisprogramm bereit...";
            BasisTexte[0, 3] = "Erläuterungen zur Menü-Auswahl";
            BasisTexte[0, 4] = "der Name der angezeigten Datei";
            BasisTexte[0, 5] = "die Videogröße";
            BasisTexte[0, 6] = "die Bildgröße";
            BasisTexte[0, 7] = "der Videoablauf";
            BasisTexte[0, 8] = "der Audioablauf";

            // Row 1, English, same column order; the BASIS_GLOBALS constructor selects this row by
            // default.
            BasisTexte[1, 0] = "Basis Program";
            BasisTexte[1, 1] = ".Net Basisprojekt 5.0" + Environment.NewLine + "Workspace as basis of further projects" + Environment.NewLine + Environment.NewLine + "(c) 2020 Nordhafen-Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Please visit our side for developers";
            BasisTexte[1, 2] = "Basis program ready...";
            BasisTexte[1, 3] = "Explanations to the menu-selection";
            BasisTexte[1, 4] = "the name of the displayed file";
            BasisTexte[1, 5] = "the video size";
            BasisTexte[1, 6] = "the picture sice";
            BasisTexte[1, 7] = "the video process";
            BasisTexte[1, 8] = "the audio process";

            // Row 2, Spanish, same column order.
            BasisTexte[2, 0] = "Programa de la base ";
            BasisTexte[2, 1] = ".Net Basisprojekt 5.0" + Environment.NewLine + "Workspace como la base de proyectos extensos" + Environment.NewLine + Environment.NewLine + "(c) 2020 Nordhafen-Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Por favor visite nuestro lado para diseñadores";
            BasisTexte[2, 2] = "Programa de la base dispuesto...";
            BasisTexte[2, 3] = "Explicaciones al menú-selección";
            BasisTexte[2, 4] = "el nombre del archivo mostrado";
            BasisTexte[2, 5] = "el tamaño del video";
            BasisTexte[2, 6] = "el tamaño de la imagen";
            BasisTexte[2, 7] = "el proceso de vídeo";
            BasisTexte[2, 8] = "el proceso de audio";

            // Row 3, Portuguese, same column order.
            BasisTexte[3, 0] = "Programa de base";
            BasisTexte[3, 1] = ".Net Basisprojekt 5.0" + Environment.NewLine + "Workspace como base de projetos adicionais" + Environment.NewLine + Environment.NewLine + "(c) 2020 Nordhafen-Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Por favor visita nosso lado para fomentador";
            BasisTexte[3, 2] = "Programa de base disposto...";
            BasisTexte[3, 3] = "Explicações para a cardápio-seleção";
            BasisTexte[3, 4] = "o nome do arquivo exibido";
            BasisTexte[3, 5] = "o tamanho do video";
            BasisTexte[3, 6] = "o tamanho da imagem";
            BasisTexte[3, 7] = "o processo de vídeo";
            BasisTexte[3, 8] = "o processo de áudio";

            // Row 4, Italian, same column order.
            BasisTexte[4, 0] = "Programma di base";
            BasisTexte[4, 1] = ".Net Basisprojekt 5.0" + Environment.NewLine + "Workspace come base di favorisca progetti" + Environment.NewLine + Environment.NewLine + "(c) 2020 Nordhafen-Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Per favore visiti il nostro lato per sviluppatore";
            BasisTexte[4, 2] = "Programma di base disposto...";
            BasisTexte[4, 3] = "Spiegazioni alla menu-selezione";
            BasisTexte[4, 4] = "il nome del file visualizzato";
            BasisTexte[4, 5] = "la dimensione del video";
            BasisTexte[4, 6] = "la dimensione dell'immagine";
            BasisTexte[4, 7] = "il processo video";
            BasisTexte[4, 8] = "il processo audio";

            // Row 5, French; this is the last row, so 5 is the highest language index that does
            // not throw.
            BasisTexte[5, 0] = "Programme de base";
            BasisTexte[5, 1] = ".Net Basisprojekt 5.0" + Environment.NewLine + "Workspace comme base de projets supplémentaires" + Environment.NewLine + Environment.NewLine + "(c) 2020 Nordhafen-Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "S'il vous plaît visite notre côté pour développeurs";
            BasisTexte[5, 2] = "Programme de base prêt...";
            BasisTexte[5, 3] = "Explications au choix de menu";
            BasisTexte[5, 4] = "le nom du fichier affiché";
            BasisTexte[5, 5] = "la taille de la vidéo";
            BasisTexte[5, 6] = "la taille de l'image";
            BasisTexte[5, 7] = "le processus vidéo";
            BasisTexte[5, 8] = "le processus audio";


            // German messages. These use \n for line breaks, unlike the about texts. Columns: 0
            // file load failure, 1 and 2 init-data open or read failure with substitute data, 3
            // init-data write failure, 4 activation key, 5 exception count suffix, 6 graphics card
            // synchronization, 7 basis bitmap creation.
            MessageBoxTexte[0, 0] = "Die Datei konnte nicht geladen werden !\nWahrscheinlicher Grund: unbekanntes Dateiformat.";
            MessageBoxTexte[0, 1] = "Fehler beim Öffnen oder Erzeugen der Datei\nfür die Initialisierungsdaten des Programms.\nEs werden die Ersatzdaten verwendet.";
            MessageBoxTexte[0, 2] = "Fehler beim Lesen der Initialisierungsdaten.\nEs werden die Ersatzdaten verwendet.";
            MessageBoxTexte[0, 3] = "Fehler beim Schreiben der Initialisierungsdaten.";
            MessageBoxTexte[0, 4] = "Falscher oder fehlender Aktivierungsschlüssel !";
            MessageBoxTexte[0, 5] = " Ausnahmen wurden zusätzlich im Ablauf des Programms gezählt !\n\nBitte beachten Sie auch die Datei mit dem Ausnahmeprotokoll im Programmverzeichnis.";
            MessageBoxTexte[0, 6] = "mit der vorhandenen Grafikkarte\nist keine Synchronisation möglich !";
            MessageBoxTexte[0, 7] = "Fehlerhafte Erzeugung der Basisbitmap!";

            // English messages, same column order; column 5 again starts with a space for a
            // leading count.
            MessageBoxTexte[1, 0] = "The file could not be loaded !\nProbable reason: unknown file format.";
            MessageBoxTexte[1, 1] = "Error when opening or generating the file\nfor the initialization-data of the program.\nIt will be used the substitute-data.";
            MessageBoxTexte[1, 2] = "Error with the reading of the initialization-data.\nIt will be used the substitute-data.";
            MessageBoxTexte[1, 3] = "Error with the writing of the initialization-data.";
            MessageBoxTexte[1, 4] = "Wrong or lacking activation-key !";
            MessageBoxTexte[1, 5] = " exceptions were counted additionally in the course of the program !\n\nPlease heed also the file with the exception-protocol in the program directory.";
            MessageBoxTexte[1, 6] = "with the existing graphic-card,\nno synchronization is possible !";
            MessageBoxTexte[1, 7] = "Incorrect generation of the basis bitmap!";

            // Spanish messages, same column order.
            MessageBoxTexte[2, 0] = "El archivo no se pudo cargar !\nRazón probable: formato de archivo desconocido.";
            MessageBoxTexte[2, 1] = "El error cuando abriendo o generando del archivo\npara los inicialización-datos del programa.\nSe usará los suplente-datos.";
            MessageBoxTexte[2, 2] = "El error con la lectura de los inicialización-datos. Se usará los suplente-datos.";
            MessageBoxTexte[2, 3] = "El error con la escritura de los inicialización-datos.";
            MessageBoxTexte[2, 4] = "¡ Malo o carente activación-llaves !";
            MessageBoxTexte[2, 5] = " contaban Excepciones adicionalmente en el curso del programa !\n\nPor favor también considere el archivo con el excepción-protocolo en el directorio del programa.";
            MessageBoxTexte[2, 6] = "¡con el gráfico-tarjeta existente,\nninguna sincronización es posible!";
            MessageBoxTexte[2, 7] = "¡Generación incorrecta del mapa de bits básico!";

            // Portuguese messages, same column order.
            MessageBoxTexte[3, 0] = "O arquivo não pôde ser carregado !\nRazão provável: formato de arquivo desconhecido.";
            MessageBoxTexte[3, 1] = "Erro quando abrindo ou gerando do arquivo\npara os inicialização-dados do programa.\nSerá usado os substituir-dados.";
            MessageBoxTexte[3, 2] = "Erro com a leitura dos inicialização-dados.\nSerá usado os substituir-dados.";
            MessageBoxTexte[3, 3] = "Erro com a escritura dos inicialização-dados.";
            MessageBoxTexte[3, 4] = "Ativação-chave errado o necessitado !";
            MessageBoxTexte[3, 5] = " contadas exceções adicionalmente no curso do programa !\n\nPor favor também atenda a o arquivo com o exceção-protocolo no diretório de programa.";
            MessageBoxTexte[3, 6] = "com o gráfico-cartão existente,\nnenhum sincronização é possível !";
            MessageBoxTexte[3, 7] = "Geração incorreta do bitmap básico!";

            // Italian messages, same column order.
            MessageBoxTexte[4, 0] = "Il file non può essere caricato !\nMotivo probabile: formato file sconosciuto.";
            MessageBoxTexte[4, 1] = "Errore quando aprendo o generando dell'archivio\nper gli inizializzazione-dati del programma.\nSi userà i sostituto-dati.";
            MessageBoxTexte[4, 2] = "Errore con la lettura degli inizializzazione-dati.\nSi userà i sostituto-dati.";
            MessageBoxTexte[4, 3] = "Errore con la scrittura degli inizializzazione-dati.";
            MessageBoxTexte[4, 4] = "Sbagliato o mancando attivazione-chiave !";
            MessageBoxTexte[4, 5] = " eccezioni furono contate inoltre nel corso del programma !\n\nPer favore osservi anche il file col verbale di eccezione nell'elenco di programma.";
            MessageBoxTexte[4, 6] = "con la grafico-scheda esistente,\nnessuna sincronizzazione è possibile !";
            MessageBoxTexte[4, 7] = "Generazione errata della bitmap di base!";

            // French messages, same column order; with this row all 48 message entries are set.
            MessageBoxTexte[5, 0] = "Le fichier n'a pas pu être chargé !\nRaison probable: format de fichier inconnu.";
            MessageBoxTexte[5, 1] = "L'erreur quand ouvrir ou produire le fichier pour\nl'initialisation données du programme.\nIl sera utilisé le remplaçant données.";
            MessageBoxTexte[5, 2] = "Erreur avec la lecture de l'initialisation fichier.\nIl sera utilisé le remplaçant données.";
            MessageBoxTexte[5, 3] = "Erreur avec l'écriture de l'initialisation données.";
            MessageBoxTexte[5, 4] = "Lésez ou manquer d'activation clé !";
            MessageBoxTexte[5, 5] = " exceptions ont été comptées au cours du programme en outre !\n\nS'il vous plaît faites attention à aussi le fichier avec l'exception protocole dans le répertoire du programme.";
            MessageBoxTexte[5, 6] = "avec la carte graphique existante,\naucune synchronisation n'est possible !";
            MessageBoxTexte[5, 7] = "Génération incorrecte du bitmap de base!";
        }
    }
}
