/*
 * Builds fixed tables of interface texts in six languages for a dialog with several pages, all
 * filled once by the constructor. Each row is written as one string whose language variants are
 * separated by '|'. Zeile splits such a string into a two-dimensional table. Text splits a label
 * string and a tooltip string into a three-dimensional table and, where the table has a third
 * slot, copies the tooltip into it as help text. In every table the first index selects the
 * language in the order the strings list them, and the second index selects the dialog element.
 */
using System;

namespace CL3D
{
    /// <summary>
    /// Texte des Ablauf-Dialoges: [Sprache, Element, 0 = Beschriftung | 1 = Tooltip | 2 = Hilfetext]
    /// Sprachen: Deutsch, English, Español, Português, Italiano, Français
    /// </summary>
    [CLSCompliant(true)]
    public class ABLAUF_DIALOG_TEXTE
    {
        /// <summary>
        /// Eight single texts per language, written by Zeile at indices 0 to 7. Entry 0 is the
        /// dialog's own name, entries 1 to 6 name the pages in the same order as the page tables
        /// below, and entry 7 is the sentence for elements without extended help.
        /// </summary>
        public string[,] Dialogtexte = new string[6, 8];
        /// <summary>
        /// The third dimension has length 2, so each element holds only a label and a tooltip.
        /// Text's GetLength(2) check skips the help copy here. Elements 0 to 2 are the OK, Cancel
        /// and Help buttons.
        /// </summary>
        public string[,,] Basistexte = new string[6, 3, 2];
        /// <summary>
        /// The second dimension caps the Element index passed to Text. Here that is 0 to 7; an
        /// index of 8 would throw IndexOutOfRangeException. The constructor fills every one of
        /// these slots.
        /// </summary>
        public string[,,] ProgrammDlg_Texte = new string[6, 8, 3];
        /// <summary>
        /// Eight elements, 0 to 7, all filled by the constructor.
        /// </summary>
        public string[,,] GenerationenDlg_Texte = new string[6, 8, 3];
        /// <summary>
        /// Fifteen elements, 0 to 14, all filled; element 8 has a label but an empty tooltip.
        /// </summary>
        public string[,,] GestaltenDlg_Texte = new string[6, 15, 3];
        /// <summary>
        /// Five elements, 0 to 4, all filled; element 1 has an empty label and only a tooltip.
        /// </summary>
        public string[,,] SuchenDlg_Texte = new string[6, 5, 3];
        /// <summary>
        /// Eighteen elements, 0 to 17, all filled, including the two groups of radio-like choices
        /// at 4 to 8 and 10 to 16.
        /// </summary>
        public string[,,] KlangDlg_Texte = new string[6, 18, 3];
        /// <summary>
        /// Ten elements, 0 to 9, all filled; the four theme labels at 4 to 7 have no tooltip.
        /// </summary>
        public string[,,] SoundsDlg_Texte = new string[6, 10, 3];

