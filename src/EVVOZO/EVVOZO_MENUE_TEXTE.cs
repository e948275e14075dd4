/*
 * Holds the label and description texts for four menus in six languages: a context menu, a main
 * menu with an extra exit entry, a room-graphic menu and a room-position menu. Each menu is a
 * public static three-dimensional string array indexed as [language, item, kind]. Kind 0 is the
 * short label shown in the menu, and kind 1 is the longer sentence explaining that entry. The
 * arrays are allocated empty when the type is initialized and are filled only when an instance is
 * constructed, so one instance must exist before any text is read. Language indexes 0 to 5 follow
 * the same order in every array: German, English, Spanish, Portuguese, Italian, French.
 */
using System;

namespace EVVOZO
{
    /// <summary>
    /// The attribute declares this class's public surface CLS compliant. Its public members are
    /// zero-based arrays of string, which CLS permits, so code in any CLS language can index them
    /// directly.
    /// </summary>
    [CLSCompliant(true)]
    public class EVVOZO_MENUE_TEXTE
    {
        // Allgemeines im Kontextmenue vorkommendes
        public static string[,,] KontextMenueTexte = new string[6, 5, 2];
        /// <summary>
        /// Uses the same [language, item, kind] layout as the context-menu texts, but with six
        /// items per language instead of five. Items 0 to 4 mirror the context-menu entries in
        /// order, and item 5 is the entry that ends the application. EVVOZOMenueTexte[1, 5, 0]
        /// therefore yields the English exit label. Item index 5 on any of the five-item arrays
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string[,,] EVVOZOMenueTexte = new string[6, 6, 2];

        // Allgemeines im Raumprogramm vorkommendes
        public static string[,,] RaumpositionMenueTexte = new string[6, 5, 2];

        // Allgemeines im Raumprogramm vorkommendes
        public static string[,,] RaumgrafikMenueTexte = new string[6, 5, 2];

