/*
 * Holds the game's user-facing strings for six languages in static two-dimensional tables, with
 * the language as the first index and the entry as the second. The constructor runs the
 * BLE_MENUE_TEXTE constructor first and then writes every cell of the four tables, so each cell is
 * null until an instance has been created; each further construction writes the same values again.
 * Callers read a string as Table[language, entry], where the rows filled here are German, English,
 * Spanish, Portuguese, Italian and French in that order, and any index past the array bounds
 * throws IndexOutOfRangeException.
 */
using System;

namespace BLE
{
    /// <summary>
    /// Marks the class as CLS-compliant, so the compiler warns if a public member exposes a type
    /// outside the Common Language Specification, such as an unsigned integer.
    /// </summary>
    [global::System.CLSCompliant(true)]
    public class BLE_TEXTE : BLE_MENUE_TEXTE
    { 
        /// <summary>
        /// Column index into ProjektTexte, where column 0 holds the program title in every language
        /// row; for example ProjektTexte[1, (int)LPT.Programm_Name] yields the English title, and
        /// the enum has to be cast to int to index the array.
        /// </summary>
        public enum LPT { Programm_Name = 0 }                                   // Spalten von ProjektTexte
        /// <summary>
        /// The value 4 matches the column that holds the missing acceleration-sensor message in
        /// every row of MessageBoxTexte, so MessageBoxTexte[5, (int)MB.ToAenderName] gives the
        /// French wording.
        /// </summary>
        public enum MB { ToAenderName = 4 }                                     // Spalten von MessageBoxTexte ("kein Beschleunigungssensor")
        /// <summary>
        /// Six language rows by four columns: the title, a description followed by the shop notice,
        /// a ready status line and the trial-version title. There is no column 4 or 5 here, so
        /// reusing MB.ToAenderName or a header index on this table throws.
        /// </summary>
        public static string[,] ProjektTexte = new string[6,4];

        //--- MessageBoxen
        public static string[,] MessageBoxTexte = new string[6,6];                
        /// <summary>
        /// Second six-by-six message table, with columns for a failed ball-object creation, a
        /// failed wall-plane creation, a placeholder, a high-score file that could not be opened,
        /// substitute high-score data in use, and sound files that cannot be played at the same
        /// time.
        /// </summary>
        public static string[,] MessageBoxTexte2 = new string[6,6];  
             
        /// <summary>
        /// Header-bar labels per language: position, current value, balls and level, followed by
        /// two trailing columns that hold empty strings in every row.
        /// </summary>
        public static string[,] KopfleistenTexte = new string[6, 6]; 

