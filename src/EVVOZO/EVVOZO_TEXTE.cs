/*
 * Holds the user-visible texts in six languages as static two-dimensional tables. The first index
 * is the language row, 0 to 5, and the texts show the order German, English, Spanish, Portuguese,
 * Italian, French. The second index is the text number. The constructor first runs the menu-text
 * base constructor and then fills every entry. Because the tables are static, each new instance
 * overwrites the same entries, and before the first instance exists every entry is null.
 */
using System;

namespace EVVOZO
{
    [CLSCompliant(true)]
    public class EVVOZO_TEXTE : EVVOZO_MENUE_TEXTE
    {
        /// <summary>
        /// Columns are 0 the window title, 1 the description, 2 the ready message and 3 the title
        /// in the trial variant.
        /// </summary>
        public static string[,] ProjektTexte = new string[6, 4];

        //--- MessageBoxen
        public static string[,] MessageBoxTexte = new string[6, 5];
        /// <summary>
        /// Column 0 is the object-creation error, column 1 the label for the animation file name,
        /// and column 5 the note that simultaneous sound output is impossible. Columns 2 to 4 hold
        /// only the word for "free".
        /// </summary>
        public static string[,] MessageBoxTexte2 = new string[6, 6];
        // mit Platzhaltern %u für Daten_MessageBox
        public static string[,] MessageBoxTexte3 = new string[6, 5];