        /// <summary>
        /// The constructor writes every slot of all four static arrays: 6x5x2 + 6x6x2 + 6x5x2 +
        /// 6x5x2 = 60 + 72 + 60 + 60 = 252 strings. Because the targets are static, each further
        /// instance rewrites the same shared slots rather than getting its own copy. Before the
        /// first construction every element is null, so a menu built earlier would receive null
        /// labels.
        /// </summary>
        public EVVOZO_MENUE_TEXTE()
        {
            // Deutsch
            KontextMenueTexte[0, 0, 0] = "&Showablauf";
            // Slot [0, 0, 1] is the German description paired with the label at [0, 0, 0]. Kind 1
            // entries are full sentences without access-key markers, while kind 0 entries are
            // short labels that carry one.
            KontextMenueTexte[0, 0, 1] = "Eine Auswahl startet den Showablauf. Hierdurch wird die Zuhörer- zur Zuschauerposition";

            // Item 1 is the room rotation about the z axis. In the usual menu convention the '&'
            // marks the following character as the underlined access key and is not shown itself,
            // so here the key is R.
            KontextMenueTexte[0, 1, 0] = "&Raumrotation";
            KontextMenueTexte[0, 1, 1] = "startet die Raumrotation um die z-Achse";

            // Item 2 describes choosing the background graphic. Its label word matches the name of
            // the RaumgrafikMenueTexte array filled below, just as item 3's wording matches
            // RaumpositionMenueTexte.
            KontextMenueTexte[0, 2, 0] = "&Raumgrafik";
            KontextMenueTexte[0, 2, 1] = "zeigt die Auswahl der Hintergrundgrafik";

            // Access keys are chosen per language, so one item index can use different letters
            // across languages. For example, item 2 uses R in German ("&Raumgrafik") but g in
            // Spanish ("Espacio &gráfico").
            KontextMenueTexte[0, 3, 0] = "&Ihre Position";
            KontextMenueTexte[0, 3, 1] = "ermöglicht die Auswahl Ihrer Raumposition";

            // Item 4's label ends in three dots, the common sign that choosing it opens a further
            // window, here the application dialog, rather than acting at once.
            KontextMenueTexte[0, 4, 0] = "&Dialog...";
            KontextMenueTexte[0, 4, 1] = "öffnet das Dialogfenster der Anwendung";

            // Englisch
            KontextMenueTexte[1, 0, 0] = "&Show course";
            // Language index 1 keeps the same item order as index 0. That shared order lets
            // callers use one item index for every language and switch language by changing only
            // the first index.
            KontextMenueTexte[1, 0, 1] = "A selection starts the show course. Hereby changes the listener- to the spectator position.";

            KontextMenueTexte[1, 1, 0] = "&Space rotation";
            KontextMenueTexte[1, 1, 1] = "starts the space rotation around the z-axis";

            KontextMenueTexte[1, 2, 0] = "&Room graphic";
            KontextMenueTexte[1, 2, 1] = "shows the selection of the background graphic";

            KontextMenueTexte[1, 3, 0] = "&Your position";
            KontextMenueTexte[1, 3, 1] = "makes possible the selection of your room position";

            KontextMenueTexte[1, 4, 0] = "&Dialog...";
            KontextMenueTexte[1, 4, 1] = "opens the dialog window of the application";

            // Spanisch
            KontextMenueTexte[2, 0, 0] = "&Espectáculo curso";
            // Language index 2. Letters such as á and ó are stored directly in the string
            // literals, so the source file's encoding must preserve them for the menus to display
            // them correctly.
            KontextMenueTexte[2, 0, 1] = "Una selección empieza el mostrar curso. Por la presente los cambios el oyente- al espectador posición.";
            KontextMenueTexte[2, 1, 0] = "&Rotación del espacio";
            KontextMenueTexte[2, 1, 1] = "comienza la rotación del espacio alrededor del eje z.";
            KontextMenueTexte[2, 2, 0] = "Espacio &gráfico";
            KontextMenueTexte[2, 2, 1] = "muestras la selección del gráfico del fondo";
            KontextMenueTexte[2, 3, 0] = "&Su posición";
            KontextMenueTexte[2, 3, 1] = "las hechuras posible la selección de su espazio posición";

            KontextMenueTexte[2, 4, 0] = "&Diálogo...";
            KontextMenueTexte[2, 4, 1] = "abre el diálogo ventana de la aplicación";

            // Portugiesisch
            KontextMenueTexte[3, 0, 0] = "&Espetáculo curso";
            // Language index 3 sits between Spanish and Italian. Adding a language means enlarging
            // the first dimension of each array (now 6) and filling every item and both kinds for
            // it; otherwise the new slots stay null.
            KontextMenueTexte[3, 0, 1] = "Uma seleção começa o espetáculo curso. Por este meio mudanças o ouvinte- para o espectador posição.";

            KontextMenueTexte[3, 1, 0] = "&Rotação espaço";
            KontextMenueTexte[3, 1, 1] = "inicia a rotação do espaço ao redor do eixo z";

            KontextMenueTexte[3, 2, 0] = "Espaço &gráfico";
            KontextMenueTexte[3, 2, 1] = "visões a seleção do gráfico de fundo";

            KontextMenueTexte[3, 3, 0] = "&S&ua posição";
            KontextMenueTexte[3, 3, 1] = "torna possível a seleção de seu espaco posição";

            KontextMenueTexte[3, 4, 0] = "&Diálogo...";
            KontextMenueTexte[3, 4, 1] = "abre o diálogo janela da aplicação";

            // Italienisch
            KontextMenueTexte[4, 0, 0] = "&Show corso";
            // Language index 4. The label "Sua &posizione" puts the access key on the second word,
            // showing that the marker need not sit on the first letter.
            KontextMenueTexte[4, 0, 1] = "Una selezione avvia la show corso. Col presente i cambi l'ascoltatore- alla spettatore posizione.";

            KontextMenueTexte[4, 1, 0] = "&Rotazione spazio";
            KontextMenueTexte[4, 1, 1] = "inizia la rotazione dello spazio attorno all'asse z";

            KontextMenueTexte[4, 2, 0] = "Spazio &grafico";
            KontextMenueTexte[4, 2, 1] = "viste la selezione dello sfondo grafico";

            KontextMenueTexte[4, 3, 0] = "Sua &posizione";
            KontextMenueTexte[4, 3, 1] = "consentite la scelta della Sua posizione di spazio";

            KontextMenueTexte[4, 4, 0] = "&Dialogo...";
            KontextMenueTexte[4, 4, 1] = "apre la dialogo-finestra della applicazione";

            // Französisch
            KontextMenueTexte[5, 0, 0] = "&Spectacle cours";
            // Index 5 is the last valid language index. Any language value of 6 or more, or below
            // 0, throws IndexOutOfRangeException on lookup, so callers must map their language
            // choice into 0 to 5.
            KontextMenueTexte[5, 0, 1] = "Une sélection commence le spectacle cours. Par ceci changements l'auditeur- à la spectateur place.";

            KontextMenueTexte[5, 1, 0] = "&Rotation d'espace";
            KontextMenueTexte[5, 1, 1] = "commence la rotation spatiale autour de l'axe z";

            KontextMenueTexte[5, 2, 0] = "&Espace graphique";
            KontextMenueTexte[5, 2, 1] = "montrez le choix de graphique d'arrière-plan";

            KontextMenueTexte[5, 3, 0] = "&Votre position";
            KontextMenueTexte[5, 3, 1] = "facilitez le choix de votre position d'espace";

            KontextMenueTexte[5, 4, 0] = "&Dialogue...";
            KontextMenueTexte[5, 4, 1] = "ouvrez la fenêtre de dialogue de l'application";

            // EVVOZO Kontext - Texte

            // Deutsch
            EVVOZOMenueTexte[0, 0, 0] = "&Showablauf";
            // This menu repeats the five context-menu items in the same order, but as separate
            // string literals. A wording change in one array does not reach the other, so both
            // blocks must be edited to keep them alike.
            EVVOZOMenueTexte[0, 0, 1] = "Eine Auswahl startet den Showablauf. Hierdurch wird die Zuhörer- zur Zuschauerposition";

            EVVOZOMenueTexte[0, 1, 0] = "&Raumrotation";
            EVVOZOMenueTexte[0, 1, 1] = "startet die Raumrotation um die z-Achse";

            EVVOZOMenueTexte[0, 2, 0] = "&Raumgrafik";
            EVVOZOMenueTexte[0, 2, 1] = "zeigt die Auswahl der Hintergrundgrafik";

            EVVOZOMenueTexte[0, 3, 0] = "&Ihre Position";
            EVVOZOMenueTexte[0, 3, 1] = "ermöglicht die Auswahl Ihrer Raumposition";

            EVVOZOMenueTexte[0, 4, 0] = "&Dialog...";
            EVVOZOMenueTexte[0, 4, 1] = "öffnet das Dialogfenster der Anwendung";

            // Item 5 exists only in this array and ends the application. At [0, 5, 0] the access
            // key is B.
            EVVOZOMenueTexte[0, 5, 0] = "&Beenden !";
            EVVOZOMenueTexte[0, 5, 1] = "beendet die Anwendung";

            // Englisch
            EVVOZOMenueTexte[1, 0, 0] = "&Show course";
            // The English description for item 0 here is written "show-course", slightly different
            // from the context-menu copy at [1, 0, 1]. This shows that the two arrays hold
            // independent text rather than one being derived from the other.
            EVVOZOMenueTexte[1, 0, 1] = "A selection starts the show-course. Hereby changes the listener- to the spectator position.";

            EVVOZOMenueTexte[1, 1, 0] = "&Space rotation";
            EVVOZOMenueTexte[1, 1, 1] = "starts the space rotation around the z-axis";

            EVVOZOMenueTexte[1, 2, 0] = "&Room graphic";
            EVVOZOMenueTexte[1, 2, 1] = "shows the selection of the background graphic";

            EVVOZOMenueTexte[1, 3, 0] = "&Your position";
            EVVOZOMenueTexte[1, 3, 1] = "makes possible the selection of your room position";

            EVVOZOMenueTexte[1, 4, 0] = "&Dialog...";
            EVVOZOMenueTexte[1, 4, 1] = "opens the dialog window of the application";

            // The English exit label gives C as its access key. The trailing space and exclamation
            // mark are part of the string and appear exactly as written.
            EVVOZOMenueTexte[1, 5, 0] = "&Close !";
            EVVOZOMenueTexte[1, 5, 1] = "finishes the application";

            // Spanisch
            EVVOZOMenueTexte[2, 0, 0] = "&Espectáculo curso";
            EVVOZOMenueTexte[2, 0, 1] = "Una selección empieza el mostrar curso. Por la presente los cambios el oyente- al espectador posición.";

            EVVOZOMenueTexte[2, 1, 0] = "&Rotación del espacio";
            EVVOZOMenueTexte[2, 1, 1] = "comienza la rotación del espacio alrededor del eje z.";

            EVVOZOMenueTexte[2, 2, 0] = "Espacio &gráfico";
            EVVOZOMenueTexte[2, 2, 1] = "muestras la selección del gráfico del fondo";

            EVVOZOMenueTexte[2, 3, 0] = "&Su posición";
            EVVOZOMenueTexte[2, 3, 1] = "las hechuras posible la selección de su espazio posición";

            EVVOZOMenueTexte[2, 4, 0] = "&Diálogo...";
            EVVOZOMenueTexte[2, 4, 1] = "abre el diálogo ventana de la aplicación";

            // The Spanish exit label begins with an inverted exclamation mark and places the
            // ampersand after it, so the access key is C rather than the punctuation character.
            EVVOZOMenueTexte[2, 5, 0] = "¡&Cerrar !";
            EVVOZOMenueTexte[2, 5, 1] = "acabados la aplicación";

            // Portugiesisch
            EVVOZOMenueTexte[3, 0, 0] = "&Espetáculo curso";
            EVVOZOMenueTexte[3, 0, 1] = "Uma seleção começa o espetáculo curso. Por este meio mudanças o ouvinte - para o espectador posição.";

            EVVOZOMenueTexte[3, 1, 0] = "&Rotação espaço";
            EVVOZOMenueTexte[3, 1, 1] = "inicia a rotação do espaço ao redor do eixo z";

            EVVOZOMenueTexte[3, 2, 0] = "Espaço &gráfico";
            EVVOZOMenueTexte[3, 2, 1] = "visões a seleção do gráfico de fundo";

            EVVOZOMenueTexte[3, 3, 0] = "S&ua posição";
            EVVOZOMenueTexte[3, 3, 1] = "torna possível a seleção de seu espaco posição";

            EVVOZOMenueTexte[3, 4, 0] = "&Diálogo...";
            EVVOZOMenueTexte[3, 4, 1] = "abre o diálogo janela da aplicação";

            // The Portuguese, Italian and French exit labels at [3, 5, 0], [4, 5, 0] and [5, 5, 0]
            // all put the access key on F.
            EVVOZOMenueTexte[3, 5, 0] = "&Fim !";
            EVVOZOMenueTexte[3, 5, 1] = "fim a aplicação";

            // Italienisch
            EVVOZOMenueTexte[4, 0, 0] = "&Show corso";
            EVVOZOMenueTexte[4, 0, 1] = "Una selezione avvia la show corso. Col presente i cambi l'ascoltatore- alla spettatore posizione.";

            EVVOZOMenueTexte[4, 1, 0] = "&Rotazione spazio";
            EVVOZOMenueTexte[4, 1, 1] = "inizia la rotazione dello spazio attorno all'asse z";

            EVVOZOMenueTexte[4, 2, 0] = "Spazio &grafico";
            EVVOZOMenueTexte[4, 2, 1] = "viste la selezione dello sfondo grafico";

            EVVOZOMenueTexte[4, 3, 0] = "Sua &posizione";
            EVVOZOMenueTexte[4, 3, 1] = "consentite la scelta della Sua posizione di spazio";

            EVVOZOMenueTexte[4, 4, 0] = "&Dialogo...";
            EVVOZOMenueTexte[4, 4, 1] = "apre la dialogo finestra della applicazione";

            EVVOZOMenueTexte[4, 5, 0] = "&Fine !";
            EVVOZOMenueTexte[4, 5, 1] = "finite la applicazione";

            // Französisch
            EVVOZOMenueTexte[5, 0, 0] = "&Spectacle cours";
            EVVOZOMenueTexte[5, 0, 1] = "Une sélection commence le spectacle cours. Par ceci changements l'auditeur- à la spectateur place.";

            EVVOZOMenueTexte[5, 1, 0] = "&Rotation d'espace";
            EVVOZOMenueTexte[5, 1, 1] = "commence la rotation spatiale autour de l'axe z";

            EVVOZOMenueTexte[5, 2, 0] = "&Espace graphique";
            EVVOZOMenueTexte[5, 2, 1] = "montrez le choix de graphique d'arrière-plan";

            EVVOZOMenueTexte[5, 3, 0] = "&Votre position";
            EVVOZOMenueTexte[5, 3, 1] = "facilitez le choix de votre position d'espace";

            EVVOZOMenueTexte[5, 4, 0] = "&Dialogue...";
            EVVOZOMenueTexte[5, 4, 1] = "ouvrez la fenêtre de dialogue de l'application";

            EVVOZOMenueTexte[5, 5, 0] = "&Fin !";
            EVVOZOMenueTexte[5, 5, 1] = "finissez l'application";

            // Raumgrafik-Menue-Texte

            // Deutsch
            RaumgrafikMenueTexte[0, 0, 0] = "&Pinsel";
            // The room-graphic menu has five items per language, indexed 0 to 4: brush, patterns,
            // colours, transparent and lines. The index means the same in every language, so item
            // 3 is always the transparent variant.
            RaumgrafikMenueTexte[0, 0, 1] = "zeichnet die Raumgrafik mit Pinselmustern";

            RaumgrafikMenueTexte[0, 1, 0] = "&Muster";
            RaumgrafikMenueTexte[0, 1, 1] = "zeigt Muster auf gewechselte Wandfarben";

            RaumgrafikMenueTexte[0, 2, 0] = "&Farben";
            RaumgrafikMenueTexte[0, 2, 1] = "zeichnet eine Raumgrafik mit neuen Wandfarben";

            RaumgrafikMenueTexte[0, 3, 0] = "&durchsichtig";
            RaumgrafikMenueTexte[0, 3, 1] = "die Raumgrafik ist der durchsichtige Hintergrund";

            RaumgrafikMenueTexte[0, 4, 0] = "&Linien";
            RaumgrafikMenueTexte[0, 4, 1] = "zeigt eine farbige Raumgrafik mit Linienmuster";

            // Englisch
            RaumgrafikMenueTexte[1, 0, 0] = "&Brush";
            // English labels here mix capitals and lower case at the start, as in "&colors" and
            // "&transparent". This class applies no casing rules; the strings are used exactly as
            // given.
            RaumgrafikMenueTexte[1, 0, 1] = "draws the room graphic with brush patterns";

            RaumgrafikMenueTexte[1, 1, 0] = "&Patterns";
            RaumgrafikMenueTexte[1, 1, 1] = "shows patterns on changed wall colors";

            RaumgrafikMenueTexte[1, 2, 0] = "&colors";
            RaumgrafikMenueTexte[1, 2, 1] = "draws a room graphic with new wall colors";

            RaumgrafikMenueTexte[1, 3, 0] = "&transparent";
            RaumgrafikMenueTexte[1, 3, 1] = "the room graphic is the transparent background";

            RaumgrafikMenueTexte[1, 4, 0] = "&Lines";
            RaumgrafikMenueTexte[1, 4, 1] = "shows a colored room grafic with line pattern";

            // Spanisch
            RaumgrafikMenueTexte[2, 0, 0] = "&Cepillo";
            // In language index 2, [2, 2, 0] is "c&olores", which puts the access key on o instead
            // of the word's first letter.
            RaumgrafikMenueTexte[2, 0, 1] = "dibuja el gráfico habitación con motivos de pincel";

            RaumgrafikMenueTexte[2, 1, 0] = "&Patrones";
            RaumgrafikMenueTexte[2, 1, 1] = "muestra patrones en colores de pared cambiados";

            RaumgrafikMenueTexte[2, 2, 0] = "c&olores";
            RaumgrafikMenueTexte[2, 2, 1] = "dibuja un espacio gráfico con los colores cambiados";

            RaumgrafikMenueTexte[2, 3, 0] = "&transparente";
            RaumgrafikMenueTexte[2, 3, 1] = "el gráfico de la sala es el fondo transparente";

            RaumgrafikMenueTexte[2, 4, 0] = "&líneas";
            RaumgrafikMenueTexte[2, 4, 1] = "muestra un gráfico de habitación de color con patrón de líneas";

            // Portugiesisch
            RaumgrafikMenueTexte[3, 0, 0] = "&Escova";
            RaumgrafikMenueTexte[3, 0, 1] = "desenha o espaço gráfico com padrões escova";

            RaumgrafikMenueTexte[3, 1, 0] = "&Padrão";
            RaumgrafikMenueTexte[3, 1, 1] = "mostra padrões em cores de parede modificadas";

            RaumgrafikMenueTexte[3, 2, 0] = "&cores";
            RaumgrafikMenueTexte[3, 2, 1] = "desenha um espaço gráfico com cores mudadas";


            // The blank line above changes nothing: items 0 to 4 are still all filled for language
            // index 3, keeping the 6 x 5 x 2 array complete.
            RaumgrafikMenueTexte[3, 3, 0] = "&transparente";
            RaumgrafikMenueTexte[3, 3, 1] = "o gráfico da sala é o plano de fundo transparente";

            RaumgrafikMenueTexte[3, 4, 0] = "&linhas";
            RaumgrafikMenueTexte[3, 4, 1] = "mostra um gráfico de sala colorida com padrão de linha";

            // Italienisch
            RaumgrafikMenueTexte[4, 0, 0] = "&Spazzola";
            RaumgrafikMenueTexte[4, 0, 1] = "disegnate la grafica di spazio con pattern pennello";

            RaumgrafikMenueTexte[4, 1, 0] = "&Designi";
            RaumgrafikMenueTexte[4, 1, 1] = "mostra i modelli sui colori delle pareti modificati";

            RaumgrafikMenueTexte[4, 2, 0] = "&Colori";
            RaumgrafikMenueTexte[4, 2, 1] = "disegnate una grafica di spazio con colori cambiati";

            RaumgrafikMenueTexte[4, 3, 0] = "&trasparente";
            RaumgrafikMenueTexte[4, 3, 1] = "la grafica di spacio è lo sfondo trasparente";

            RaumgrafikMenueTexte[4, 4, 0] = "&linee";
            RaumgrafikMenueTexte[4, 4, 1] = "mostra una grafica della stanza colorata con motivo a linee";

            // Französisch
            RaumgrafikMenueTexte[5, 0, 0] = "&Brosse";
            RaumgrafikMenueTexte[5, 0, 1] = "dessinez un art graphique d'espace avec modèles de brosse";

            RaumgrafikMenueTexte[5, 1, 0] = "&Motifs";
            RaumgrafikMenueTexte[5, 1, 1] = "montre des motifs sur les couleurs de mur changées";

            RaumgrafikMenueTexte[5, 2, 0] = "&couleurs";
            RaumgrafikMenueTexte[5, 2, 1] = "dessinez un art graphique d'espace avec les couleurs changées";

            RaumgrafikMenueTexte[5, 3, 0] = "&transparent";
            RaumgrafikMenueTexte[5, 3, 1] = "le graphique de d'espace est le fond transparent";

            RaumgrafikMenueTexte[5, 4, 0] = "&lignes";
            RaumgrafikMenueTexte[5, 4, 1] = "affiche un graphique de pièce coloré avec un motif de lignes";

            // Raumposition-Menue-Texte

            // Deutsch
            RaumpositionMenueTexte[0, 0, 0] = "&Bildschirm";
            // The room-position menu has five positions per language, indexed 0 to 4. They are: in
            // front of the screen, the middle of the room, a moving elevator view that travels
            // down and back up, the position of the first created ball, and a front corner of the
            // room.
            RaumpositionMenueTexte[0, 0, 1] = "Sie befinden sich vor dem Bildschirm";

            RaumpositionMenueTexte[0, 1, 0] = "&Raummitte";
            RaumpositionMenueTexte[0, 1, 1] = "Sie befinden sich mitten im Raum";

            RaumpositionMenueTexte[0, 2, 0] = "&Fahrstuhl";
            RaumpositionMenueTexte[0, 2, 1] = "Sie bewegen sich im Raum von oben nach unten und wieder zurück";

            RaumpositionMenueTexte[0, 3, 0] = "&erster Ball";
            RaumpositionMenueTexte[0, 3, 1] = "Sie befinden sich an der Position des ersten erzeugten Balls";

            RaumpositionMenueTexte[0, 4, 0] = "&Raumecke";
            RaumpositionMenueTexte[0, 4, 1] = "Sie befinden sich an einer vorderen Ecke des Raums";

            // Englisch
            RaumpositionMenueTexte[1, 0, 0] = "&Screen";
            // Labels vary in length, with "&Middle of the room" the longest in this block. This
            // class imposes no length limit on labels or descriptions.
            RaumpositionMenueTexte[1, 0, 1] = "You are before the screen";

            RaumpositionMenueTexte[1, 1, 0] = "&Middle of the room";
            RaumpositionMenueTexte[1, 1, 1] = "You are in the middle of the room";

            RaumpositionMenueTexte[1, 2, 0] = "&Elevator";
            RaumpositionMenueTexte[1, 2, 1] = "You move in the room from above downward and back again";

            RaumpositionMenueTexte[1, 3, 0] = "&First Ball";
            RaumpositionMenueTexte[1, 3, 1] = "You are at the position of the first generated ball";

            RaumpositionMenueTexte[1, 4, 0] = "&Room corner";
            RaumpositionMenueTexte[1, 4, 1] = "You are at a front corner of the room";


            // Spanisch
            RaumpositionMenueTexte[2, 0, 0] = "&Pantalla";
            // In language index 2, items 1 and 4 of this menu both begin with "&E", so both labels
            // place their access key on the letter E.
            RaumpositionMenueTexte[2, 0, 1] = "Usted está antes de la pantella";

            RaumpositionMenueTexte[2, 1, 0] = "&Espacio medio";
            RaumpositionMenueTexte[2, 1, 1] = "Usted está en el medio del espacio";

            RaumpositionMenueTexte[2, 2, 0] = "&Ascensor";
            RaumpositionMenueTexte[2, 2, 1] = "Usted mueve en el espacio de anterior descendente y atrás de nuevo";

            RaumpositionMenueTexte[2, 3, 0] = "&Primero la pelota";
            RaumpositionMenueTexte[2, 3, 1] = "Usted está en la posición del primer pelota generado";

            RaumpositionMenueTexte[2, 4, 0] = "&Esquina de la espacio";
            RaumpositionMenueTexte[2, 4, 1] = "Estás en una esquina delantera de la espacio";


            // Portugiesisch
            RaumpositionMenueTexte[3, 0, 0] = "&Tela";
            // Item 4 for language index 3 is "Es&quina do espaço", which places the access key on
            // q inside the word.
            RaumpositionMenueTexte[3, 0, 1] = "Você está antes da tela";

            RaumpositionMenueTexte[3, 1, 0] = "&Meio do espaço";
            RaumpositionMenueTexte[3, 1, 1] = "Você está no meio do quarto";

            RaumpositionMenueTexte[3, 2, 0] = "&Elevador";
            RaumpositionMenueTexte[3, 2, 1] = "Você move no quarto de acima descendente e atrás novamente";

            RaumpositionMenueTexte[3, 3, 0] = "&Primeiro bola";
            RaumpositionMenueTexte[3, 3, 1] = "Você está à posição do primeiro bola gerado";

            RaumpositionMenueTexte[3, 4, 0] = "Es&quina do espaço";
            RaumpositionMenueTexte[3, 4, 1] = "Você está em um canto da frente da sala";


            // Italienisch
            RaumpositionMenueTexte[4, 0, 0] = "&Schermo";
            // For language index 4, item 4 "An&golo della spacio" also marks a letter inside the
            // first word, g, as its access key.
            RaumpositionMenueTexte[4, 0, 1] = "Si trova davanti al schermo";

            RaumpositionMenueTexte[4, 1, 0] = "&Medio della spazio";
            RaumpositionMenueTexte[4, 1, 1] = "Si trova in mezzo allo spazio";

            RaumpositionMenueTexte[4, 2, 0] = "&Ascensore";
            RaumpositionMenueTexte[4, 2, 1] = "Lei si muove nella stanza da su discendente ed indietro di nuovo";

            RaumpositionMenueTexte[4, 3, 0] = "&Prima palla";
            RaumpositionMenueTexte[4, 3, 1] = "Lei è alla posizione della prima palla generata";

            RaumpositionMenueTexte[4, 4, 0] = "An&golo della spacio";
            RaumpositionMenueTexte[4, 4, 1] = "Sei in un angolo frontale della spazio";

            // Französisch
            RaumpositionMenueTexte[5, 0, 0] = "&Ècran";
            // The French label at [5, 0, 0] begins with "&È", so its access key is the accented
            // capital È.
            RaumpositionMenueTexte[5, 0, 1] = "Vous êtes avant l'écran";

            RaumpositionMenueTexte[5, 1, 0] = "&Milieu de la espace";
            RaumpositionMenueTexte[5, 1, 1] = "Vous trouvez au milieu de la espace";

            RaumpositionMenueTexte[5, 2, 0] = "&Ascenseur";
            RaumpositionMenueTexte[5, 2, 1] = "Vous déplacez dans la pièce d'au-dessus descendant et en arrière encore";

            RaumpositionMenueTexte[5, 3, 0] = "&Premier la balle";
            RaumpositionMenueTexte[5, 3, 1] = "Vous vous trouvez à la position de la première balle produite";

            RaumpositionMenueTexte[5, 4, 0] = "&Coin de la espace";
            // This is the last assignment. After it, every slot of all four arrays holds a
            // non-null string, which callers indexing within the declared sizes rely on.
            RaumpositionMenueTexte[5, 4, 1] = "Vous êtes dans un coin avant de la pièce";
        }
    }
}