        /// <summary>
        /// The calls can run in any order, because each call writes only the row of its Element
        /// index. Label texts may repeat across elements, as "Ebenen" at indices 2 and 5 of the
        /// program page, since only the index tells the elements apart.
        /// </summary>
        public ABLAUF_DIALOG_TEXTE()
        {
            // Part l of the split string lands in Dialogtexte[l, 0]. Part 0 is the German text,
            // and part 1 the English one.
            Zeile(Dialogtexte, 0, "Ablauf|Sequence|Desarrollo|Desenvolvimento|Svolgimento|Déroulement");
            Zeile(Dialogtexte, 1, "Programm|Program|Programa|Programa|Programma|Programme");
            Zeile(Dialogtexte, 2, "Generationen|Generations|Generaciones|Gerações|Generazioni|Générations");
            Zeile(Dialogtexte, 3, "Gestalten|Design|Diseñar|Configurar|Configurare|Configurer");
            Zeile(Dialogtexte, 4, "Suchen|Search|Buscar|Procurar|Cercare|Chercher");
            Zeile(Dialogtexte, 5, "Klang|Sound|Sonido|Som|Suono|Son");
            Zeile(Dialogtexte, 6, "Sounds|Sounds|Sonidos|Sons|Suoni|Sons");
            // Only '|' splits the text, so the apostrophes, commas and periods in these sentences
            // stay inside their language part.
            Zeile(Dialogtexte, 7, "Für dieses Element gibt es keine erweiterte Hilfe.|There is no extended help for this element.|No hay ayuda extendida para este elemento.|Não há ajuda estendida para este elemento.|Non c'è un aiuto esteso per questo elemento.|Il n'y a pas d'aide étendue pour cet élément.");

            // Here Text fills only slots 0 and 1, because Basistexte has no third slot for a help
            // text.
            Text(Basistexte, 0, "OK|OK|Aceptar|OK|OK|OK",
                 "übernimmt die Einstellungen und schließt den Dialog|accepts the settings and closes the dialog|acepta los ajustes y cierra el diálogo|aceita os ajustes e fecha o diálogo|accetta le impostazioni e chiude il dialogo|accepte les réglages et ferme le dialogue");
            Text(Basistexte, 1, "Abbrechen|Cancel|Cancelar|Cancelar|Annulla|Annuler",
                 "stellt die vorherigen Einstellungen wieder her|restores the previous settings|restablece los ajustes anteriores|restabelece os ajustes anteriores|ripristina le impostazioni precedenti|rétablit les réglages précédents");
            // The label strings contain no '&', unlike most page labels, and are stored exactly as
            // given.
            Text(Basistexte, 2, "Hilfe|Help|Ayuda|Ajuda|Aiuto|Aide",
                 "zeigt die Hilfe zur aktuellen Dialogseite|shows the help for the current page|muestra la ayuda de la página actual|mostra a ajuda da página atual|mostra l'aiuto della pagina attuale|affiche l'aide de la page actuelle");

            // Programm
            Text(ProgrammDlg_Texte, 0, "&Pause|&Pause|&Pausa|&Pausa|&Pausa|&Pause",
                 "hält den Ablauf an oder setzt ihn fort; zweimal im Eingabemodus: Eingabe beenden und starten|stops or continues the sequence; twice in input mode: end input and start|detiene o continúa el desarrollo; dos veces en el modo de entrada: terminar la entrada y empezar|pára ou continua o desenvolvimento; duas vezes no modo de entrada: terminar a entrada e começar|ferma o continua lo svolgimento; due volte nel modo d'inserimento: finire l'inserimento e avviare|arrête ou continue le déroulement ; deux fois en mode de saisie : finir la saisie et démarrer");
            // Label and tooltip each carry six parts, so no language falls back to the German
            // text.
            Text(ProgrammDlg_Texte, 1, "Zeichnungen/s|Drawings/s|Dibujos/s|Desenhos/s|Disegni/s|Dessins/s",
                 "Anzahl der Zeichnungen je Sekunde|number of drawings per second|número de dibujos por segundo|número de desenhos por segundo|numero di disegni al secondo|nombre de dessins par seconde");
            Text(ProgrammDlg_Texte, 2, "Ebenen|Planes|Planos|Planos|Piani|Plans",
                 "Anzahl der Ebenen der Generation|number of planes of the generation|número de planos de la generación|número de planos da geração|numero di piani della generazione|nombre de plans de la génération");
            Text(ProgrammDlg_Texte, 3, "Speicherbedarf|Memory|Memoria|Memória|Memoria|Mémoire",
                 "Speicherbedarf der Generation in MB|memory of the generation in MB|memoria de la generación en MB|memória da geração em MB|memoria della generazione in MB|mémoire de la génération en Mo");
            Text(ProgrammDlg_Texte, 4, "Theater|Theater|Teatro|Teatro|Teatro|Théâtre",
                 "Summen aller Color 3D LIFE-Fenster des Theaters|totals of all Color 3D LIFE windows of the theater|sumas de todas las ventanas Color 3D LIFE del teatro|somas de todas as janelas Color 3D LIFE do teatro|somme di tutte le finestre Color 3D LIFE del teatro|sommes de toutes les fenêtres Color 3D LIFE du théâtre");
            Text(ProgrammDlg_Texte, 5, "Ebenen|Planes|Planos|Planos|Piani|Plans",
                 "Ebenen aller Fenster|planes of all windows|planos de todas las ventanas|planos de todas as janelas|piani di tutte le finestre|plans de toutes les fenêtres");
            Text(ProgrammDlg_Texte, 6, "Speicherbedarf|Memory|Memoria|Memória|Memoria|Mémoire",
                 "Speicherbedarf aller Fenster in MB|memory of all windows in MB|memoria de todas las ventanas en MB|memória de todas as janelas em MB|memoria di tutte le finestre in MB|mémoire de toutes les fenêtres en Mo");
            // The '&' and the trailing "..." are stored verbatim as part of the label; Text does
            // not interpret either.
            Text(ProgrammDlg_Texte, 7, "&Info...|&Info...|&Info...|&Info...|&Info...|&Info...",
                 "zeigt Informationen über Color 3D LIFE|shows information about Color 3D LIFE|muestra información sobre Color 3D LIFE|mostra informações sobre Color 3D LIFE|mostra informazioni su Color 3D LIFE|affiche des informations sur Color 3D LIFE");

            // Generationen
            Text(GenerationenDlg_Texte, 0, "Rechenregel|Rule|Regla|Regra|Regola|Règle",
                 "wählt eine der 25 Rechenregeln oder ändert sie|selects one of the 25 rules or edits it|elige una de las 25 reglas o la cambia|escolhe uma das 25 regras ou a muda|sceglie una delle 25 regole o la cambia|choisit l'une des 25 règles ou la modifie");
            // Parenthesised remarks such as "(0 = nicht rechnen)" are plain text and stay inside
            // the language part they belong to.
            Text(GenerationenDlg_Texte, 1, "Schrittweite|Step width|Paso|Passo|Passo|Pas",
                 "so viele Generationen werden je Zeichnung berechnet (0 = nicht rechnen)|so many generations are computed per drawing (0 = don't compute)|tantas generaciones se calculan por dibujo (0 = no calcular)|tantas gerações são calculadas por desenho (0 = não calcular)|tante generazioni si calcolano per disegno (0 = non calcolare)|autant de générations sont calculées par dessin (0 = ne pas calculer)");
            Text(GenerationenDlg_Texte, 2, "Mindestzeit|Minimum time|Tiempo mínimo|Tempo mínimo|Tempo minimo|Temps minimal",
                 "Mindestzeit je Generation in 10 ms|minimum time per generation in 10 ms|tiempo mínimo por generación en 10 ms|tempo mínimo por geração em 10 ms|tempo minimo per generazione in 10 ms|temps minimal par génération en 10 ms");
            Text(GenerationenDlg_Texte, 3, "&Speichern...|&Save...|&Guardar...|&Guardar...|&Salvare...|&Enregistrer...",
                 "speichert die Liste der Rechenregeln|saves the list of rules|guarda la lista de reglas|guarda a lista de regras|salva la lista delle regole|enregistre la liste des règles");
            Text(GenerationenDlg_Texte, 4, "&Laden...|&Load...|&Cargar...|&Carregar...|&Caricare...|&Charger...",
                 "lädt eine Liste von Rechenregeln|loads a list of rules|carga una lista de reglas|carrega uma lista de regras|carica una lista di regole|charge une liste de règles");
            // The example "4-5,7" contains a hyphen and a comma but no '|', so the six language
            // parts still split correctly.
            Text(GenerationenDlg_Texte, 5, "Leben|Life|Vida|Vida|Vita|Vie",
                 "Nachbarzahlen (0-26), bei denen eine Zelle weiterlebt, z.B. 4-5,7|neighbour counts (0-26) at which a cell survives, e.g. 4-5,7|números de vecinos (0-26) con los que una célula sobrevive, p.ej. 4-5,7|números de vizinhos (0-26) com os quais uma célula sobrevive, p.ex. 4-5,7|numeri di vicini (0-26) con cui una cellula sopravvive, p.es. 4-5,7|nombres de voisins (0-26) pour lesquels une cellule survit, p.ex. 4-5,7");
            Text(GenerationenDlg_Texte, 6, "Neue|New|Nuevas|Novas|Nuove|Nouvelles",
                 "Nachbarzahlen (0-26), bei denen eine Zelle entsteht, z.B. 5|neighbour counts (0-26) at which a cell is born, e.g. 5|números de vecinos (0-26) con los que nace una célula, p.ej. 5|números de vizinhos (0-26) com os quais nasce uma célula, p.ex. 5|numeri di vicini (0-26) con cui nasce una cellula, p.es. 5|nombres de voisins (0-26) pour lesquels une cellule naît, p.ex. 5");
            Text(GenerationenDlg_Texte, 7, "Kommentar|Comment|Comentario|Comentário|Commento|Commentaire",
                 "Kommentar zur Rechenregel|comment on the rule|comentario sobre la regla|comentário sobre a regra|commento sulla regola|commentaire sur la règle");

            // Gestalten
            Text(GestaltenDlg_Texte, 0, "&aktivieren|&activate|&activar|&ativar|&attivare|&activer",
                 "wechselt die Rechenregel selbständig|changes the rule by itself|cambia la regla por sí mismo|muda a regra por si mesmo|cambia la regola da solo|change la règle de lui-même");
            Text(GestaltenDlg_Texte, 1, "aus &RR-Liste|from &rule list|de la &lista|da &lista|dalla &lista|de la &liste",
                 "nimmt die Regeln aus der Rechenregelliste|takes the rules from the rule list|toma las reglas de la lista|toma as regras da lista|prende le regole dalla lista|prend les règles de la liste");
            Text(GestaltenDlg_Texte, 2, "Gen &speichern...|&Save Gen...|&Guardar Gen...|&Guardar Gen...|&Salvare Gen...|&Enregistrer Gen...",
                 "speichert die Generation 0 mit ihrer Regel (*.Gen)|saves generation 0 with its rule (*.Gen)|guarda la generación 0 con su regla (*.Gen)|guarda a geração 0 com sua regra (*.Gen)|salva la generazione 0 con la sua regola (*.Gen)|enregistre la génération 0 avec sa règle (*.Gen)");
            Text(GestaltenDlg_Texte, 3, "Gen &laden...|&Load Gen...|&Cargar Gen...|&Carregar Gen...|&Caricare Gen...|&Charger Gen...",
                 "lädt eine Generation 0 mit ihrer Regel (*.Gen)|loads a generation 0 with its rule (*.Gen)|carga una generación 0 con su regla (*.Gen)|carrega uma geração 0 com sua regra (*.Gen)|carica una generazione 0 con la sua regola (*.Gen)|charge une génération 0 avec sa règle (*.Gen)");
            Text(GestaltenDlg_Texte, 4, "Schrittweiten|Step widths|Pasos|Passos|Passi|Pas",
                 "Schritte, um die die Regel wechselt|steps by which the rule changes|pasos con los que cambia la regla|passos com os quais muda a regra|passi con cui cambia la regola|pas selon lesquels la règle change");
            Text(GestaltenDlg_Texte, 5, "Leben|Life|Vida|Vida|Vita|Vie",
                 "Schritt der Lebensmaske (0-134217727)|step of the life mask (0-134217727)|paso de la máscara de vida (0-134217727)|passo da máscara de vida (0-134217727)|passo della maschera di vita (0-134217727)|pas du masque de vie (0-134217727)");
            Text(GestaltenDlg_Texte, 6, "Neue|New|Nuevas|Novas|Nuove|Nouvelles",
                 "Schritt der Geburtsmaske (0-67108863)|step of the birth mask (0-67108863)|paso de la máscara de nacimiento (0-67108863)|passo da máscara de nascimento (0-67108863)|passo della maschera di nascita (0-67108863)|pas du masque de naissance (0-67108863)");
            Text(GestaltenDlg_Texte, 7, "&zufällig|&random|&aleatorio|&aleatório|&casuale|&aléatoire",
                 "wählt die nächste Regel zufällig|selects the next rule at random|elige la próxima regla al azar|escolhe a próxima regra ao acaso|sceglie la prossima regola a caso|choisit la prochaine règle au hasard");
            // An empty tooltip splits into a single empty string, so t.Length is 1. For l = 3,
            // t.Length > 3 is false and t[0] is used. Every language therefore gets "" as tooltip
            // and as help text.
            Text(GestaltenDlg_Texte, 8, "Generation|Generation|Generación|Geração|Generazione|Génération", "");
            Text(GestaltenDlg_Texte, 9, "Wechsel|Change|Cambio|Mudança|Cambio|Changement",
                 "nach so vielen Generationen wechselt die Regel|after so many generations the rule changes|después de tantas generaciones cambia la regla|depois de tantas gerações muda a regra|dopo tante generazioni cambia la regola|après autant de générations la règle change");
            Text(GestaltenDlg_Texte, 10, "Ende|End|Fin|Fim|Fine|Fin",
                 "nach so vielen Generationen beginnt wieder Generation 0|after so many generations generation 0 starts again|después de tantas generaciones empieza de nuevo la generación 0|depois de tantas gerações começa de novo a geração 0|dopo tante generazioni ricomincia la generazione 0|après autant de générations la génération 0 recommence");
            Text(GestaltenDlg_Texte, 11, "&Nachfrage|&Query|&Consulta|&Consulta|&Domanda|&Demande",
                 "meldet das nahe Ende des Ablaufes|reports the near end of the sequence|avisa del fin cercano del desarrollo|avisa do fim próximo do desenvolvimento|avvisa della fine vicina dello svolgimento|signale la fin proche du déroulement");
            Text(GestaltenDlg_Texte, 12, "erste|first|primera|primeira|prima|première",
                 "erster Eintrag der Rechenregelliste (1-25)|first entry of the rule list (1-25)|primera entrada de la lista (1-25)|primeira entrada da lista (1-25)|prima voce della lista (1-25)|première entrée de la liste (1-25)");
            Text(GestaltenDlg_Texte, 13, "letzte|last|última|última|ultima|dernière",
                 "letzter Eintrag der Rechenregelliste (1-25)|last entry of the rule list (1-25)|última entrada de la lista (1-25)|última entrada da lista (1-25)|ultima voce della lista (1-25)|dernière entrée de la liste (1-25)");
            Text(GestaltenDlg_Texte, 14, "aus &Gen-Ordner|from &Gen folder|de la carpeta &Gen|da pasta &Gen|dalla cartella &Gen|du dossier &Gen",
                 "nimmt nacheinander die *.Gen-Dateien des Ordners|takes the *.Gen files of the folder one after another|toma uno tras otro los archivos *.Gen de la carpeta|toma um após outro os arquivos *.Gen da pasta|prende uno dopo l'altro i file *.Gen della cartella|prend l'un après l'autre les fichiers *.Gen du dossier");

            // Suchen
            Text(SuchenDlg_Texte, 0, "Farbtiefe|Colour depth|Profundidad de color|Profundidade de cor|Profondità di colore|Profondeur de couleur",
                 "Anteil der benutzten Palettenfarben in %|share of the palette colours in use in %|parte de los colores usados en %|parte das cores usadas em %|parte dei colori usati in %|part des couleurs utilisées en %");
            // With an empty label, b is a one-element array holding "", so all six labels are
            // empty while the tooltip keeps its six language parts.
            Text(SuchenDlg_Texte, 1, "", "ab dieser Farbtiefe (%) wird die Regel gespeichert|from this colour depth (%) on the rule is saved|a partir de esta profundidad (%) se guarda la regla|a partir desta profundidade (%) se guarda a regra|da questa profondità (%) si salva la regola|à partir de cette profondeur (%) la règle est enregistrée");
            Text(SuchenDlg_Texte, 2, "&Speichern|&Save|&Guardar|&Guardar|&Salvare|&Enregistrer",
                 "speichert die aktuelle Regel in die Fundliste|saves the current rule to the list of finds|guarda la regla actual en la lista de hallazgos|guarda a regra atual na lista de achados|salva la regola attuale nella lista dei ritrovamenti|enregistre la règle actuelle dans la liste des trouvailles");
            Text(SuchenDlg_Texte, 3, "&automatisch speichern|save &automatically|guardar &automáticamente|guardar &automaticamente|salvare &automaticamente|enregistrer &automatiquement",
                 "speichert beim Gestalten gefundene Regeln selbständig|saves rules found while designing by itself|guarda por sí mismo las reglas halladas al diseñar|guarda por si mesmo as regras achadas ao configurar|salva da solo le regole trovate configurando|enregistre de lui-même les règles trouvées en configurant");
            Text(SuchenDlg_Texte, 4, "auch als &Gen-Datei|also as &Gen file|también como archivo &Gen|também como arquivo &Gen|anche come file &Gen|aussi comme fichier &Gen",
                 "speichert zusätzlich die Generation 0 als *.Gen-Datei|also saves generation 0 as a *.Gen file|guarda además la generación 0 como archivo *.Gen|guarda também a geração 0 como arquivo *.Gen|salva anche la generazione 0 come file *.Gen|enregistre aussi la génération 0 comme fichier *.Gen");

            // Klang
            Text(KlangDlg_Texte, 0, "&Klang|&Sound|&Sonido|&Som|&Suono|&Son",
                 "schaltet die Klangausgabe ein oder aus|switches the sound output on or off|enciende o apaga la salida de sonido|liga ou desliga a saída de som|accende o spegne l'uscita del suono|active ou désactive la sortie du son");
            Text(KlangDlg_Texte, 1, "Klangtakt|Sound rate|Ritmo|Ritmo|Ritmo|Cadence",
                 "Zellen je Sekunde der Klangausgabe|cells per second of the sound output|células por segundo de la salida de sonido|células por segundo da saída de som|cellule al secondo dell'uscita del suono|cellules par seconde de la sortie du son");
            Text(KlangDlg_Texte, 2, "Zellen/s:|Cells/s:|Células/s:|Células/s:|Cellule/s:|Cellules/s :",
                 "tatsächlich ausgegebene Zellen je Sekunde|cells actually played per second|células realmente tocadas por segundo|células realmente tocadas por segundo|cellule realmente suonate al secondo|cellules réellement jouées par seconde");
            Text(KlangDlg_Texte, 3, "Leerfeldposition|Empty field position|Posición del campo vacío|Posição do campo vazio|Posizione del campo vuoto|Position du champ vide",
                 "wo der Zuhörer zwischen den Klängen steht|where the listener stands between the sounds|dónde está el oyente entre los sonidos|onde está o ouvinte entre os sons|dove sta l'ascoltatore tra i suoni|où se trouve l'auditeur entre les sons");
            // Short tooltips go through the same split as long ones; only the '|' count matters,
            // not the length.
            Text(KlangDlg_Texte, 4, "&Halten|&Hold|&Mantener|&Manter|&Tenere|&Garder", "bleibt an der letzten Position|stays at the last position|se queda en la última posición|fica na última posição|resta all'ultima posizione|reste à la dernière position");
            Text(KlangDlg_Texte, 5, "&Mitte|&Centre|&Centro|&Centro|&Centro|&Centre", "in der Mitte|in the centre|en el centro|no centro|al centro|au centre");
            Text(KlangDlg_Texte, 6, "&Zufall|&Random|&Azar|&Acaso|&Caso|&Hasard", "an zufälliger Position|at a random position|en una posición aleatoria|numa posição aleatória|in una posizione casuale|à une position aléatoire");
            Text(KlangDlg_Texte, 7, "&vorne|&front|&delante|&frente|&davanti|&devant", "vorne|in front|delante|na frente|davanti|devant");
            Text(KlangDlg_Texte, 8, "&hinten|&back|&detrás|&atrás|&dietro|&derrière", "hinten|at the back|detrás|atrás|dietro|derrière");
            Text(KlangDlg_Texte, 9, "Klangmodus|Sound mode|Modo de sonido|Modo de som|Modo del suono|Mode du son",
                 "Reihenfolge, in der die Zellen erklingen|order in which the cells sound|orden en el que suenan las células|ordem em que soam as células|ordine in cui suonano le cellule|ordre dans lequel les cellules sonnent");
            Text(KlangDlg_Texte, 10, "von &oben|from &top|desde &arriba|de &cima|dall'&alto|du &haut", "von oben nach unten|from top to bottom|de arriba abajo|de cima para baixo|dall'alto in basso|de haut en bas");
            Text(KlangDlg_Texte, 11, "von &links|from &left|desde la &izquierda|da &esquerda|da &sinistra|de &gauche", "von links nach rechts|from left to right|de izquierda a derecha|da esquerda para a direita|da sinistra a destra|de gauche à droite");
            Text(KlangDlg_Texte, 12, "von &außen|from &outside|desde &fuera|de &fora|dall'&esterno|de l'&extérieur", "von außen nach innen|from outside to inside|de fuera hacia dentro|de fora para dentro|dall'esterno all'interno|de l'extérieur vers l'intérieur");
            Text(KlangDlg_Texte, 13, "von &unten|from &bottom|desde &abajo|de &baixo|dal &basso|du &bas", "von unten nach oben|from bottom to top|de abajo arriba|de baixo para cima|dal basso in alto|de bas en haut");
            Text(KlangDlg_Texte, 14, "von &rechts|from &right|desde la &derecha|da &direita|da &destra|de &droite", "von rechts nach links|from right to left|de derecha a izquierda|da direita para a esquerda|da destra a sinistra|de droite à gauche");
            Text(KlangDlg_Texte, 15, "von &innen|from &inside|desde &dentro|de &dentro|dall'&interno|de l'&intérieur", "von innen nach außen|from inside to outside|de dentro hacia fuera|de dentro para fora|dall'interno all'esterno|de l'intérieur vers l'extérieur");
            Text(KlangDlg_Texte, 16, "nur &Muster|&pattern only|sólo &patrón|só &padrão|solo &modello|&motif seulement",
                 "lässt nur Zellen mit Nachbarn erklingen|only cells with neighbours sound|sólo suenan las células con vecinos|só soam as células com vizinhos|suonano solo le cellule con vicini|seules les cellules avec voisins sonnent");
            // The range "(0-99)" is only text shown to the user; nothing in this class checks or
            // enforces it.
            Text(KlangDlg_Texte, 17, "Raumgröße|Room size|Tamaño del espacio|Tamanho do espaço|Dimensione dello spazio|Taille de l'espace",
                 "Tiefe des Klangraumes (0-99)|depth of the sound room (0-99)|profundidad del espacio sonoro (0-99)|profundidade do espaço sonoro (0-99)|profondità dello spazio sonoro (0-99)|profondeur de l'espace sonore (0-99)");

            // Sounds
            Text(SoundsDlg_Texte, 0, "Sounds|Sounds|Sonidos|Sons|Suoni|Sons",
                 "die markierten Sounds werden gespielt|the checked sounds are played|se tocan los sonidos marcados|são tocados os sons marcados|si suonano i suoni marcati|les sons cochés sont joués");
            Text(SoundsDlg_Texte, 1, "Sound|Sound|Sonido|Som|Suono|Son", "");
            Text(SoundsDlg_Texte, 2, "Lautstärke|Volume|Volumen|Volume|Volume|Volume",
                 "Lautstärke des gewählten Sounds|volume of the selected sound|volumen del sonido elegido|volume do som escolhido|volume del suono scelto|volume du son choisi");
            Text(SoundsDlg_Texte, 3, "Klangthema|Sound theme|Tema de sonido|Tema de som|Tema del suono|Thème sonore",
                 "wählt eines der vier Klangthemen|selects one of the four sound themes|elige uno de los cuatro temas|escolhe um dos quatro temas|sceglie uno dei quattro temi|choisit l'un des quatre thèmes");
            // These theme labels get an empty tooltip and an empty help text in every language.
            Text(SoundsDlg_Texte, 4, "Thema &1|Theme &1|Tema &1|Tema &1|Tema &1|Thème &1", "");
            Text(SoundsDlg_Texte, 5, "Thema &2|Theme &2|Tema &2|Tema &2|Tema &2|Thème &2", "");
            Text(SoundsDlg_Texte, 6, "Thema &3|Theme &3|Tema &3|Tema &3|Tema &3|Thème &3", "");
            Text(SoundsDlg_Texte, 7, "Thema &4|Theme &4|Tema &4|Tema &4|Tema &4|Thème &4", "");
            Text(SoundsDlg_Texte, 8, "&Speichern...|&Save...|&Guardar...|&Guardar...|&Salvare...|&Enregistrer...",
                 "speichert die Klangeinstellungen|saves the sound settings|guarda los ajustes de sonido|guarda os ajustes de som|salva le impostazioni del suono|enregistre les réglages du son");
            Text(SoundsDlg_Texte, 9, "&Laden...|&Load...|&Cargar...|&Carregar...|&Caricare...|&Charger...",
                 "lädt Klangeinstellungen|loads sound settings|carga ajustes de sonido|carrega ajustes de som|carica impostazioni del suono|charge des réglages du son");
        }

