/*
 * Holds the fixed multilingual text tables for a three-page settings dialog. One constructor fills
 * five public arrays whose first index selects one of six languages, so a caller picks a language
 * number once and uses that same first index to read the heading, page captions, button captions,
 * control labels, tooltips and extended help. The later dimensions pick the item and then the kind
 * of text. Nothing is computed or looked up at runtime: every entry is a literal written in the
 * constructor, and any slot the constructor skips keeps the default null. The arrays are public
 * and writable, so a caller can overwrite entries after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>BASIS_DIALOG_TEXTE - der Typ für im Moment anzuzeigende Dialogtexte</summary>
    [CLSCompliant(true)]
    public class BASIS_DIALOG_TEXTE
    {
        /// <summary>Dialogtexte Dialog_Überschrift/Formularseitenkarteikarte_1/_2/_3/Hilfetext</summary>
        public string[,] Dialogtexte = new string[6, 5];
        /// <summary>Basistexte OK/Abbrechen/Hilfe</summary>
        public string[,,] Basistexte = new string[6, 3, 2];
        /// <summary>Seite_1_Texte Hauptmenü/Statusleiste/Sichtbarkeit/Hintergrund_transparent/Ausnahme_melden/über</summary>
        public string[,,] Seite_1_Texte = new string[6, 6, 3];
        /// <summary>Seite_2_Texte Qualitätsmodus--Labeltext/Pixelausgleichmodus--Labeltext/Antialiasing+Optionsfeldtext/Hoch...-GroupBox-Feldtext/Pixelausgleichmodus--Labeltext/Wie...-GroupBox-Feldtext</summary>
        public string[,,] Seite_2_Texte = new string[6, 10, 3];
        /// <summary>Seite_3_Texte Bedienersprache--Labeltext/Hilfetextsprache--Labeltext/Deutsch+Optionsfeldtext/Englisch+Optionsfeldtext/Spanisch+Optionsfeldtext/Protugiesisch+Optionsfeldtext/Italienisch+Optionsfeldtext/Französisch+Optionsfeldtext/Deutsch+Optionsfeldtext...-GroupBox-Feldtext/Englisch+Optionsfeldtext...-GroupBox-Feldtext/Spanisch+Optionsfeldtext...-GroupBox-Feldtext/Protugiesisch+Optionsfeldtext...-GroupBox-Feldtext/Italienisch+Optionsfeldtext...-GroupBox-Feldtext/Französisch+Optionsfeldtext...-GroupBox-Feldtext/andere+Optionsfeldtext...-GroupBox-Feldtext</summary>
        public string[,,] Seite_3_Texte = new string[6, 15, 3];

        /// <summary>Konstruktor</summary>
        public BASIS_DIALOG_TEXTE()
        {
            // Index 1. Sprache, 2. Dialogtexte
            // Vorgabe der Texte für den Konfigurationsdialog
            // deutsch
            Dialogtexte[0, 0] = "Basis-Einstellungen";
            // Slots 1 to 3 each hold one caption for the three pages whose texts follow in
            // Seite_1_Texte, Seite_2_Texte and Seite_3_Texte, matched by number. Slot 0, set just
            // above, is the dialog heading.
            Dialogtexte[0, 1] = "Basis";
            // Example: with language 0 and page 2, Dialogtexte[0, 2] yields "Grafik", the caption
            // that belongs with the quality and pixel-offset texts in Seite_2_Texte.
            Dialogtexte[0, 2] = "Grafik";
            Dialogtexte[0, 3] = "Sprache";
            // Slot 4 is the general help text. Its \n sequences break it into five lines, and the
            // \n\n pair leaves a blank line between the two sentences. The second dimension has
            // exactly five slots, so 4 is the last valid index and Dialogtexte[l, 5] throws
            // IndexOutOfRangeException.
            Dialogtexte[0, 4] = "für diese Dialogauswahl steht kein\nerweiterter Hilfetext zur Verfügung.\n\nBitte verwenden Sie die Kontexthilfe\nmit dem Mauszeiger.";
            // englisch
            Dialogtexte[1, 0] = "Basis adjustments";
            // Language 1 repeats the five-slot layout. A given second index means the same role in
            // every language, which lets a caller switch language by changing only the first
            // index.
            Dialogtexte[1, 1] = "Basis";
            Dialogtexte[1, 2] = "Graphic";
            // Slot 3 is the caption for the page whose options in Seite_3_Texte choose the
            // operator language and the help language.
            Dialogtexte[1, 3] = "Language";
            // Each language writes its own slot 4 with its own \n positions, so rewording one
            // translation never reflows another.
            Dialogtexte[1, 4] = "no extended help-text is available\nfor this dialog-selection.\n\nPlease use the context-help\nwith the mouse-pointer.";
            // spanisch
            Dialogtexte[2, 0] = "Los ajustes de la base";
            // All 30 Dialogtexte slots (6 languages by 5 entries) are assigned, so unlike the
            // three page tables below, no valid index returns null here.
            Dialogtexte[2, 1] = "Base";
            Dialogtexte[2, 2] = "Gráfico";
            Dialogtexte[2, 3] = "Idioma";
            Dialogtexte[2, 4] = "ningún ayuda-texto extendido está disponible\npara este diálogo-selección.\n\nPor favor use el contexto-ayuda\ncon el ratón-indicador.";
            // portugiesisch
            Dialogtexte[3, 0] = "Ajustes de base";
            // Portuguese is language 3. Slot 1 reads "Base" in Spanish, Portuguese, Italian and
            // French alike, so a caption string alone does not identify its language.
            Dialogtexte[3, 1] = "Base";
            Dialogtexte[3, 2] = "Gráfico";
            Dialogtexte[3, 3] = "Idioma";
            Dialogtexte[3, 4] = "nenhum ajuda-texto estendido está disponível\npara esta diálogo-seleção.\n\nPor favor use o contexto-ajuda\ncom o rato-ponteiro.";
            // italienisch
            Dialogtexte[4, 0] = "Rettifiche di base";
            // Italian is language 4. The first index selects the language in all five arrays of
            // this class and uses the same numbering in each of them.
            Dialogtexte[4, 1] = "Base";
            Dialogtexte[4, 2] = "Grafico";
            Dialogtexte[4, 3] = "Lingua";
            Dialogtexte[4, 4] = "nessun aiutare-testo steso è disponibile\nper questa dialogo-selezione.\n\nPer favore usi la contesto-aiuto\ncon la topo-cursore.";
            // französisch
            Dialogtexte[5, 0] = "Les ajustements de la base";
            // French is language 5, the highest first index. Every array declares its first
            // dimension as 6 to hold languages 0 to 5, and any other language number throws
            // IndexOutOfRangeException on access.
            Dialogtexte[5, 1] = "Base";
            Dialogtexte[5, 2] = "Graphique";
            Dialogtexte[5, 3] = "Langue";
            // None of the Dialogtexte strings contain an &, so unlike the page captions below they
            // carry no access-key marker.
            Dialogtexte[5, 4] = "aucun aide texte étendu n'est disponible\npour cette dialogue sélection.\n\nS'il vous plaît utilisez la contexte aide\navec le souris chien d'arrêt.";

            // Index 1. Sprache, 2. OK/Abbrechen/Hilfe, 3. Text/Tooltip
            // Vorgabe der Texte für die untere inverse Zeile des Konfigurationsdialogs
            // deutsch
            Basistexte[0, 0, 0] = "OK";
            // Three buttons times two kinds of text give six assignments per language. Over six
            // languages that is 36 assignments, which fills the declared [6, 3, 2] array
            // completely, so Basistexte never yields null for a valid index.
            Basistexte[0, 0, 1] = "schließt den Dialog und realisiert alle Änderungen";
            Basistexte[0, 1, 0] = "Abbrechen";
            // Button index 1 is the cancel button. Its tooltip shares the first two indices with
            // its caption, so one button's caption and tooltip are always read with the same index
            // pair.
            Basistexte[0, 1, 1] = "schließt den Dialog und verwirft alle Änderungen";
            Basistexte[0, 2, 0] = "Hilfe";
            // Button index 2 is the last, because the second dimension has size 3. OK, cancel and
            // help are therefore the only buttons this table can describe.
            Basistexte[0, 2, 1] = "aktiviert den Hilfetext für diese Dialogseite";
            // englisch
            Basistexte[1, 0, 0] = "OK";
            // Example lookup: language 1, button 1, kind 0 gives Basistexte[1, 1, 0] = "Cancel",
            // and kind 1 gives that button's tooltip.
            Basistexte[1, 0, 1] = "closes the dialog and realizes all alterations";
            Basistexte[1, 1, 0] = "Cancel";
            Basistexte[1, 1, 1] = "closes the dialog and discards all alterations";
            Basistexte[1, 2, 0] = "Help";
            Basistexte[1, 2, 1] = "activates the help-text for this dialog-side";
            // spanisch
            Basistexte[2, 0, 0] = "OK";
            // The OK caption is "OK" in all six languages, so for that button only the tooltip at
            // [l, 0, 1] varies.
            Basistexte[2, 0, 1] = "los cierres el diálogo y comprende todas las alteraciones";
            Basistexte[2, 1, 0] = "Cancellar";
            Basistexte[2, 1, 1] = "los cierres el diálogo y desechos todas las alteraciones";
            Basistexte[2, 2, 0] = "Ayuda";
            Basistexte[2, 2, 1] = "activa el ayuda-texto para este diálogo-lado";
            // portugiesisch
            Basistexte[3, 0, 0] = "OK";
            Basistexte[3, 0, 1] = "fins o diálogo e percebe todas as alterações";
            Basistexte[3, 1, 0] = "Cancelar";
            Basistexte[3, 1, 1] = "fins o diálogo e descarta todas as alterações";
            Basistexte[3, 2, 0] = "Ajuda";
            Basistexte[3, 2, 1] = "ativa o ajuda-texto para este diálogo-lado";
            // italienisch
            Basistexte[4, 0, 0] = "OK";
            Basistexte[4, 0, 1] = "chiude il dialogo e si rende conto di tutte le modifiche";
            Basistexte[4, 1, 0] = "Annulli";
            Basistexte[4, 1, 1] = "chiude il dialogo e scarta tutte le modifiche";
            Basistexte[4, 2, 0] = "Aiuto";
            Basistexte[4, 2, 1] = "attiva l'aiutare-testo per questo dialogo-lato";
            // französisch
            Basistexte[5, 0, 0] = "OK";
            // French closes the button table: 6 languages × 3 buttons × 2 kinds = 36 assignments,
            // matching the declared size exactly.
            Basistexte[5, 0, 1] = "les fins le dialogue et se rend compte de toutes les modifications";
            Basistexte[5, 1, 0] = "Annuler";
            Basistexte[5, 1, 1] = "les fins le dialogue et abandonne toutes les modifications";
            Basistexte[5, 2, 0] = "Aide";
            Basistexte[5, 2, 1] = "active l'aide texte pour ce dialogue côté";

            // Index 1. Sprache, 2. ...Seite, 3.Text/Tooltip/ggf.erw.Hilfetext
            // Vorgabe der Texte für die Seite 1 des Konfigurationsdialogs
            // deutsch
            Seite_1_Texte[0, 0, 0] = "&Hauptmenü";
            // The & before a letter is the Windows Forms access-key marker. It is not drawn, and
            // the following letter is underlined, so "&Hauptmenü" gets the key H. Third index 2 is
            // optional and stays null wherever no assignment is written.
            Seite_1_Texte[0, 0, 1] = "verbirgt oder zeigt das Hauptmenü der Form";
            // Entries 0 and 1 get only a caption and a tooltip. Their third-index-2 slot is never
            // assigned in any language.
            Seite_1_Texte[0, 1, 0] = "&Statusleiste";
            Seite_1_Texte[0, 1, 1] = "verbirgt oder zeigt die Statusleiste der Form";
            // Entry 2 carries all three kinds of text. In every table of this class, a tooltip
            // ending in "(-> ?-Hilfe)" or its translation appears exactly on the entries that also
            // have a third-index-2 text, so new entries should keep that pairing.
            Seite_1_Texte[0, 2, 0] = "Sichtbarkeit";
            Seite_1_Texte[0, 2, 1] = "bestimmt die Sichtbarkeit der Form (-> ?-Hilfe)";
            // The \n sequences split the visibility help into three lines. The text describes the
            // value as the form's visibility in percent.
            Seite_1_Texte[0, 2, 2] = "das Programmfenster wird zu anderen Programmen\noder dem Desktop durchsichtig.\nDer Wert ist die Sichtbarkeit der Form in Prozent.";
            Seite_1_Texte[0, 3, 0] = "&transparenter Hintergrund";
            // Entry 3 places its & before the "t" of the translated word for transparent in all
            // six languages, so its access key stays T across translations.
            Seite_1_Texte[0, 3, 1] = "macht die Hintergrundfarbe des Programms durchsichtig";
            Seite_1_Texte[0, 4, 0] = "&Ausnahmen melden";
            // Entry 4 is the second entry with extended help, and its tooltip carries the help
            // marker for that reason.
            Seite_1_Texte[0, 4, 1] = "die eingetretenen Ausnahmen melden (-> ?-Hilfe)";
            // German, English, Spanish and Portuguese keep this extended text on one line. Italian
            // and French insert \n, so the same slot is laid out differently from one language to
            // another.
            Seite_1_Texte[0, 4, 2] = "wenn markiert, wird vor dem Programmende ein Dialogfenster mit der Anzahl der im Programmablauf eingetretenen Ausnahmen angezeigt.";
            Seite_1_Texte[0, 5, 0] = "&über...";
            // Entry 5 is the last of the six entries per language. Each language writes 14 of its
            // 18 slots and leaves [l, 0, 2], [l, 1, 2], [l, 3, 2] and [l, 5, 2] null.
            Seite_1_Texte[0, 5, 1] = "zeigt Informationen über das Basisprojekt";
            // englisch
            Seite_1_Texte[1, 0, 0] = "&Main menu";
            // English mirrors the German entry numbering exactly, so Seite_1_Texte[1, k, j] is the
            // English counterpart of [0, k, j] for every k and j.
            Seite_1_Texte[1, 0, 1] = "hides or displays the main-menu of the form";
            Seite_1_Texte[1, 1, 0] = "&Status bar";
            Seite_1_Texte[1, 1, 1] = "hides or displays the status bar of the form";
            Seite_1_Texte[1, 2, 0] = "Visibility";
            Seite_1_Texte[1, 2, 1] = "determines the visibility of the form (-> ?-Help)";
            // Seite_1_Texte[1, 2, 2] is one of the non-null extended texts, and its \n sequences
            // break it into three lines.
            Seite_1_Texte[1, 2, 2] = "the program-window turns lucidly into other programs\nor the desktop.\nThe value is the visibility of the form in percent.";
            Seite_1_Texte[1, 3, 0] = "&transparent background";
            Seite_1_Texte[1, 3, 1] = "makes the background-color of the program transparent";
            Seite_1_Texte[1, 4, 0] = "&Report exceptions";
            Seite_1_Texte[1, 4, 1] = "Report the exceptions that have occurred (-> ?-Help)";
            // The English extended text for entry 4 has no \n and stays one long line.
            Seite_1_Texte[1, 4, 2] = "if selected, a dialog box with the number of exceptions that occurred in the program flow is displayed before the end of the program.";
            Seite_1_Texte[1, 5, 0] = "&about...";
            Seite_1_Texte[1, 5, 1] = "displays informations about the Basis project";
            // spanisch
            Seite_1_Texte[2, 0, 0] = "&Menú principal";
            // Access-key letters are chosen per language, so the same entry can use a different
            // key in each translation. Entry 1 underlines E in "&Estados listón", where the
            // English caption underlines S.
            Seite_1_Texte[2, 0, 1] = "esconder o despliegues el principal-menú de la forma";
            Seite_1_Texte[2, 1, 0] = "&Estados listón";
            Seite_1_Texte[2, 1, 1] = "esconder o despliegues los estados listón de la forma";
            Seite_1_Texte[2, 2, 0] = "Visibilidad";
            Seite_1_Texte[2, 2, 1] = "determina la visibilidad de la forma (-> ?-Ayuda)";
            // Spanish entry 2 again has all three kinds of text, following the same entry
            // numbering as German and English.
            Seite_1_Texte[2, 2, 2] = "el programa-ventana se convierte en otros programas\no el desktop claramente.\nEl valor es la visibilidad de la forma en el por ciento.";
            Seite_1_Texte[2, 3, 0] = "Fondo &transparente";
            Seite_1_Texte[2, 3, 1] = "las hechuras el fondo-color del programa transparente";
            Seite_1_Texte[2, 4, 0] = "&Reportar excepciones";
            Seite_1_Texte[2, 4, 1] = "Informe las excepciones que han ocurrido (-> ?-Ayuda)";
            Seite_1_Texte[2, 4, 2] = "Si se selecciona, se visualiza una ventana de diálogo con el número de excepciones que se produjeron en el flujo de programa antes del final del programa.";
            Seite_1_Texte[2, 5, 0] = "&sobre...";
            Seite_1_Texte[2, 5, 1] = "las informaciones de los despliegues sobre el proyecto de la Base";
            // portugiesisch
            Seite_1_Texte[3, 0, 0] = "&Cardápio principal";
            // Portuguese entry 0 underlines C in "&Cardápio principal", where German underlines H.
            // Only the letter after & changes, and the index stays 0.
            Seite_1_Texte[3, 0, 1] = "esconder ou exibições o principal-cardápio da forma";
            Seite_1_Texte[3, 1, 0] = "&Estados régua";
            Seite_1_Texte[3, 1, 1] = "esconder ou exibições os Estados régua da forma";
            Seite_1_Texte[3, 2, 0] = "Visibilidade";
            Seite_1_Texte[3, 2, 1] = "determina a visibilidade da forma (-> ?-Ajuda)";
            Seite_1_Texte[3, 2, 2] = "o programa-janela entra em outros programas\nou o topo da escrivaninha lucidamente.\nO valor é a visibilidade da forma em por cento.";
            Seite_1_Texte[3, 3, 0] = "Fundo &transparente";
            Seite_1_Texte[3, 3, 1] = "faz o fundo-cor do programa transparente";
            Seite_1_Texte[3, 4, 0] = "&Denunciar exceções";
            Seite_1_Texte[3, 4, 1] = "Relatar as exceções que ocorreram (-> ?-Ajuda)";
            // The Portuguese extended text for entry 4 has no \n, like the German, English and
            // Spanish versions.
            Seite_1_Texte[3, 4, 2] = "se marcado, uma caixa de diálogo com o número de exceções ocorridas no fluxo do programa é exibida antes do final do programa.";
            Seite_1_Texte[3, 5, 0] = "&sobre...";
            Seite_1_Texte[3, 5, 1] = "informations de exibições sobre o projeto de Base";
            // italienisch
            Seite_1_Texte[4, 0, 0] = "&Menu principale";
            // Italian, language 4, fills the same 14 slots per language as the languages before
            // it.
            Seite_1_Texte[4, 0, 1] = "nascondigli o mostre il principale-menu della forma";
            Seite_1_Texte[4, 1, 0] = "&Lista di status";
            Seite_1_Texte[4, 1, 1] = "nascondigli o mostre la lista di status della forma";
            Seite_1_Texte[4, 2, 0] = "Visibilità";
            Seite_1_Texte[4, 2, 1] = "determina la visibilità della forma (-> ?-Aiuto)";
            Seite_1_Texte[4, 2, 2] = "la programma-finestra trasforma lucidamente negli altri programmi o il desktop.\nIl valore è la visibilità della forma in percento.";
            Seite_1_Texte[4, 3, 0] = "Sfondo &trasparente";
            Seite_1_Texte[4, 3, 1] = "fa lo sfondo-colore del programma trasparente";
            Seite_1_Texte[4, 4, 0] = "&Segnala eccezioni";
            Seite_1_Texte[4, 4, 1] = "Segnala le eccezioni che si sono verificate (-> ?-Aiuto)";
            // Here \n breaks the Italian extended text into three lines, unlike the one-line
            // German text in the same slot.
            Seite_1_Texte[4, 4, 2] = "se marcato, una finestra di dialogo con il numero di eccezioni\nche si sono verificati nel flusso del programma viene\nvisualizzata prima della fine del programma.";
            Seite_1_Texte[4, 5, 0] = "&circa...";
            Seite_1_Texte[4, 5, 1] = "informations delle mostre sul progetto di Base";
            // französisch
            Seite_1_Texte[5, 0, 0] = "&Principal menu";
            // French entry 0 underlines P in "&Principal menu". The access key follows the
            // translated word, not the German one.
            Seite_1_Texte[5, 0, 1] = "cacher ou expositions le principal menu de la forme";
            Seite_1_Texte[5, 1, 0] = "&Bordure de statut";
            Seite_1_Texte[5, 1, 1] = "cacher ou expositions le bordure de statut de la forme";
            Seite_1_Texte[5, 2, 0] = "Visibilité";
            Seite_1_Texte[5, 2, 1] = "détermine la visibilité de la forme (-> ?-Aide)";
            Seite_1_Texte[5, 2, 2] = "la programme fenêtre devient d'autres programmes\nlucidement ou le de bureau.\nLa valeur est la visibilité de la forme dans pour cent.";
            Seite_1_Texte[5, 3, 0] = "L'origine &transparente";
            Seite_1_Texte[5, 3, 1] = "fait l'origine colorer du programme transparent";
            Seite_1_Texte[5, 4, 0] = "&Rapport des exceptions";
            Seite_1_Texte[5, 4, 1] = "Signaler les exceptions qui se sont produites (-> ?-Aide)";
            // The French extended text also uses \n and spans three lines.
            Seite_1_Texte[5, 4, 2] = "Si cette option est sélectionnée, une boîte de dialogue indiquant\nle nombre d'exceptions survenues dans le déroulement du programme\ns'affiche avant la fin du programme.";
            Seite_1_Texte[5, 5, 0] = "&au sujet de...";
            // This is the last Seite_1_Texte assignment. In total 6 × 14 = 84 of the 108 slots are
            // filled, and the other 24 stay null.
            Seite_1_Texte[5, 5, 1] = "informations des expositions au sujet du projet de la Base";

            // Index 1. Sprache, 2. ...Seite, 3.Text/Tooltip/ggf.erw.Hilfetext
            // Vorgabe der Texte für die Seite 2 des Konfigurationsdialogs
            // deutsch
            Seite_2_Texte[0, 0, 0] = "Qualitätsmodus";
            // Seite_2_Texte fills ten entries per language but only third indices 0 and 1. No
            // Seite_2_Texte[l, k, 2] is assigned in the constructor, so every such slot stays
            // null.
            Seite_2_Texte[0, 0, 1] = "bestimmt die Qualität der Grafik";
            // Entries 0 and 1 are the two group headings. Judging by the tooltips, entries 2 to 5
            // belong to the quality group and entries 6 to 9 to the pixel-offset group.
            Seite_2_Texte[0, 1, 0] = "Pixelausgleichmodus";
            // Here \n puts the second sentence of entry 1's tooltip, which ties the pixel-offset
            // setting to an active quality mode, on its own line.
            Seite_2_Texte[0, 1, 1] = "bestimmt den Pixelausgleich bei der Darstellung.\nDieser ist nur bei einem aktivierten Qualitätsmodus gültig.";
            Seite_2_Texte[0, 2, 0] = "&Antialiasing";
            Seite_2_Texte[0, 2, 1] = "die Wiedergabe erfolgt mit geglätteten Linien";
            // "&hoch" here and "h&och" at entry 7 share a word but not an access key. The first
            // underlines h and the second underlines o, so the two groups get different keys for
            // the same word.
            Seite_2_Texte[0, 3, 0] = "&hoch";
            Seite_2_Texte[0, 3, 1] = "die Wiedergabe erfolgt mit hoher Qualität und niedriger Geschwindigkeit";
            // "&schnell" underlines s, while "s&chnell" at entry 8 underlines c. The same
            // one-letter shift is applied to each word that appears in both groups, including
            // "&kein" at entry 5 and "k&ein" at entry 9.
            Seite_2_Texte[0, 4, 0] = "&schnell";
            Seite_2_Texte[0, 4, 1] = "die Wiedergabe erfolgt mit hoher Geschwindigkeit und geringer Qualität";
            Seite_2_Texte[0, 5, 0] = "&kein Antialiasing";
            Seite_2_Texte[0, 5, 1] = "die Wiedergabe erfolgt nicht mit geglätteten Linien";
            Seite_2_Texte[0, 6, 0] = "h&alb";
            // Entry 6's tooltip is split over two lines by \n and gives the offset as "0,5" with a
            // decimal comma.
            Seite_2_Texte[0, 6, 1] = "gibt für Antialiasing mit hoher Geschwindigkeit einen Pixeloffset\nvon 0,5 Einheiten in horizontaler und vertikaler Richtung an";
            Seite_2_Texte[0, 7, 0] = "h&och";
            // In every language the tooltips of entries 7 and 8 are the same strings as those of
            // entries 3 and 4, so a change of wording has to be made in both places.
            Seite_2_Texte[0, 7, 1] = "die Wiedergabe erfolgt mit hoher Qualität und niedriger Geschwindigkeit";
            Seite_2_Texte[0, 8, 0] = "s&chnell";
            Seite_2_Texte[0, 8, 1] = "die Wiedergabe erfolgt mit hoher Geschwindigkeit und geringer Qualität";
            Seite_2_Texte[0, 9, 0] = "k&ein";
            // Entry 9 is the last of the ten entries, so each language writes 20 of its 30 slots.
            Seite_2_Texte[0, 9, 1] = "gibt an, dass kein Pixeloffset durchgeführt wird";
            // englisch
            Seite_2_Texte[1, 0, 0] = "Quality mode";
            Seite_2_Texte[1, 0, 1] = "determines the quality of the graphic";
            Seite_2_Texte[1, 1, 0] = "Pixeloffset mode";
            // The English tooltip for entry 1 keeps the \n that splits it into two sentences, as
            // in German.
            Seite_2_Texte[1, 1, 1] = "determines the pixel-balance with the representation.\nThis is valid only with an activated quality-mode.";
            Seite_2_Texte[1, 2, 0] = "&Antialiasing";
            Seite_2_Texte[1, 2, 1] = "the representation takes place with smoothed lines";
            Seite_2_Texte[1, 3, 0] = "&high";
            Seite_2_Texte[1, 3, 1] = "the representation takes place with high quality and low speed";
            Seite_2_Texte[1, 4, 0] = "&fast";
            Seite_2_Texte[1, 4, 1] = "the representation takes place with high speed and inferior quality";
            // Entry 5 is the quality-group option without smoothing. Its caption underlines n,
            // while entry 9's "n&one" underlines o.
            Seite_2_Texte[1, 5, 0] = "&no Antialiasing";
            Seite_2_Texte[1, 5, 1] = "the representation doesn't take place with smoothed lines";
            Seite_2_Texte[1, 6, 0] = "h&alf";
            // The English offset tooltip also uses \n and the decimal comma "0,5".
            Seite_2_Texte[1, 6, 1] = "declares a Pixeloffset of 0,5 units in horizontal and\nvertical direction for Antialiasing with high speed";
            Seite_2_Texte[1, 7, 0] = "h&igh";
            Seite_2_Texte[1, 7, 1] = "the representation takes place with high quality and low speed";
            // "fa&st" underlines s, while "&fast" at entry 4 underlines f.
            Seite_2_Texte[1, 8, 0] = "fa&st";
            Seite_2_Texte[1, 8, 1] = "the representation takes place with high speed and inferior quality";
            Seite_2_Texte[1, 9, 0] = "n&one";
            Seite_2_Texte[1, 9, 1] = "declares, that no Pixeloffset is enforced";
            // spanisch
            Seite_2_Texte[2, 0, 0] = "El modo de calidad";
            // Spanish names entry 3 "a&lto" and entry 7 "al&to". Moving the marker one letter
            // further along makes the keys l and t.
            Seite_2_Texte[2, 0, 1] = "determina la calidad del gráfico";
            Seite_2_Texte[2, 1, 0] = "El modo Pixeloffset";
            Seite_2_Texte[2, 1, 1] = "determina el pixel-equilibrio con la representación.\nEsto sólo es válido con un calidad-modo activado.";
            Seite_2_Texte[2, 2, 0] = "&Antialiasing";
            Seite_2_Texte[2, 2, 1] = "la representación tiene lugar con las líneas aplanadas";
            Seite_2_Texte[2, 3, 0] = "a&lto";
            Seite_2_Texte[2, 3, 1] = "la representación tiene lugar con la calidad alta y la velocidad baja";
            Seite_2_Texte[2, 4, 0] = "&rápidamente";
            Seite_2_Texte[2, 4, 1] = "la representación tiene lugar con la velocidad alta y la calidad inferior";
            Seite_2_Texte[2, 5, 0] = "&ningún Antialiasing";
            Seite_2_Texte[2, 5, 1] = "la representación no tiene lugar con las líneas aplanadas";
            // Spanish entry 6 is "&medio" and shares no word with the quality group, so its marker
            // sits on the first letter.
            Seite_2_Texte[2, 6, 0] = "&medio";
            Seite_2_Texte[2, 6, 1] = "declara un desplazamiento del Pixel de 0,5 unidades en la dirección\nhorizontal y vertical para Antialiasing con la velocidad alta";
            Seite_2_Texte[2, 7, 0] = "al&to";
            Seite_2_Texte[2, 7, 1] = "la representación tiene lugar con la calidad alta y la velocidad baja";
            Seite_2_Texte[2, 8, 0] = "rá&pidamente";
            Seite_2_Texte[2, 8, 1] = "la representación tiene lugar con la velocidad alta y la calidad inferior";
            Seite_2_Texte[2, 9, 0] = "n&inguno";
            // Spanish entry 9 "n&inguno" underlines i, while entry 5 "&ningún Antialiasing"
            // underlines n.
            Seite_2_Texte[2, 9, 1] = "declara, que ningún desplazamiento del Pixel se da fuerza a";
            // portugiesisch
            Seite_2_Texte[3, 0, 0] = "Qualidade modo";
            // Portuguese, language 3, follows the same ten-entry layout with its own access-key
            // letters.
            Seite_2_Texte[3, 0, 1] = "determina a qualidade do gráfico";
            Seite_2_Texte[3, 1, 0] = "Pixel compensou modo";
            Seite_2_Texte[3, 1, 1] = "determina o pixel-equilíbrio com a representação.\nIsto só é válido com um qualidade-modo ativado.";
            Seite_2_Texte[3, 2, 0] = "&Antialiasing";
            Seite_2_Texte[3, 2, 1] = "a representação acontece com linhas alisadas";
            Seite_2_Texte[3, 3, 0] = "a&lto";
            Seite_2_Texte[3, 3, 1] = "a representação acontece com qualidade alta e baixa velocidade";
            Seite_2_Texte[3, 4, 0] = "&rapidamente";
            Seite_2_Texte[3, 4, 1] = "a representação acontece com velocidade alta e qualidade inferior";
            Seite_2_Texte[3, 5, 0] = "&nenhum Antialiasing";
            Seite_2_Texte[3, 5, 1] = "a representação não acontece com linhas alisadas";
            Seite_2_Texte[3, 6, 0] = "&meio";
            Seite_2_Texte[3, 6, 1] = "declara um Pixel compensou de 0,5 unidades em direção\nhorizontal e vertical para Antialiasing com velocidade alta";
            // Portuguese "al&to" and "ra&pidamente" follow the same one-letter shift against
            // "a&lto" and "&rapidamente".
            Seite_2_Texte[3, 7, 0] = "al&to";
            Seite_2_Texte[3, 7, 1] = "a representação acontece com qualidade alta e baixa velocidade";
            Seite_2_Texte[3, 8, 0] = "ra&pidamente";
            Seite_2_Texte[3, 8, 1] = "a representação acontece com velocidade alta e qualidade inferior";
            Seite_2_Texte[3, 9, 0] = "n&enhum";
            Seite_2_Texte[3, 9, 1] = "declara, que nenhum Pixel compensou é obrigado";
            // italienisch
            Seite_2_Texte[4, 0, 0] = "Qualità maniera";
            // Italian, language 4, keeps the ten-entry order. Entry 3 is "A&lto" and entry 7 is
            // "al&to".
            Seite_2_Texte[4, 0, 1] = "determina la qualità del grafico";
            Seite_2_Texte[4, 1, 0] = "Pixel compensa maniera";
            Seite_2_Texte[4, 1, 1] = "determina la pixel-equilibrio con la rappresentazione.\nQuesto è solamente valido con una qualità-maniera attivata.";
            Seite_2_Texte[4, 2, 0] = "&Antialiasing";
            Seite_2_Texte[4, 2, 1] = "la rappresentazione ha luogo con linee lisciate";
            Seite_2_Texte[4, 3, 0] = "A&lto";
            Seite_2_Texte[4, 3, 1] = "la rappresentazione ha luogo con qualità alta e la velocità di minimo";
            Seite_2_Texte[4, 4, 0] = "&veloce";
            Seite_2_Texte[4, 4, 1] = "la rappresentazione ha luogo con velocità alta e qualità inferiore";
            Seite_2_Texte[4, 5, 0] = "&nessuno Antialiasing";
            Seite_2_Texte[4, 5, 1] = "la rappresentazione non ha luogo con linee lisciate";
            Seite_2_Texte[4, 6, 0] = "&mezzo";
            Seite_2_Texte[4, 6, 1] = "dichiara una compensazione di Pixel di 0,5 unità in direzione\norizzontale e verticale per Antialiasing con velocità alta";
            // Italian entries 7 and 8 repeat the tooltips of entries 3 and 4 word for word.
            Seite_2_Texte[4, 7, 0] = "al&to";
            Seite_2_Texte[4, 7, 1] = "la rappresentazione ha luogo con qualità alta e la velocità di minimo";
            Seite_2_Texte[4, 8, 0] = "v&eloce";
            Seite_2_Texte[4, 8, 1] = "la rappresentazione ha luogo con velocità alta e qualità inferiore";
            Seite_2_Texte[4, 9, 0] = "ne&ssuno";
            Seite_2_Texte[4, 9, 1] = "dichiara, che nessuna compensazione di Pixel è rafforzata";
            // französisch
            Seite_2_Texte[5, 0, 0] = "La qualité mode";
            // French, language 5, also writes only captions and tooltips for its ten entries.
            Seite_2_Texte[5, 0, 1] = "détermine la qualité du graphique";
            Seite_2_Texte[5, 1, 0] = "Mode décalage de pixels";
            Seite_2_Texte[5, 1, 1] = "détermine l'image élémentaire balance avec la représentation.\nC'est valide avec une qualité mode activée seulement.";
            Seite_2_Texte[5, 2, 0] = "&Antialiasing";
            Seite_2_Texte[5, 2, 1] = "la représentation a lieu avec les lignes lissées";
            Seite_2_Texte[5, 3, 0] = "&haut";
            Seite_2_Texte[5, 3, 1] = "la représentation a lieu avec haute qualité et basse vitesse";
            Seite_2_Texte[5, 4, 0] = "&vite";
            Seite_2_Texte[5, 4, 1] = "la représentation a lieu avec haute vitesse et qualité inférieure";
            Seite_2_Texte[5, 5, 0] = "a&ucun Antialiasing";
            Seite_2_Texte[5, 5, 1] = "la représentation n'a pas lieu avec les lignes lissées";
            // French entry 6 "&demi" underlines d. Its tooltip has a \n that splits it into two
            // lines.
            Seite_2_Texte[5, 6, 0] = "&demi";
            Seite_2_Texte[5, 6, 1] = "déclare une compensation de l'Image élémentaire de 0,5 unités dans\ndirection horizontale et verticale pour Antialiasing avec haute vitesse";
            Seite_2_Texte[5, 7, 0] = "hau&t";
            Seite_2_Texte[5, 7, 1] = "la représentation a lieu avec haute qualité et basse vitesse";
            Seite_2_Texte[5, 8, 0] = "v&ite";
            Seite_2_Texte[5, 8, 1] = "la représentation a lieu avec haute vitesse et qualité inférieure";
            Seite_2_Texte[5, 9, 0] = "au&cun";
            // French entry 9 is the final Seite_2_Texte assignment: 6 languages × 20 = 120 filled
            // slots out of 180.
            Seite_2_Texte[5, 9, 1] = "déclare, qu'aucune compensation de l'Image élémentaire n'est mise en vigueur";

            // Index 1. Sprache, 2. ...Seite, 3.Text/Tooltip/ggf.erw.Hilfetext
            // Vorgabe der Texte für die Seite 3 des Konfigurationsdialogs
            // deutsch
            Seite_3_Texte[0, 0, 0] = "Bedienersprache";
            // Second indices 0 and 1 are headings, 2 to 7 choose the operator language, and 8 to
            // 14 choose the help-text language. Entries 2 to 7 list German, English, Spanish,
            // Portuguese, Italian and French in the same order as the first index, so operator
            // option k corresponds to language k − 2.
            Seite_3_Texte[0, 0, 1] = "Auswahl der Sprache für die Bedienung des Programms";
            Seite_3_Texte[0, 1, 0] = "Hilfetextsprache";
            // Entries 0 to 7 get no third-index-2 text, and their tooltips carry no help marker.
            Seite_3_Texte[0, 1, 1] = "Auswahl der Sprache für den ausführlichen Hilfetext";
            Seite_3_Texte[0, 2, 0] = "&Deutsch";
            // Worked mapping: entry 2 is German, which is language 0 = 2 − 2, and entry 4 is
            // Spanish, which is language 2 = 4 − 2.
            Seite_3_Texte[0, 2, 1] = "wählt deutsch als Bedienersprache des Programms";
            Seite_3_Texte[0, 3, 0] = "&Englisch";
            Seite_3_Texte[0, 3, 1] = "wählt englisch als Bedienersprache des Programms";
            Seite_3_Texte[0, 4, 0] = "&Spanisch";
            Seite_3_Texte[0, 4, 1] = "wählt spanisch als Bedienersprache des Programms";
            Seite_3_Texte[0, 5, 0] = "&Portugies.";
            // Entry 5 is Portuguese, language 3. Its caption is abbreviated while its tooltip
            // spells the name out.
            Seite_3_Texte[0, 5, 1] = "wählt portugiesisch als Bedienersprache des Programms";
            Seite_3_Texte[0, 6, 0] = "&Italienisch";
            Seite_3_Texte[0, 6, 1] = "wählt italienisch als Bedienersprache des Programms";
            Seite_3_Texte[0, 7, 0] = "&Französ.";
            Seite_3_Texte[0, 7, 1] = "wählt französisch als Bedienersprache des Programms";
            // Entries 8 to 13 repeat the captions of entries 2 to 7, including the position of the
            // &, but their tooltips speak of the help text. Help option k corresponds to language
            // k − 8, so entry 8 is German.
            Seite_3_Texte[0, 8, 0] = "&Deutsch";
            Seite_3_Texte[0, 8, 1] = "zeigt den Hilfetext in deutsch an (-> ?-Hilfe)";
            // Entries 8 to 14 each carry an extended text in the third-index-2 slot. Each of these
            // texts names a .chm help file, and \n splits it into two lines.
            Seite_3_Texte[0, 8, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste\nin deutsch und die HTML-Hilfe aus '..._Deutsch.chm' an";
            Seite_3_Texte[0, 9, 0] = "&Englisch";
            Seite_3_Texte[0, 9, 1] = "zeigt den Hilfetext in englisch an (-> ?-Hilfe)";
            Seite_3_Texte[0, 9, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste\nin englisch und die HTML-Hilfe aus '..._Englisch.chm' an";
            Seite_3_Texte[0, 10, 0] = "&Spanisch";
            Seite_3_Texte[0, 10, 1] = "zeigt den Hilfetext in spanisch an (-> ?-Hilfe)";
            // Entry 10 corresponds to language 2, Spanish. In every language's version of this
            // slot, the extended text names '..._Spanish.chm'.
            Seite_3_Texte[0, 10, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste\nin spanisch und die HTML-Hilfe aus '..._Spanish.chm' an";
            Seite_3_Texte[0, 11, 0] = "&Portugies.";
            Seite_3_Texte[0, 11, 1] = "zeigt den Hilfetext in portugiesisch an (-> ?-Hilfe)";
            Seite_3_Texte[0, 11, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste\nin portugiesisch und die HTML-Hilfe aus '..._Portuguese.chm' an";
            Seite_3_Texte[0, 12, 0] = "&Italienisch";
            Seite_3_Texte[0, 12, 1] = "zeigt den Hilfetext in italienisch an (-> ?-Hilfe)";
            Seite_3_Texte[0, 12, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste\nin italienisch und die HTML-Hilfe aus '..._Italian.chm' an";
            Seite_3_Texte[0, 13, 0] = "&Französ.";
            Seite_3_Texte[0, 13, 1] = "zeigt den Hilfetext in französisch an (-> ?-Hilfe)";
            Seite_3_Texte[0, 13, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste\nin französisch und die HTML-Hilfe aus '..._French.chm' an";
            // Entry 14 is the last index of the 15-slot second dimension. It has no counterpart in
            // the operator list, which ends at entry 7, and its extended text ties the help
            // language to the operator language.
            Seite_3_Texte[0, 14, 0] = "&andere";
            Seite_3_Texte[0, 14, 1] = "zeigt den Hilfetext in einer anderen Sprache an (-> ?-Hilfe)";
            // Each language writes 37 of its 45 Seite_3_Texte slots. The eight null ones are [l,
            // 0..7, 2].
            Seite_3_Texte[0, 14, 2] = "zeigt den erweiterten Hilfetext der ?-Hilfe und F1-Taste in der\nBedienersprache und die HTML-Hilfe aus '..._other.chm' an";
            // englisch
            Seite_3_Texte[1, 0, 0] = "User language";
            // English keeps the same 15-entry numbering, so Seite_3_Texte[1, k, j] is the English
            // counterpart of [0, k, j].
            Seite_3_Texte[1, 0, 1] = "Language selection for the program operation";
            Seite_3_Texte[1, 1, 0] = "Helptext language";
            Seite_3_Texte[1, 1, 1] = "Language selection for the detailed help-text";
            Seite_3_Texte[1, 2, 0] = "&German";
            Seite_3_Texte[1, 2, 1] = "selects german as operator-language of the program";
            Seite_3_Texte[1, 3, 0] = "&English";
            Seite_3_Texte[1, 3, 1] = "selects english as operator-language of the program";
            Seite_3_Texte[1, 4, 0] = "&Spanish";
            Seite_3_Texte[1, 4, 1] = "selects spanish as operator-language of the program";
            Seite_3_Texte[1, 5, 0] = "&Portug.";
            Seite_3_Texte[1, 5, 1] = "selects portuguese as operator-language of the program";
            Seite_3_Texte[1, 6, 0] = "&Italian";
            Seite_3_Texte[1, 6, 1] = "selects italian as operator-language of the program";
            Seite_3_Texte[1, 7, 0] = "&French";
            Seite_3_Texte[1, 7, 1] = "selects french as operator-language of the program";
            Seite_3_Texte[1, 8, 0] = "&German";
            Seite_3_Texte[1, 8, 1] = "views the help-text in german language (-> ?-Help)";
            // Here is an example of a non-null extended text: Seite_3_Texte[1, 8, 2], which is
            // split into two lines by \n.
            Seite_3_Texte[1, 8, 2] = "views the extended help-text of the ?-Help and F1 button\nin german and the HTML-Help from the file '..._Deutsch.chm'.";
            Seite_3_Texte[1, 9, 0] = "&English";
            Seite_3_Texte[1, 9, 1] = "views the help-text in english language (-> ?-Help)";
            Seite_3_Texte[1, 9, 2] = "views the extended help-text of the ?-Help and F1 button\nin english and the HTML-Help from the file '..._English.chm'.";
            Seite_3_Texte[1, 10, 0] = "&Spanish";
            Seite_3_Texte[1, 10, 1] = "views the help-text in spanish language (-> ?-Help)";
            Seite_3_Texte[1, 10, 2] = "views the extended help-text of the ?-Help and F1 button\nin spanish and the HTML-Help from the file '..._Spanish.chm'.";
            Seite_3_Texte[1, 11, 0] = "&Portug.";
            Seite_3_Texte[1, 11, 1] = "views the help-text in portuguese language (-> ?-Help)";
            Seite_3_Texte[1, 11, 2] = "views the extended help-text of the ?-Help and F1 button\nin portuguese and the HTML-Help from the file '..._Portuguese.chm'.";
            Seite_3_Texte[1, 12, 0] = "&Italian";
            Seite_3_Texte[1, 12, 1] = "views the help-text in italian language (-> ?-Help)";
            Seite_3_Texte[1, 12, 2] = "views the extended help-text of the ?-Help and F1 button\nin italian and the HTML-Help from the file '..._Italian.chm'.";
            Seite_3_Texte[1, 13, 0] = "&French";
            Seite_3_Texte[1, 13, 1] = "views the help-text in french language (-> ?-Help)";
            Seite_3_Texte[1, 13, 2] = "views the extended help-text of the ?-Help and F1 button\nin french and the HTML-Help from the file '..._French.chm'.";
            // English entry 14 "&other" has no operator-language counterpart, just as in German.
            Seite_3_Texte[1, 14, 0] = "&other";
            Seite_3_Texte[1, 14, 1] = "views the help-text in an other language (-> ?-Help)";
            Seite_3_Texte[1, 14, 2] = "views the extended help-text of the ?-Help and F1 button in the\noperator language and the HTML-Help from the file '..._other.chm'.";
            // spanisch
            Seite_3_Texte[2, 0, 0] = "Usuario idioma";
            Seite_3_Texte[2, 0, 1] = "La selección del idioma para el funcionamiento del programa";
            Seite_3_Texte[2, 1, 0] = "Ayuda-texto idioma";
            Seite_3_Texte[2, 1, 1] = "La selección del idioma para el ayuda-texto detallado";
            // Spanish operator captions follow the same order, so entry 2 is still German,
            // language 0, even though the caption now reads "&Alemán".
            Seite_3_Texte[2, 2, 0] = "&Alemán";
            Seite_3_Texte[2, 2, 1] = "selecciona alemán como el operador-idioma del programa";
            Seite_3_Texte[2, 3, 0] = "&Inglés";
            Seite_3_Texte[2, 3, 1] = "selecciona inglés como el operador-idioma del programa";
            Seite_3_Texte[2, 4, 0] = "&Español";
            Seite_3_Texte[2, 4, 1] = "selecciona español como el operador-idioma del programa";
            Seite_3_Texte[2, 5, 0] = "&Portugués";
            Seite_3_Texte[2, 5, 1] = "selecciona portugués como el operador-idioma del programa";
            Seite_3_Texte[2, 6, 0] = "&Italiano";
            Seite_3_Texte[2, 6, 1] = "selecciona italiano como el operador-idioma del programa";
            Seite_3_Texte[2, 7, 0] = "&Francés";
            Seite_3_Texte[2, 7, 1] = "selecciona francés como el operador-idioma del programa";
            // Spanish entries 8 to 13 repeat the captions of entries 2 to 7 in the same way as the
            // German block.
            Seite_3_Texte[2, 8, 0] = "&Alemán";
            Seite_3_Texte[2, 8, 1] = "las vistas el ayuda-texto en el idioma alemán (-> ?-Ayuda)";
            Seite_3_Texte[2, 8, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla\nen alemán y el HTML-ayuda del archivo '..._Deutsch.chm'.";
            Seite_3_Texte[2, 9, 0] = "&Inglés";
            Seite_3_Texte[2, 9, 1] = "las vistas el ayuda-texto en el idioma inglés (-> ?-Ayuda)";
            Seite_3_Texte[2, 9, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla\nen inglés y el HTML-ayuda del archivo '..._English.chm'.";
            Seite_3_Texte[2, 10, 0] = "&Español";
            Seite_3_Texte[2, 10, 1] = "las vistas el ayuda-texto en el idioma español (-> ?-Ayuda)";
            Seite_3_Texte[2, 10, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla\nen español y el HTML-ayuda del archivo '..._Spanish.chm'.";
            Seite_3_Texte[2, 11, 0] = "&Portugués";
            Seite_3_Texte[2, 11, 1] = "las vistas el ayuda-texto en el idioma portugués (-> ?-Ayuda)";
            Seite_3_Texte[2, 11, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla\nen portugués y el HTML-ayuda del archivo '..._Portuguese.chm'.";
            Seite_3_Texte[2, 12, 0] = "&Italiano";
            Seite_3_Texte[2, 12, 1] = "las vistas el ayuda-texto en el idioma italiano (-> ?-Ayuda)";
            Seite_3_Texte[2, 12, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla\nen italiano y el HTML-ayuda del archivo '..._Italian.chm'.";
            Seite_3_Texte[2, 13, 0] = "&Francés";
            Seite_3_Texte[2, 13, 1] = "las vistas el ayuda-texto en el idioma francés (-> ?-Ayuda)";
            Seite_3_Texte[2, 13, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla\nen francés y el HTML-ayuda del archivo '..._French.chm'.";
            Seite_3_Texte[2, 14, 0] = "&otro";
            Seite_3_Texte[2, 14, 1] = "las vistas el ayuda-texto en un otro idioma (-> ?-Ayuda)";
            Seite_3_Texte[2, 14, 2] = "las vistas el ayuda-texto extendido del ?-ayude y F1 tecla en el\nidioma del operador y el HTML-ayuda del archivo '..._other.chm'.";
            // portugiesisch
            Seite_3_Texte[3, 0, 0] = "Usuário-idioma";
            // Portuguese, language 3, fills the same 37 slots per language.
            Seite_3_Texte[3, 0, 1] = "Seleção de idioma para a operação de programa";
            Seite_3_Texte[3, 1, 0] = "Ajuda-texto-idioma";
            Seite_3_Texte[3, 1, 1] = "Seleção de idioma para o ajuda-texto detalhado";
            Seite_3_Texte[3, 2, 0] = "&Alemão";
            Seite_3_Texte[3, 2, 1] = "seleciona o alemão como operador-idioma do programa";
            Seite_3_Texte[3, 3, 0] = "&Inglês";
            Seite_3_Texte[3, 3, 1] = "seleciona o inglês como operador-idioma do programa";
            Seite_3_Texte[3, 4, 0] = "&Espanhol";
            Seite_3_Texte[3, 4, 1] = "seleciona o espanhol como operador-idioma do programa";
            Seite_3_Texte[3, 5, 0] = "&Português";
            Seite_3_Texte[3, 5, 1] = "seleciona o português como operador-idioma do programa";
            Seite_3_Texte[3, 6, 0] = "&Italiano";
            Seite_3_Texte[3, 6, 1] = "seleciona o italiano como operador-idioma do programa";
            Seite_3_Texte[3, 7, 0] = "&Francês";
            Seite_3_Texte[3, 7, 1] = "seleciona o francês como operador-idioma do programa";
            Seite_3_Texte[3, 8, 0] = "&Alemão";
            Seite_3_Texte[3, 8, 1] = "visões o ajuda-texto em idioma alemão (-> ?-Ajuda)";
            Seite_3_Texte[3, 8, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla\nno alemão e o HTML-ajuda do arquivo '..._Deutsch.chm'.";
            Seite_3_Texte[3, 9, 0] = "&Inglês";
            Seite_3_Texte[3, 9, 1] = "visões o ajuda-texto em idioma inglês (-> ?-Ajuda)";
            Seite_3_Texte[3, 9, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla\nno inglês e o HTML-ajuda do arquivo '..._English.chm'.";
            Seite_3_Texte[3, 10, 0] = "&Espanhol";
            Seite_3_Texte[3, 10, 1] = "visões o ajuda-texto em idioma espanhol (-> ?-Ajuda)";
            Seite_3_Texte[3, 10, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla\nno espanhol e o HTML-ajuda do arquivo '..._Spanish.chm'.";
            Seite_3_Texte[3, 11, 0] = "&Português";
            Seite_3_Texte[3, 11, 1] = "visões o ajuda-texto em idioma português (-> ?-Ajuda)";
            Seite_3_Texte[3, 11, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla\nno português e o HTML-ajuda do arquivo '..._Portuguese.chm'.";
            Seite_3_Texte[3, 12, 0] = "&Italiano";
            Seite_3_Texte[3, 12, 1] = "visões o ajuda-texto em idioma italiano (-> ?-Ajuda)";
            Seite_3_Texte[3, 12, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla\nno italiano e o HTML-ajuda do arquivo '..._Italian.chm'.";
            Seite_3_Texte[3, 13, 0] = "&Francês";
            Seite_3_Texte[3, 13, 1] = "visões o ajuda-texto em idioma francês (-> ?-Ajuda)";
            Seite_3_Texte[3, 13, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla\nno francês e o HTML-ajuda do arquivo '..._French.chm'.";
            Seite_3_Texte[3, 14, 0] = "&outro";
            Seite_3_Texte[3, 14, 1] = "visões o ajuda-texto em um outro idioma (-> ?-Ajuda)";
            Seite_3_Texte[3, 14, 2] = "visões o ajuda-texto estendido do? -ajude e F1 tecla no\nidioma de operador e o HTML-ajuda do arquivo '..._other.chm'.";
            // italienisch
            Seite_3_Texte[4, 0, 0] = "Utente-lingua";
            // Italian, language 4, keeps the same mapping: operator option k is language k − 2 and
            // help option k is language k − 8.
            Seite_3_Texte[4, 0, 1] = "Selezione di lingua per l'operazione di programma";
            Seite_3_Texte[4, 1, 0] = "Aiutare-testo-lingua";
            Seite_3_Texte[4, 1, 1] = "Selezione di lingua per l'aiutare-testo particolareggiato";
            Seite_3_Texte[4, 2, 0] = "&Tedesco";
            Seite_3_Texte[4, 2, 1] = "seleziona tedesco come operatore-lingua del programma";
            Seite_3_Texte[4, 3, 0] = "&Inglese";
            Seite_3_Texte[4, 3, 1] = "seleziona inglese come operatore-lingua del programma";
            Seite_3_Texte[4, 4, 0] = "&Spagnolo";
            Seite_3_Texte[4, 4, 1] = "seleziona spagnolo come operatore-lingua del programma";
            Seite_3_Texte[4, 5, 0] = "&Portog.";
            Seite_3_Texte[4, 5, 1] = "seleziona portoghese come operatore-lingua del programma";
            Seite_3_Texte[4, 6, 0] = "&Italiano";
            Seite_3_Texte[4, 6, 1] = "seleziona italiano come operatore-lingua del programma";
            Seite_3_Texte[4, 7, 0] = "&Francese";
            Seite_3_Texte[4, 7, 1] = "seleziona francese come operatore-lingua del programma";
            Seite_3_Texte[4, 8, 0] = "&Tedesco";
            Seite_3_Texte[4, 8, 1] = "viste l'aiutare-testo in lingua di tedesco (-> ?-Aiuto)";
            // Italian help entry 8 has the same two-part structure: a tooltip with the help
            // marker, then an extended text on two lines.
            Seite_3_Texte[4, 8, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto in\ntedesco e la HTML-aiuto dall'archivio '..._Deutsch.chm'.";
            Seite_3_Texte[4, 9, 0] = "&Inglese";
            Seite_3_Texte[4, 9, 1] = "viste l'aiutare-testo in lingua di inglese (-> ?-Aiuto)";
            Seite_3_Texte[4, 9, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto in\ninglese e la HTML-aiuto dall'archivio '..._English.chm'.";
            Seite_3_Texte[4, 10, 0] = "&Spagnolo";
            Seite_3_Texte[4, 10, 1] = "viste l'aiutare-testo in lingua di spagnolo (-> ?-Aiuto)";
            Seite_3_Texte[4, 10, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto in\nspagnolo e la HTML-aiuto dall'archivio '..._Spanish.chm'.";
            Seite_3_Texte[4, 11, 0] = "&Portog.";
            Seite_3_Texte[4, 11, 1] = "viste l'aiutare-testo in lingua di portoghese (-> ?-Aiuto)";
            Seite_3_Texte[4, 11, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto in\nportoghese e la HTML-aiuto dall'archivio '..._Portuguese.chm'.";
            Seite_3_Texte[4, 12, 0] = "&Italiano";
            Seite_3_Texte[4, 12, 1] = "viste l'aiutare-testo in lingua di italiano (-> ?-Aiuto)";
            Seite_3_Texte[4, 12, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto in\nitaliano e la HTML-aiuto dall'archivio '..._Italian.chm'.";
            Seite_3_Texte[4, 13, 0] = "&Francese";
            Seite_3_Texte[4, 13, 1] = "viste l'aiutare-testo in lingua di francese (-> ?-Aiuto)";
            Seite_3_Texte[4, 13, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto in\nfrancese e la HTML-aiuto dall'archivio '..._French.chm'.";
            Seite_3_Texte[4, 14, 0] = "&altro";
            Seite_3_Texte[4, 14, 1] = "viste l'aiutare-testo in un'altra lingua (-> ?-Aiuto)";
            Seite_3_Texte[4, 14, 2] = "viste l'aiutare-testo steso del ?-aiuti e F1 tasto nella\nlingua di operatore e la HTML-aiuto dall'archivio '..._other.chm'.";
            // französisch
            Seite_3_Texte[5, 0, 0] = "Utilisateur langue";
            // French, language 5, is the last block of the 15-entry table.
            Seite_3_Texte[5, 0, 1] = "Sélection de la langue pour l'opération du programme";
            Seite_3_Texte[5, 1, 0] = "Aide texte langue";
            Seite_3_Texte[5, 1, 1] = "Sélection de la langue pour l'aide texte détaillé";
            Seite_3_Texte[5, 2, 0] = "&Allemand";
            Seite_3_Texte[5, 2, 1] = "sélectionne l'allemand comme opérateur langue du programme";
            Seite_3_Texte[5, 3, 0] = "&Anglais";
            Seite_3_Texte[5, 3, 1] = "sélectionne anglais comme opérateur langue du programme";
            Seite_3_Texte[5, 4, 0] = "&Espagnol";
            Seite_3_Texte[5, 4, 1] = "sélectionne des Espagnol comme opérateur langue du programme";
            Seite_3_Texte[5, 5, 0] = "&Portugais";
            Seite_3_Texte[5, 5, 1] = "sélectionne le portuguese comme opérateur langue du programme";
            Seite_3_Texte[5, 6, 0] = "&Italien";
            Seite_3_Texte[5, 6, 1] = "sélectionne italian comme opérateur langue du programme";
            Seite_3_Texte[5, 7, 0] = "&Français";
            Seite_3_Texte[5, 7, 1] = "sélectionne français comme opérateur langue du programme";
            Seite_3_Texte[5, 8, 0] = "&Allemand";
            Seite_3_Texte[5, 8, 1] = "les vues l'aide texte dans langue allemand (-> ?-Aide)";
            // French extended texts follow the same pattern and name the same .chm file as the
            // German text for entry 8.
            Seite_3_Texte[5, 8, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton\nen allemand et le HTML Help du fichier '..._Deutsch.chm'.";
            Seite_3_Texte[5, 9, 0] = "&Anglais";
            Seite_3_Texte[5, 9, 1] = "les vues l'aide texte dans langue anglais (-> ?-Aide)";
            Seite_3_Texte[5, 9, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton\nen anglais et le HTML Help du fichier '..._English.chm'.";
            Seite_3_Texte[5, 10, 0] = "&Espagnol";
            Seite_3_Texte[5, 10, 1] = "les vues l'aide texte dans langue espagnol (-> ?-Aide)";
            Seite_3_Texte[5, 10, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton\nen espagnol et le HTML Help du fichier '..._Spanish.chm'.";
            Seite_3_Texte[5, 11, 0] = "&Portugais";
            Seite_3_Texte[5, 11, 1] = "les vues l'aide texte dans langue portugais (-> ?-Aide)";
            Seite_3_Texte[5, 11, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton\nen portugais et le HTML Help du fichier '..._Portuguese.chm'.";
            Seite_3_Texte[5, 12, 0] = "&Italien";
            Seite_3_Texte[5, 12, 1] = "les vues l'aide texte dans langue italien (-> ?-Aide)";
            Seite_3_Texte[5, 12, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton\nen italian et le HTML Help du fichier '..._Italian.chm'.";
            Seite_3_Texte[5, 13, 0] = "&Français";
            Seite_3_Texte[5, 13, 1] = "les vues l'aide texte dans langue français (-> ?-Aide)";
            Seite_3_Texte[5, 13, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton\nen francais et le HTML Help du fichier '..._French.chm'.";
            Seite_3_Texte[5, 14, 0] = "&autre";
            Seite_3_Texte[5, 14, 1] = "les vues l'aide texte dans une autre langue (-> ?-Aide)";
            // This is the constructor's last assignment. Across six languages, 222 of the 270
            // Seite_3_Texte slots are filled, and the rest stay null.
            Seite_3_Texte[5, 14, 2] = "les vues l'aide texte étendu du ?-Aident et F1 bouton dans la\nlangue de l'opérateur et le HTML Help du fichier '..._other.chm'.";
        }
    }
}