        /// <summary>
        /// The base constructor runs first, so the menu texts already exist when these tables are
        /// filled.
        /// </summary>
        public EVVOZO_TEXTE()
            : base()
        {
            // Row 0 is German. The title in column 0 is identical in all six rows.
            ProjektTexte[0, 0] = "Perpetuum mobile";
            // The two Environment.NewLine calls leave an empty line between the description and
            // the closing hint. The message boxes below use "\n" instead.
            ProjektTexte[0, 1] = "Bälle in einem 3D-Showraum mit Schwerkraft, Raumklang und Reaktionsspiel" + Environment.NewLine + Environment.NewLine + "Bitte besuchen Sie unseren Download-Shop und unsere Seite für Entwickler auf www.spielwerk.example";
            ProjektTexte[0, 2] = "Perpetuum mobile bereit...";
            // The trial title is the plain title followed by a bracketed note in that language.
            ProjektTexte[0, 3] = "Perpetuum mobile (Testversion)";

            // Row 1 is English, with the same four columns as row 0.
            ProjektTexte[1, 0] = "Perpetuum mobile";
            ProjektTexte[1, 1] = "Balls in a 3D show room with gravity, spatial sound and reaction game" + Environment.NewLine + Environment.NewLine + "Please visit our Download-Shop and our side for developers on www.spielwerk.example";
            ProjektTexte[1, 2] = "Perpetuum mobile ready...";
            ProjektTexte[1, 3] = "Perpetuum mobile (Trial version)";

            // Row 2 is Spanish.
            ProjektTexte[2, 0] = "Perpetuum mobile";
            ProjektTexte[2, 1] = "Pelotas en una sala de exposición 3D con gravedad, sonido espacial y juego de reacción" + Environment.NewLine + Environment.NewLine + "Por favor visite nuestro Descargar-tienda y nuestro lado para diseñadores en www.spielwerk.example";
            ProjektTexte[2, 2] = "Perpetuum mobile dispuesto...";
            ProjektTexte[2, 3] = "Perpetuum mobile (Versión de prueba)";

            // Row 3 is Portuguese.
            ProjektTexte[3, 0] = "Perpetuum mobile";
            ProjektTexte[3, 1] = "Bolas em uma sala de exposição 3D com gravidade, som espacial e jogo de reação" + Environment.NewLine + Environment.NewLine + "Por favor visita nosso Baixar-loja e nosso lado para fomentador em www.spielwerk.example";
            ProjektTexte[3, 2] = "Perpetuum mobile disposto...";
            ProjektTexte[3, 3] = "Perpetuum mobile (Versão de teste)";

            // Row 4 is Italian.
            ProjektTexte[4, 0] = "Perpetuum mobile";
            ProjektTexte[4, 1] = "Palle in una sala espositiva 3D con gravità, suono spaziale e gioco di reazione" + Environment.NewLine + Environment.NewLine + "Per favore visiti nostro Scarica-negozio e nostro lato per sviluppatore su www.spielwerk.example";
            ProjektTexte[4, 2] = "Perpetuum mobile disposto...";
            ProjektTexte[4, 3] = "Perpetuum mobile (Versione di prova)";

            // Row 5 is French.
            ProjektTexte[5, 0] = "Perpetuum mobile";
            ProjektTexte[5, 1] = "Balles dans une salle d'exposition 3D avec gravité, son spatial et jeu de réaction" + Environment.NewLine + Environment.NewLine + "S'il vous plaît visite notre Téléchargez le magasin et notre côté pour développeurs sur www.spielwerk.example";
            ProjektTexte[5, 2] = "Perpetuum mobile prêt...";
            ProjektTexte[5, 3] = "Perpetuum mobile (Version d'essai)";

            // Columns 0 and 1 hold only the word for "free". Column 2 explains the conflict of the
            // reaction game, and columns 3 and 4 report a missing ambient light sensor or
            // acceleration sensor.
            MessageBoxTexte[0, 0] = "frei";
            MessageBoxTexte[0, 1] = "frei";
            // The message spans three lines through "\n". It only announces that show course and
            // sensor are switched off; it does not switch anything itself.
            MessageBoxTexte[0, 2] = "Das Reaktionsspiel ist nicht zusammen mit dem" + "\n" + "Showablauf oder dem Beschleunigungssensor möglich." + "\n" + "Beide werden ausgeschaltet.";
            MessageBoxTexte[0, 3] = "Es steht leider kein Umgebungslichtsensor zur Verfügung.";
            MessageBoxTexte[0, 4] = "Es steht leider kein Beschleunigungssensor zur Verfügung.";

            // English row of the same five messages.
            MessageBoxTexte[1, 0] = "free";
            MessageBoxTexte[1, 1] = "free";
            MessageBoxTexte[1, 2] = "The reaction game is not possible together with" + "\n" + "the show course or the acceleration sensor." + "\n" + "Both are switched off.";
            MessageBoxTexte[1, 3] = "There is unfortunately no ambient light sensor.";
            MessageBoxTexte[1, 4] = "There is unfortunately no acceleration sensor.";

            // Spanish row.
            MessageBoxTexte[2, 0] = "free";
            MessageBoxTexte[2, 1] = "free";
            MessageBoxTexte[2, 2] = "El juego de reacción no es posible junto con" + "\n" + "el curso del espectáculo o el sensor de aceleración." + "\n" + "Ambos se desactivan.";
            MessageBoxTexte[2, 3] = "Desafortunadamente no hay sensor de luz ambiental.";
            MessageBoxTexte[2, 4] = "Desafortunadamente no hay ninguna sensor de aceleración.";

            // Portuguese row.
            MessageBoxTexte[3, 0] = "free";
            MessageBoxTexte[3, 1] = "free";
            MessageBoxTexte[3, 2] = "O jogo de reação não é possível junto com" + "\n" + "o curso do espetáculo ou o sensor de aceleração." + "\n" + "Ambos são desligados.";
            MessageBoxTexte[3, 3] = "Infelizmente não há sensor de luz ambiente.";
            MessageBoxTexte[3, 4] = "Infelizmente não há nenhum sensor de aceleração.";

            // Italian row.
            MessageBoxTexte[4, 0] = "free";
            MessageBoxTexte[4, 1] = "free";
            MessageBoxTexte[4, 2] = "Il gioco di reazione non è possibile insieme con" + "\n" + "il corso dello spettacolo o il sensore di accelerazione." + "\n" + "Entrambi vengono disattivati.";
            MessageBoxTexte[4, 3] = "Sfortunatamente non c'è sensore di luce ambientale.";
            MessageBoxTexte[4, 4] = "Sfortunatamente non esiste un sensore di accelerazione.";

            // French row.
            MessageBoxTexte[5, 0] = "free";
            MessageBoxTexte[5, 1] = "free";
            MessageBoxTexte[5, 2] = "Le jeu de réaction n'est pas possible avec" + "\n" + "le cours du spectacle ou le capteur d'accélération." + "\n" + "Les deux sont désactivés.";
            MessageBoxTexte[5, 3] = "Il n'y a malheureusement pas de capteur de lumière ambiante.";
            MessageBoxTexte[5, 4] = "Il n'y a malheureusement pas de capteur d'accélération.";

            // German row. Column 0 is a three-line hint that asks the user to close other
            // applications.
            MessageBoxTexte2[0, 0] = "Fehler bei dem Erzeugen eines Ballobjektes !" + "\n" + "Wahrscheinlicher Grund: Speichermangel." + "\n" + "Bitte schließen Sie einige Anwendungen !";
            // This is a caption, not a message: it names the animation file that was loaded or
            // saved.
            MessageBoxTexte2[0, 1] = "Name der geladenen bzw. gespeicherten Animationsdatei";
            MessageBoxTexte2[0, 2] = "frei";
            MessageBoxTexte2[0, 3] = "frei";
            MessageBoxTexte2[0, 4] = "frei";
            // Column 5 breaks its sentence over two lines with "\n".
            MessageBoxTexte2[0, 5] = "es ist keine gleichzeitige Ausgabe der" + "\n" + "Klangdateien (Direct Sound) möglich";

            // English row of the six texts.
            MessageBoxTexte2[1, 0] = "Error when generating a ball-object !" + "\n" + "Likely reason: memory-lack." + "\n" + "Please close some applications !";
            MessageBoxTexte2[1, 1] = "Name of the loaded or saved animation file";
            MessageBoxTexte2[1, 2] = "free";
            MessageBoxTexte2[1, 3] = "free";
            MessageBoxTexte2[1, 4] = "free";
            MessageBoxTexte2[1, 5] = "a simultaneous output of the sound-" + "\n" + "files (Direct Sound) is not possible.";

            // Spanish row.
            MessageBoxTexte2[2, 0] = "¡Error al generar un pelota-objeto!" + "\n" + "La razón Probable: memoria-falte." + "\n" + "¡Agrade algunas aplicaciones cerca!";
            MessageBoxTexte2[2, 1] = "Nombre del archivo de animación cargado o guardado";
            MessageBoxTexte2[2, 2] = "free";
            MessageBoxTexte2[2, 3] = "free";
            MessageBoxTexte2[2, 4] = "free";
            MessageBoxTexte2[2, 5] = "un rendimiento simultáneo de los sonido-" + "\n" + "archivos (Direct Sound) no es posible.";

            // Portuguese row.
            MessageBoxTexte2[3, 0] = "Erro ao gerar um bola-objeto" + "\n" + "Razão Provável: memória-falta." + "\n" + "Por favor íntimo algumas aplicações !";
            MessageBoxTexte2[3, 1] = "Nome do arquivo de animação carregado ou salvo";
            MessageBoxTexte2[3, 2] = "free";
            MessageBoxTexte2[3, 3] = "free";
            MessageBoxTexte2[3, 4] = "free";
            MessageBoxTexte2[3, 5] = "uma produção simultânea dos som-" + "\n" + "arquivos (Direct Sound) não é possível.";

            // Italian row.
            MessageBoxTexte2[4, 0] = "Errore quando generando una palla-oggetto !" + "\n" + "Ragione Probabile: la memoria-mancanza." + "\n" + "Accomodi vicino delle programmi !";
            MessageBoxTexte2[4, 1] = "Nome del file di animazione caricato o salvato";
            MessageBoxTexte2[4, 2] = "free";
            MessageBoxTexte2[4, 3] = "free";
            MessageBoxTexte2[4, 4] = "free";
            MessageBoxTexte2[4, 5] = "una produzione simultanea delle suono-" + "\n" + "archivio (Direct Sound) non è possibile.";

            // French row.
            MessageBoxTexte2[5, 0] = "L'erreur quand produire un balle objet" + "\n" + "Raison Possible: mémoire manque." + "\n" + "S'il vous plaît proche quelques programmes !";
            MessageBoxTexte2[5, 1] = "Nom du fichier d'animation chargé ou enregistré";
            MessageBoxTexte2[5, 2] = "free";
            MessageBoxTexte2[5, 3] = "free";
            MessageBoxTexte2[5, 4] = "free";
            MessageBoxTexte2[5, 5] = "une dépense simultanée des fichiers de" + "\n" + "son (Direct Sound) n'est pas possible.";

            // [,0] 1 Wert; [,1] 2 Werte; [,2] 1 Wert; [,3] 1 Wert; [,4] 3 Werte
            MessageBoxTexte3[0, 0] = "Im Reaktionsspiel sind Raumtiefe und Schwerkraft" + "\n" + "auf höchstens %u begrenzt.";
            // The first %u is the reduced depth and the second is the maximum. Every language
            // keeps this order, so the values can be supplied in one fixed sequence.
            MessageBoxTexte3[0, 1] = "Die Raumtiefe wurde auf %u verringert" + "\n" + "(höchstens %u).";
            // Column 2 applies to the reaction game and column 3 to normal play; both hold a
            // single %u.
            MessageBoxTexte3[0, 2] = "Die Ballgröße im Reaktionsspiel wurde auf %u verringert.";
            MessageBoxTexte3[0, 3] = "Die Ballgröße wurde auf %u verringert.";
            // The three %u stand for ball size, space depth and resulting ball count. This order
            // is the same in all six languages.
            MessageBoxTexte3[0, 4] = "Die Ballanzahl wurde verringert:" + "\n" + "Ballgröße %u und Raumtiefe %u erlauben %u Bälle.";

            // English row of the five placeholder texts.
            MessageBoxTexte3[1, 0] = "In the reaction game the space depth and gravity" + "\n" + "are limited to at most %u.";
            MessageBoxTexte3[1, 1] = "The space depth was reduced to %u" + "\n" + "(at most %u).";
            MessageBoxTexte3[1, 2] = "The ball size in the reaction game was reduced to %u.";
            MessageBoxTexte3[1, 3] = "The ball size was reduced to %u.";
            MessageBoxTexte3[1, 4] = "The number of balls was reduced:" + "\n" + "ball size %u and space depth %u allow %u balls.";

            // Spanish row. Placeholder count and order match row 0.
            MessageBoxTexte3[2, 0] = "En el juego de reacción la profundidad del espacio y la gravedad" + "\n" + "están limitadas a %u como máximo.";
            MessageBoxTexte3[2, 1] = "La profundidad del espacio se redujo a %u" + "\n" + "(como máximo %u).";
            MessageBoxTexte3[2, 2] = "El tamaño de la pelota en el juego de reacción se redujo a %u.";
            MessageBoxTexte3[2, 3] = "El tamaño de la pelota se redujo a %u.";
            MessageBoxTexte3[2, 4] = "El número de pelotas se redujo:" + "\n" + "tamaño %u y profundidad %u permiten %u pelotas.";

            // Portuguese row.
            MessageBoxTexte3[3, 0] = "No jogo de reação a profundidade do espaço e a gravidade" + "\n" + "estão limitadas a no máximo %u.";
            MessageBoxTexte3[3, 1] = "A profundidade do espaço foi reduzida para %u" + "\n" + "(no máximo %u).";
            MessageBoxTexte3[3, 2] = "O tamanho da bola no jogo de reação foi reduzido para %u.";
            MessageBoxTexte3[3, 3] = "O tamanho da bola foi reduzido para %u.";
            MessageBoxTexte3[3, 4] = "O número de bolas foi reduzido:" + "\n" + "tamanho %u e profundidade %u permitem %u bolas.";

            // Italian row.
            MessageBoxTexte3[4, 0] = "Nel gioco di reazione la profondità dello spazio e la gravità" + "\n" + "sono limitate a %u al massimo.";
            MessageBoxTexte3[4, 1] = "La profondità dello spazio è stata ridotta a %u" + "\n" + "(al massimo %u).";
            MessageBoxTexte3[4, 2] = "La dimensione della palla nel gioco di reazione è stata ridotta a %u.";
            MessageBoxTexte3[4, 3] = "La dimensione della palla è stata ridotta a %u.";
            MessageBoxTexte3[4, 4] = "Il numero di palle è stato ridotto:" + "\n" + "dimensione %u e profondità %u permettono %u palle.";

            // French row.
            MessageBoxTexte3[5, 0] = "Dans le jeu de réaction la profondeur de l'espace et la gravité" + "\n" + "sont limitées à %u au maximum.";
            MessageBoxTexte3[5, 1] = "La profondeur de l'espace a été réduite à %u" + "\n" + "(au maximum %u).";
            MessageBoxTexte3[5, 2] = "La taille de la balle dans le jeu de réaction a été réduite à %u.";
            MessageBoxTexte3[5, 3] = "La taille de la balle a été réduite à %u.";
            MessageBoxTexte3[5, 4] = "Le nombre de balles a été réduit:" + "\n" + "taille %u et profondeur %u permettent %u balles.";
        }
    }
}