        /// <summary>
        /// The base constructor runs before these assignments, so whatever it prepares is already
        /// in place when the tables are filled. Because the tables are static, the values written
        /// here are shared by every instance and by static readers.
        /// </summary>
        public BLE_TEXTE()
            : base()
        {
            ProjektTexte[0, 0] = "Blocker Show";
            // The two Environment.NewLine values leave one blank line between the game description
            // and the shop notice, using the line break of the running platform.
            ProjektTexte[0, 1] = "Reaktionsspiel mit einem frei beweglichen Blocker" + Environment.NewLine + Environment.NewLine + "Bitte besuchen Sie unseren Download-Shop und unsere Seite für Entwickler auf www.gameshop.example";
            ProjektTexte[0, 2] = "Blocker Show bereit...";
            ProjektTexte[0, 3] = "Blocker Show (Testversion)";

            // Row 1 is English; the title in column 0 is the same as the German one in row 0.
            ProjektTexte[1, 0] = "Blocker Show";
            ProjektTexte[1, 1] = "Reaction game with a freely movable Blocker" + Environment.NewLine + Environment.NewLine + "Please visit our Download-Shop and our side for developers on www.gameshop.example";
            ProjektTexte[1, 2] = "Blocker Show ready...";
            ProjektTexte[1, 3] = "Blocker Show (Trial version)";

            // Rows 2 to 5 hold Spanish, Portuguese, Italian and French in the same column order,
            // so any code that maps a chosen language to a row index must keep this sequence.
            ProjektTexte[2, 0] = "Bloqueador Espectáculo";
            ProjektTexte[2, 1] = "Juego de la reacción con un bloqueador libremente móvil" + Environment.NewLine + Environment.NewLine + "Por favor visite nuestro Descargar-tienda y nuestro lado para diseñadores en www.gameshop.example";
            ProjektTexte[2, 2] = "Blocker Espectáculo dispuesto...";
            ProjektTexte[2, 3] = "Blocker Espectáculo (Versión de prueba)";

            ProjektTexte[3, 0] = "Bloqueador Espetáculo";
            ProjektTexte[3, 1] = "Jogo de reação com um bloqueador livremente móvel" + Environment.NewLine + Environment.NewLine + "Por favor visita nosso Baixar-loja e nosso lado para fomentador em www.gameshop.example";
            ProjektTexte[3, 2] = "Blocker Espetáculo disposto...";
            ProjektTexte[3, 3] = "Blocker Espetáculo (Versão de teste)";

            ProjektTexte[4, 0] = "Bloccante Spettacolo";
            ProjektTexte[4, 1] = "Gioco di reazione con un bloccante liberamente mobile" + Environment.NewLine + Environment.NewLine + "Per favore visiti nostro Scarica-negozio e nostro lato per sviluppatore su www.gameshop.example";
            ProjektTexte[4, 2] = "Bloccante Spettacolo disposto...";
            ProjektTexte[4, 3] = "Bloccante Spettacolo (Versione di prova)";

            ProjektTexte[5, 0] = "Bloqueur Spectacle";
            ProjektTexte[5, 1] = "Jeu de la réaction avec un bloqueur librement mobile" + Environment.NewLine + Environment.NewLine + "S'il vous plaît visite notre Téléchargez le magasin et notre côté pour développeurs sur www.gameshop.example";
            ProjektTexte[5, 2] = "Bloqueur Spectacle prêt...";
            ProjektTexte[5, 3] = "Bloqueur Spectacle (Version d'essai)";
            
            // MessageBoxTexte columns: 0 is a help-file hint naming the language's HTMLHelp
            // folder, 1 is a placeholder, 2 lists the trial-version limits, 3 reports a missing
            // ambient-light sensor, 4 a missing acceleration sensor, and 5 a background bitmap
            // that could not be created. These messages break lines with a bare \n rather than
            // Environment.NewLine.
            MessageBoxTexte[0, 0] = "Bitte öffnen Sie mit dem Internet Explorer die" + "\n" + "HTML-Datei 'HTMLHelp/Deutsch/ppmo06lj.htm";
            // Column 1 holds only a placeholder word, German in row 0 and English in every other
            // row.
            MessageBoxTexte[0, 1] = "frei";
            MessageBoxTexte[0, 2] = "In der Testversion ist nur eine Mauerebene," + "\n" + "der Pinselhintergrund und das" + "\n" + "Blocker-Klangthema verfügbar!";
            MessageBoxTexte[0, 3] = "Es steht leider kein Umgebungslichtsensor zur Verfügung.";
            MessageBoxTexte[0, 4] = "Es steht leider kein Beschleunigungssensor zur Verfügung.";
            MessageBoxTexte[0, 5] = "die Hintergrundbitmap konnte nicht erzeugt werden !" + "\n" + "Wahrscheinlicher Grund: Speichermangel." + "\n" + "Bitte schließen Sie einige Anwendungen !";
 
            // The help path differs between rows only in the language folder; for example, row 1
            // points into HTMLHelp/English.
            MessageBoxTexte[1, 0] = "Please open with the Internet Explorer the" + "\n" + "HTML file 'HTMLHelp/English/ppmo06lj.htm'.";
            MessageBoxTexte[1, 1] = "free";
            MessageBoxTexte[1, 2] = "In the trial version is available only" + "\n" + "one wall plane, the brush background and" + "\n" + "the blocker sound theme!";
            MessageBoxTexte[1, 3] = "There is unfortunately no ambient light sensor.";
            MessageBoxTexte[1, 4] = "There is unfortunately no acceleration sensor.";
            MessageBoxTexte[1, 5] = "The background-bitmap could not be generated !" + "\n" + "Likely reason: memory-lack." + "\n" + "Please close some applications !";   
       
            MessageBoxTexte[2, 0] = "Por favor abra con la Internet Explorer el" + "\n" + "archivo de HTML 'HTMLHelp/Spanish/ppmo06lj.htm'.";
            MessageBoxTexte[2, 1] = "free";
            MessageBoxTexte[2, 2] = "¡En la prueba versión está disponible" + "\n" + "sólo uno pared llanura," + "\n" + "el fondo del cepillo y" + "\n" + "el sonido tema de Bloqueador!";
            MessageBoxTexte[2, 3] = "Desafortunadamente no hay sensor de luz ambiental.";
            MessageBoxTexte[2, 4] = "Desafortunadamente no hay ninguna sensor de aceleración.";
            MessageBoxTexte[2, 5] = "¡El fondo-bitmap no podría generarse!" + "\n" + "La razón Probable: memoria-falte." + "\n" + "¡Agrade algunas aplicaciones cerca!";
       
            MessageBoxTexte[3, 0] = "Por favor abra com a Internet Explorer o arquivo" + "\n" + "de HTML 'HTMLHelp/Portuguese/ppmo06lj.htm'.";
            MessageBoxTexte[3, 1] = "free";
            MessageBoxTexte[3, 2] = "Nella teste versão está disponível só um parede planície," + "\n" + "só a escova fundo e só o tópico de som Bloqueador!";
            MessageBoxTexte[3, 3] = "Infelizmente não há sensor de luz ambiente.";
            MessageBoxTexte[3, 4] = "Infelizmente não há nenhum sensor de aceleração.";
            MessageBoxTexte[3, 5] = "O fundo-bitmap não pôde ser gerado!" + "\n" + "Razão Provável: memória-falta." + "\n" + "Por favor íntimo algumas aplicações !";

            MessageBoxTexte[4, 0] = "Per favore apra con l'Internet Explorer" + "\n" + "l'archivio di HTML 'HTMLHelp/Italian/ppmo06lj.htm'.";
            MessageBoxTexte[4, 1] = "free";
            MessageBoxTexte[4, 2] = "Nella versione di prova è solamente" + "\n" + "disponibile uno muro-pianura," + "\n" + "lo sfondo spazzola e" + "\n" + "la tema di suono Bloccante!";
            MessageBoxTexte[4, 3] = "Sfortunatamente non c'è sensore di luce ambientale.";
            MessageBoxTexte[4, 4] = "Sfortunatamente non esiste un sensore di accelerazione.";
            MessageBoxTexte[4, 5] = "Lo sfondo-bitmap non poteva essere generato !" + "\n" + "Ragione Probabile: la memoria-mancanza." + "\n" + "Accomodi vicino delle programmi !";

            MessageBoxTexte[5, 0] = "S'il vous plaît ouvrez avec l'Internet Explorer" + "\n" + "le HTML fichier 'HTMLHelp/French/ppmo06lj.htm'.";
            MessageBoxTexte[5, 1] = "free";
            MessageBoxTexte[5, 2] = "Dans la version de test est disponible" + "\n" + "seulement une plaine de mur," + "\n" + "le fond de la brosse et" + "\n" + "la Bloqueur thème de son!";
            MessageBoxTexte[5, 3] = "Il n'y a malheureusement pas de capteur de lumière ambiante.";
            MessageBoxTexte[5, 4] = "Il n'y a malheureusement pas de capteur d'accélération.";
            MessageBoxTexte[5, 5] = "L'arrière-plan-bitmap ne pourraient pas être produits !" + "\n" + "Raison Possible: mémoire manque." + "\n" + "S'il vous plaît proche quelques programmes !";
          
            // MessageBoxTexte2 row 0, German, in the column order given at the field declaration.
            MessageBoxTexte2[0, 0] = "Fehler bei dem Erzeugen eines Ballobjektes !" + "\n" + "Wahrscheinlicher Grund: Speichermangel." + "\n" + "Bitte schließen Sie einige Anwendungen !";
            MessageBoxTexte2[0, 1] = "Fehler bei der Erzeugung der Mauerebene !";
            // Column 2 of this table holds the German placeholder word in all six rows, unlike
            // column 1 of MessageBoxTexte, which switches to English after row 0.
            MessageBoxTexte2[0, 2] = "frei";
            MessageBoxTexte2[0, 3] = "Die Datei mit der Bestenliste konnte nicht geöffnet werden.";
            // This text pairs with column 3: after the high-score file cannot be opened, it
            // reports that substitute data fill the list.
            MessageBoxTexte2[0, 4] = "Für die Bestenliste werden die Ersatzdaten verwendet!";
            // Column 5 names Direct Sound and reports that several sound files cannot be played at
            // the same time.
            MessageBoxTexte2[0, 5] = "es ist keine gleichzeitige Ausgabe der" + "\n" + "Klangdateien (Direct Sound) möglich";

            MessageBoxTexte2[1, 0] = "Error when generating a ball-object !" + "\n" + "Likely reason: memory-lack." + "\n" + "Please close some applications !";
            MessageBoxTexte2[1, 1] = "Error when generating the wall plain !";
            MessageBoxTexte2[1, 2] = "frei";
            MessageBoxTexte2[1, 3] = "The file with the rankings could not be opened.";
            MessageBoxTexte2[1, 4] = "For the high score list are used the substitute data!";
            MessageBoxTexte2[1, 5] = "a simultaneous output of the sound-" + "\n" + "files (Direct Sound) is not possible.";

            MessageBoxTexte2[2, 0] = "¡Error al generar un pelota-objeto!" + "\n" + "La razón Probable: memoria-falte." + "\n" + "¡Agrade algunas aplicaciones cerca!";
            MessageBoxTexte2[2, 1] = "Error al generar la llanura pared!";
            MessageBoxTexte2[2, 2] = "frei";
            MessageBoxTexte2[2, 3] = "El archivo con la tabla de clasificación no se pudo abrir.";
            MessageBoxTexte2[2, 4] = "Para las puntuaciones más altas se utilizan los datos de reemplazo!";
            MessageBoxTexte2[2, 5] = "un rendimiento simultáneo de los sonido-" + "\n" + "archivos (Direct Sound) no es posible.";

            MessageBoxTexte2[3, 0] = "Erro ao gerar um bola-objeto" + "\n" + "Razão Provável: memória-falta." + "\n" + "Por favor íntimo algumas aplicações !";
            MessageBoxTexte2[3, 1] = "Erro ao gerar a planície mural !";
            MessageBoxTexte2[3, 2] = "frei";
            MessageBoxTexte2[3, 3] = "O arquivo com a tabela de classificação não pôde ser aberto.";
            MessageBoxTexte2[3, 4] = "Para as pontuações mais altas que os dados de substituição é usada!";
            MessageBoxTexte2[3, 5] = "uma produção simultânea dos som-" + "\n" + "arquivos (Direct Sound) não é possível.";

            MessageBoxTexte2[4, 0] = "Errore quando generando una palla-oggetto !" + "\n" + "Ragione Probabile: la memoria-mancanza." + "\n" + "Accomodi vicino delle programmi !";
            MessageBoxTexte2[4, 1] = "Errore durante la generazione della pianura muro !";
            MessageBoxTexte2[4, 2] = "frei";
            MessageBoxTexte2[4, 3] = "Il file con la classifica non può essere aperto.";
            MessageBoxTexte2[4, 4] = "Per i punteggi più alti vengono utilizzati i dati di sostituzione!";
            MessageBoxTexte2[4, 5] = "una produzione simultanea delle suono-" + "\n" + "archivio (Direct Sound) non è possibile.";

            MessageBoxTexte2[5, 0] = "L'erreur quand produire un balle objet" + "\n" + "Raison Possible: mémoire manque." + "\n" + "S'il vous plaît proche quelques programmes !";
            MessageBoxTexte2[5, 1] = "Erreur lors de la génération de la plain de mur!";
            MessageBoxTexte2[5, 2] = "frei";
            MessageBoxTexte2[5, 3] = "Le fichier avec le classement n'a pas pu être ouverte.";
            MessageBoxTexte2[5, 4] = "Pour les scores élevés les données de remplacement est utilisé!";
            MessageBoxTexte2[5, 5] = "une dépense simultanée des fichiers de" + "\n" + "son (Direct Sound) n'est pas possible.";

            // KopfleistenTexte row 0, German: position, current, balls and level in columns 0 to
            // 3.
            KopfleistenTexte[0, 0] = "Stellung";
            KopfleistenTexte[0, 1] = "aktuell";
            KopfleistenTexte[0, 2] = "Kugeln";
            // The German level label keeps a trailing space that the labels of the other rows
            // lack, so text placed directly after it is separated only in this row.
            KopfleistenTexte[0, 3] = "Ebene ";
            // Columns 4 and 5 are assigned in every row, so reading them returns an empty label
            // rather than null.
            KopfleistenTexte[0, 4] = "";
            KopfleistenTexte[0, 5] = "";

            KopfleistenTexte[1, 0] = "Position";
            KopfleistenTexte[1, 1] = "actual";
            KopfleistenTexte[1, 2] = "Balls";
            KopfleistenTexte[1, 3] = "Plain";
            KopfleistenTexte[1, 4] = "";
            KopfleistenTexte[1, 5] = "";

            KopfleistenTexte[2, 0] = "Posición";
            KopfleistenTexte[2, 1] = "real";
            KopfleistenTexte[2, 2] = "Bolas";
            KopfleistenTexte[2, 3] = "Llanura";
            KopfleistenTexte[2, 4] = "";
            KopfleistenTexte[2, 5] = "";

            KopfleistenTexte[3, 0] = "Posição";
            KopfleistenTexte[3, 1] = "atual";
            KopfleistenTexte[3, 2] = "Bolas";
            KopfleistenTexte[3, 3] = "Planície";
            KopfleistenTexte[3, 4] = "";
            KopfleistenTexte[3, 5] = "";

            KopfleistenTexte[4, 0] = "Posizione";
            KopfleistenTexte[4, 1] = "attuale";
            KopfleistenTexte[4, 2] = "Palle";
            KopfleistenTexte[4, 3] = "Pianura";
            KopfleistenTexte[4, 4] = "";
            KopfleistenTexte[4, 5] = "";

            // Row 5, French, completes the header table; with it, all 36 cells of KopfleistenTexte
            // are set.
            KopfleistenTexte[5, 0] = "Situation";
            KopfleistenTexte[5, 1] = "actuel";
            KopfleistenTexte[5, 2] = "Boules";
            KopfleistenTexte[5, 3] = "Plaine";
            KopfleistenTexte[5, 4] = "";
            KopfleistenTexte[5, 5] = "";
        }
    }
}
