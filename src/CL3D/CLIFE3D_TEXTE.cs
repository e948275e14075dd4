/*
 * Fills three static string tables with the interface texts in six languages: project texts,
 * status bar labels and message box texts. Each table is indexed [language row, text number]. Rows
 * 0 to 5 are German, English, Spanish, Portuguese, Italian and French, the same order as
 * USER_LANGUAGE, whose values start at 1. The tables are static but filled in the instance
 * constructor, so they stay null until the first instance exists. Every later construction writes
 * the same values again, including each window's CLIFE3D_GLOBALS through its base call.
 */
using System;

namespace CL3D
{
    /// <summary>
    /// Sits between the menu-text base class and CLIFE3D_GLOBALS, so each window's globals object
    /// inherits these tables.
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFE3D_TEXTE : CLIFE3D_MENUE_TEXTE
    {
        /// <summary>
        /// Columns: 0 title, 1 about text, 2 ready message, 3 trial title, 4 caption for the rule
        /// list file name, 5 the word for "program". All three tables have fixed dimensions, so a
        /// seventh language or an extra text needs a larger array; otherwise the assignments throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[,] ProjektTexte = new string[6, 6];

        //--- MessageBoxen
        public static string[,] MessageBoxTexte = new string[6, 10];

        //--- Statusleiste: 0 Generation, 1 Zellen, 2 Ebene, 3 Mausposition, 4 Zustand, 5 ausgestorben, 6 konstant, 7 alternierend, 8 Eingabe, 9 Gestalten
        public static string[,] StatusBarTexte = new string[6, 10];

        /// <summary>
        /// The base menu-text constructor runs before this body. The body then sets every cell of
        /// the 6×6, 6×10 and 6×10 tables, so no entry stays null.
        /// </summary>
        public CLIFE3D_TEXTE()
            : base()
        {
            // Column 0 holds the same title in every row.
            ProjektTexte[0, 0] = "Color 3D LIFE";
            // Column 1 puts a blank line between its two paragraphs by joining two
            // Environment.NewLine values. The message box texts below break lines with a single
            // "\n" instead.
            ProjektTexte[0, 1] = "Das dreidimensionale Spiel des Lebens in Farbe und Klang" + Environment.NewLine + Environment.NewLine + "Bitte besuchen Sie unseren Download-Shop und unsere Seite für Entwickler auf www.vendor.example";
            ProjektTexte[0, 2] = "Color 3D LIFE bereit...";
            // Column 3 is the title variant for the trial edition, translated in each row.
            ProjektTexte[0, 3] = "Color 3D LIFE (Testversion)";
            // Column 4 is the caption used for the rule list file name.
            ProjektTexte[0, 4] = "Dateiname der Rechenregelliste";
            ProjektTexte[0, 5] = "Programm";

            // Row 1, English; the columns mean the same as in row 0.
            ProjektTexte[1, 0] = "Color 3D LIFE";
            ProjektTexte[1, 1] = "The three-dimensional game of life in colour and sound" + Environment.NewLine + Environment.NewLine + "Please visit our Download-Shop and our side for developers on www.vendor.example";
            ProjektTexte[1, 2] = "Color 3D LIFE ready...";
            ProjektTexte[1, 3] = "Color 3D LIFE (Trial version)";
            ProjektTexte[1, 4] = "file name of the rule list";
            ProjektTexte[1, 5] = "Program";

            // Row 2, Spanish.
            ProjektTexte[2, 0] = "Color 3D LIFE";
            ProjektTexte[2, 1] = "El juego tridimensional de la vida en color y sonido" + Environment.NewLine + Environment.NewLine + "Por favor visite nuestro Descargar-tienda y nuestro lado para diseñadores en www.vendor.example";
            ProjektTexte[2, 2] = "Color 3D LIFE dispuesto...";
            ProjektTexte[2, 3] = "Color 3D LIFE (Versión de prueba)";
            ProjektTexte[2, 4] = "nombre de archivo de la lista de reglas";
            ProjektTexte[2, 5] = "Programa";

            // Row 3, Portuguese.
            ProjektTexte[3, 0] = "Color 3D LIFE";
            ProjektTexte[3, 1] = "O jogo tridimensional da vida em cor e som" + Environment.NewLine + Environment.NewLine + "Por favor visita nosso Baixar-loja e nosso lado para fomentador em www.vendor.example";
            ProjektTexte[3, 2] = "Color 3D LIFE disposto...";
            ProjektTexte[3, 3] = "Color 3D LIFE (Versão de teste)";
            ProjektTexte[3, 4] = "nome de arquivo da lista de regras";
            ProjektTexte[3, 5] = "Programa";

            // Row 4, Italian. Its column 2 uses the same ready word as the Portuguese row.
            ProjektTexte[4, 0] = "Color 3D LIFE";
            ProjektTexte[4, 1] = "Il gioco tridimensionale della vita a colori e suono" + Environment.NewLine + Environment.NewLine + "Per favore visiti nostro Scarica-negozio e nostro lato per sviluppatore su www.vendor.example";
            ProjektTexte[4, 2] = "Color 3D LIFE disposto...";
            ProjektTexte[4, 3] = "Color 3D LIFE (Versione di prova)";
            ProjektTexte[4, 4] = "nome d'archivio della lista delle regole";
            ProjektTexte[4, 5] = "Programma";

            // Row 5, French, the last row of the first dimension.
            ProjektTexte[5, 0] = "Color 3D LIFE";
            ProjektTexte[5, 1] = "Le jeu tridimensionnel de la vie en couleur et son" + Environment.NewLine + Environment.NewLine + "S'il vous plaît visite notre Téléchargez le magasin et notre côté pour développeurs sur www.vendor.example";
            ProjektTexte[5, 2] = "Color 3D LIFE prêt...";
            ProjektTexte[5, 3] = "Color 3D LIFE (Version d'essai)";
            ProjektTexte[5, 4] = "nom de fichier de la liste des règles";
            ProjektTexte[5, 5] = "Programme";

            // The German status labels come first. Columns 5 to 7 name the end states that the
            // globals class also holds as the flags ausgestorben, konstant and alternierend.
            StatusBarTexte[0, 0] = "Generation";
            StatusBarTexte[0, 1] = "Zellen";
            StatusBarTexte[0, 2] = "Ebene";
            // Column 3 is a label for the cell under the mouse pointer.
            StatusBarTexte[0, 3] = "Zelle unter der Maus";
            StatusBarTexte[0, 4] = "Zustand";
            StatusBarTexte[0, 5] = "ausgestorben";
            StatusBarTexte[0, 6] = "konstant";
            StatusBarTexte[0, 7] = "alternierend";
            StatusBarTexte[0, 8] = "Eingabe";
            // Column 9 labels the designing mode, the mode that the Gestalten flag names in the
            // globals class.
            StatusBarTexte[0, 9] = "Gestalten";

            // Row 1, English status labels, in the same column order.
            StatusBarTexte[1, 0] = "Generation";
            StatusBarTexte[1, 1] = "Cells";
            StatusBarTexte[1, 2] = "Plane";
            StatusBarTexte[1, 3] = "Cell under the mouse";
            StatusBarTexte[1, 4] = "State";
            StatusBarTexte[1, 5] = "extinct";
            StatusBarTexte[1, 6] = "constant";
            StatusBarTexte[1, 7] = "alternating";
            StatusBarTexte[1, 8] = "Input";
            StatusBarTexte[1, 9] = "Design";

            // Row 2, Spanish status labels.
            StatusBarTexte[2, 0] = "Generación";
            StatusBarTexte[2, 1] = "Células";
            StatusBarTexte[2, 2] = "Plano";
            StatusBarTexte[2, 3] = "Célula bajo el ratón";
            StatusBarTexte[2, 4] = "Estado";
            StatusBarTexte[2, 5] = "extinguida";
            StatusBarTexte[2, 6] = "constante";
            StatusBarTexte[2, 7] = "alternante";
            StatusBarTexte[2, 8] = "Entrada";
            StatusBarTexte[2, 9] = "Diseñar";

            // Row 3, Portuguese status labels.
            StatusBarTexte[3, 0] = "Geração";
            StatusBarTexte[3, 1] = "Células";
            StatusBarTexte[3, 2] = "Plano";
            StatusBarTexte[3, 3] = "Célula sob o mouse";
            StatusBarTexte[3, 4] = "Estado";
            StatusBarTexte[3, 5] = "extinta";
            StatusBarTexte[3, 6] = "constante";
            StatusBarTexte[3, 7] = "alternante";
            StatusBarTexte[3, 8] = "Entrada";
            StatusBarTexte[3, 9] = "Configurar";

            // Row 4, Italian status labels.
            StatusBarTexte[4, 0] = "Generazione";
            StatusBarTexte[4, 1] = "Cellule";
            StatusBarTexte[4, 2] = "Piano";
            StatusBarTexte[4, 3] = "Cellula sotto il mouse";
            StatusBarTexte[4, 4] = "Stato";
            StatusBarTexte[4, 5] = "estinta";
            StatusBarTexte[4, 6] = "costante";
            StatusBarTexte[4, 7] = "alternante";
            StatusBarTexte[4, 8] = "Inserimento";
            StatusBarTexte[4, 9] = "Configurare";

            // Row 5, French status labels. The state words are feminine because they agree with
            // the word for cell.
            StatusBarTexte[5, 0] = "Génération";
            StatusBarTexte[5, 1] = "Cellules";
            StatusBarTexte[5, 2] = "Plan";
            StatusBarTexte[5, 3] = "Cellule sous la souris";
            StatusBarTexte[5, 4] = "État";
            StatusBarTexte[5, 5] = "éteinte";
            StatusBarTexte[5, 6] = "constante";
            StatusBarTexte[5, 7] = "alternante";
            StatusBarTexte[5, 8] = "Saisie";
            StatusBarTexte[5, 9] = "Configurer";

            // 0 kein DirectSound, 1 Zelleneingabe bei dezimalem Durchmesser, 2 Speichermangel, 3 Generationsende naht,
            // 4 Datei nicht lesbar, 5 Generation 0 passt nicht, 6 kein Lichtsensor, 7 Regel gespeichert, 8 Regel ungültig, 9 Datei nicht schreibbar
            MessageBoxTexte[0, 0] = "DirectSound steht nicht zur Verfügung." + "\n" + "Die Klangausgabe ist nur eingeschränkt möglich.";
            // Column 1 is the warning that cell input does not work with a decimal cell diameter,
            // the case Dezimaler_Z_d names in the globals class.
            MessageBoxTexte[0, 1] = "Bei einem dezimalen Zellendurchmesser ist" + "\n" + "keine Zelleneingabe möglich !";
            MessageBoxTexte[0, 2] = "Der Speicher für die Generation reicht nicht aus !" + "\n" + "Es wird mit Generation 0 begonnen.";
            // Column 3 says that generation 0 starts again after the end of a design run, in two
            // lines joined by "\n".
            MessageBoxTexte[0, 3] = "Das Ende des Gestaltungsablaufes ist erreicht." + "\n" + "Mit der nächsten Generation beginnt wieder Generation 0.";
            MessageBoxTexte[0, 4] = "Die Datei konnte nicht gelesen werden !";
            // Column 5 concerns stored generation-0 cells that do not fit the window, and reports
            // that designing was switched off.
            MessageBoxTexte[0, 5] = "Die gespeicherten Zellen der Generation 0 passen nicht in das Fenster." + "\n" + "Das Gestalten wurde ausgeschaltet !";
            MessageBoxTexte[0, 6] = "Es steht leider kein Umgebungslichtsensor zur Verfügung.";
            // Column 7 ends with a colon, so it reads as a lead-in to further text.
            MessageBoxTexte[0, 7] = "Die Rechenregel wurde gespeichert:";
            MessageBoxTexte[0, 8] = "Die erzeugte Rechenregel ist ungültig !";
            MessageBoxTexte[0, 9] = "Die Datei konnte nicht geschrieben werden !";

            // Row 1, English messages, in the same column order as row 0.
            MessageBoxTexte[1, 0] = "DirectSound is not available." + "\n" + "The sound output is only partly possible.";
            MessageBoxTexte[1, 1] = "With a decimal cell diameter" + "\n" + "no cell input is possible !";
            MessageBoxTexte[1, 2] = "The memory for the generation is not sufficient !" + "\n" + "Generation 0 is started.";
            MessageBoxTexte[1, 3] = "The end of the design sequence is reached." + "\n" + "With the next generation generation 0 starts again.";
            MessageBoxTexte[1, 4] = "The file could not be read !";
            MessageBoxTexte[1, 5] = "The stored cells of generation 0 do not fit into the window." + "\n" + "Designing has been switched off !";
            MessageBoxTexte[1, 6] = "There is unfortunately no ambient light sensor.";
            MessageBoxTexte[1, 7] = "The rule has been saved:";
            MessageBoxTexte[1, 8] = "The generated rule is invalid !";
            MessageBoxTexte[1, 9] = "The file could not be written !";

            // Row 2, Spanish messages, written with the opening ¡ marks of Spanish.
            MessageBoxTexte[2, 0] = "DirectSound no está disponible." + "\n" + "La salida de sonido sólo es posible en parte.";
            MessageBoxTexte[2, 1] = "¡Con un diámetro decimal de la célula" + "\n" + "no es posible ninguna entrada de células!";
            MessageBoxTexte[2, 2] = "¡La memoria para la generación no es suficiente!" + "\n" + "Se empieza con la generación 0.";
            MessageBoxTexte[2, 3] = "Se alcanza el fin del diseño." + "\n" + "Con la próxima generación empieza de nuevo la generación 0.";
            MessageBoxTexte[2, 4] = "¡El archivo no pudo leerse!";
            MessageBoxTexte[2, 5] = "Las células guardadas de la generación 0 no caben en la ventana." + "\n" + "¡El diseño se ha apagado!";
            MessageBoxTexte[2, 6] = "Desafortunadamente no hay sensor de luz ambiental.";
            MessageBoxTexte[2, 7] = "La regla se ha guardado:";
            MessageBoxTexte[2, 8] = "¡La regla generada no es válida!";
            MessageBoxTexte[2, 9] = "¡El archivo no pudo escribirse!";

            // Row 3, Portuguese messages.
            MessageBoxTexte[3, 0] = "DirectSound não está disponível." + "\n" + "A saída de som só é possível em parte.";
            MessageBoxTexte[3, 1] = "Com um diâmetro decimal da célula" + "\n" + "não é possível nenhuma entrada de células!";
            MessageBoxTexte[3, 2] = "A memória para a geração não é suficiente!" + "\n" + "Começa-se com a geração 0.";
            MessageBoxTexte[3, 3] = "O fim da configuração é alcançado." + "\n" + "Com a próxima geração começa de novo a geração 0.";
            MessageBoxTexte[3, 4] = "O arquivo não pôde ser lido!";
            MessageBoxTexte[3, 5] = "As células guardadas da geração 0 não cabem na janela." + "\n" + "A configuração foi desligada!";
            MessageBoxTexte[3, 6] = "Infelizmente não há sensor de luz ambiente.";
            MessageBoxTexte[3, 7] = "A regra foi guardada:";
            MessageBoxTexte[3, 8] = "A regra gerada não é válida!";
            MessageBoxTexte[3, 9] = "O arquivo não pôde ser escrito!";

            // Row 4, Italian messages.
            MessageBoxTexte[4, 0] = "DirectSound non è disponibile." + "\n" + "L'uscita del suono è possibile solo in parte.";
            MessageBoxTexte[4, 1] = "Con un diametro decimale della cellula" + "\n" + "non è possibile nessun inserimento di cellule!";
            MessageBoxTexte[4, 2] = "La memoria per la generazione non basta!" + "\n" + "Si comincia con la generazione 0.";
            MessageBoxTexte[4, 3] = "La fine della configurazione è raggiunta." + "\n" + "Con la prossima generazione comincia di nuovo la generazione 0.";
            MessageBoxTexte[4, 4] = "L'archivio non poteva essere letto!";
            MessageBoxTexte[4, 5] = "Le cellule salvate della generazione 0 non entrano nella finestra." + "\n" + "La configurazione è stata spenta!";
            MessageBoxTexte[4, 6] = "Sfortunatamente non c'è sensore di luce ambientale.";
            MessageBoxTexte[4, 7] = "La regola è stata salvata:";
            MessageBoxTexte[4, 8] = "La regola generata non è valida!";
            MessageBoxTexte[4, 9] = "L'archivio non poteva essere scritto!";

            // Row 5, French messages. They keep a space before "!" and ":".
            MessageBoxTexte[5, 0] = "DirectSound n'est pas disponible." + "\n" + "La sortie du son n'est possible qu'en partie.";
            MessageBoxTexte[5, 1] = "Avec un diamètre décimal de la cellule" + "\n" + "aucune entrée de cellules n'est possible !";
            MessageBoxTexte[5, 2] = "La mémoire pour la génération ne suffit pas !" + "\n" + "On commence par la génération 0.";
            MessageBoxTexte[5, 3] = "La fin de la configuration est atteinte." + "\n" + "Avec la prochaine génération la génération 0 recommence.";
            MessageBoxTexte[5, 4] = "Le fichier n'a pas pu être lu !";
            MessageBoxTexte[5, 5] = "Les cellules sauvegardées de la génération 0 n'entrent pas dans la fenêtre." + "\n" + "La configuration a été arrêtée !";
            MessageBoxTexte[5, 6] = "Il n'y a malheureusement pas de capteur de lumière ambiante.";
            MessageBoxTexte[5, 7] = "La règle a été sauvegardée :";
            MessageBoxTexte[5, 8] = "La règle produite n'est pas valable !";
            // Column 9 of the last row is the final cell written, which completes all 60 message
            // texts.
            MessageBoxTexte[5, 9] = "Le fichier n'a pas pu être écrit !";
        }
    }
}