        // eine Zeile in allen sechs Sprachen ('|' trennt die Sprachen)
        private static void Zeile(string[,] Tabelle, int Element, string Texte)
        {
            // Split keeps empty parts. A string like "a||c|d|e|f" would therefore give language 1
            // an empty text rather than shifting the later languages forward.
            string[] t = Texte.Split('|');
            // The fixed count 6 matches the first dimension of every table. With fewer than six
            // parts, t[l] throws IndexOutOfRangeException and the constructor stops; parts beyond
            // the sixth are ignored.
            for (int l = 0; l < 6; l++)
                Tabelle[l, Element] = t[l];
        }

        // Beschriftung und Tooltip in allen sechs Sprachen; der Hilfetext ist der Tooltip
        private static void Text(string[,,] Tabelle, int Element, string Beschriftung, string Tooltip)
        {
            // Unlike Zeile, Text tolerates short strings. Any language beyond the last part falls
            // back to part 0, so a string without '|' fills all six languages alike.
            string[] b = Beschriftung.Split('|');
            string[] t = Tooltip.Split('|');
            for (int l = 0; l < 6; l++)
            {
                // Worked case: the label "OK" without separators gives b.Length 1. For l = 4, 1 >
                // 4 is false, so b[0] ("OK") is stored.
                Tabelle[l, Element, 0] = b.Length > l ? b[l] : b[0];
                // The tooltip uses the same fallback to part 0 as the label, independently, so a
                // label and a tooltip may have different part counts.
                Tabelle[l, Element, 1] = t.Length > l ? t[l] : t[0];
                // GetLength(2) is 3 for the page tables and 2 for Basistexte, so the help slot is
                // written only where it exists. It holds the same string as the tooltip; because
                // strings are immutable, assigning a new value to one slot later leaves the other
                // unchanged.
                if (Tabelle.GetLength(2) > 2)
                    Tabelle[l, Element, 2] = Tabelle[l, Element, 1];
            }
        }
    }
}
