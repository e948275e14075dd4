/*
 * Stores every caption, short description and longer help text of the display-settings dialog in
 * six languages, as public string arrays that the constructor fills once. The first index of every
 * array selects the language, in the same order throughout: German, English, Spanish, Portuguese,
 * Italian, French. So one language number picks the matching row in each table. The second index
 * selects a page title, button or control, and the last index, where present, selects caption,
 * short text or extended help. Nothing here reads or changes the texts after construction; callers
 * index the arrays directly and must stay inside their fixed bounds.
 */
using System;
using System.Linq;
 
namespace CL3D
{
    /// <summary>
    /// Declares the type CLS-compliant. Its whole public surface is fields of zero-based string
    /// arrays, which meet those rules, so other .NET languages can use the tables. A public member
    /// of a non-compliant type, such as an unsigned integer, would break the claim and make the
    /// compiler warn if the assembly itself declares compliance.
    /// </summary>
    [System.CLSCompliant(true)]
    public class DARSTELLUNG_DIALOG_TEXTE
    {

        /// <summary>
        /// Page titles plus one fallback notice, indexed [language, entry]. Entry 0 is the dialog
        /// title. Entries 1 to 5 name the pages Graphics, Colors, Palette, Planes and Tone
        /// Graphics. Entry 6 is the message for a selection without extended help. For example,
        /// Dialogtexte[1, 4] is "Planes" and Dialogtexte[4, 4] is its Italian counterpart. A
        /// language index of 6 or an entry index of 7 throws IndexOutOfRangeException.
        /// </summary>
        public string[,] Dialogtexte = new string[6, 7];
        /// <summary>
        /// The three shared buttons, indexed [language, button, part]. Button 0 is OK, 1 is Cancel
        /// and 2 is Help. Part 0 is the caption and part 1 the sentence saying what the button
        /// does. The constructor assigns all 36 cells, so a reader never gets null from this table.
        /// </summary>
        public string[,,] Basistexte = new string[6, 3, 2];
        /// <summary>
        /// Texts of the Graphics page, indexed [language, control, part], where part 0 is the
        /// caption, 1 the short text and 2 the extended help. Only controls 4, 5, 7 and 10 receive
        /// a part 2. Every other part-2 cell keeps the null that a new string array holds. The
        /// Colors table stores empty strings in such cells instead, so a caller reading part 2 must
        /// handle both null and empty.
        /// </summary>
        public string[,,] GrafikDlg_Texte = new string[6, 20, 3];
        /// <summary>
        /// Room-graphic settings for the 3D views, indexed [language, control, part]. The last
        /// dimension has only two parts, caption and short text, so there is no extended-help slot.
        /// An index of 2 there throws. Control 0 is the group heading, 1 to 5 the background
        /// choices, 6 a blank row, and 7 to 9 the colour-change, ambient-light and sensor options.
        /// </summary>
        public string[,,] Grafik3D_Dlg_Texte = new string[6, 10, 2];
        /// <summary>
        /// Colors page, indexed [language, control, part]. The constructor assigns every one of the
        /// 162 cells. Empty strings stand in where a control has no extended help, and controls 7
        /// and 8 are empty in all three parts.
        /// </summary>
        public string[,,] FarbenDlg_Texte = new string[6, 9, 3];
        /// <summary>
        /// Palette page with 18 controls per language. Entries 0 to 5 are group headings and value
        /// labels. Entries 6 to 11 are the basic-colour, only-first, continuous, colour-dialog,
        /// background and palette controls. Entries 12 to 14 label the red, green and blue fields.
        /// Loading and saving are entries 15 and 16. Entry 17 holds a placeholder caption with
        /// empty short and help texts.
        /// </summary>
        public string[,,] PaletteDlg_Texte = new string[6, 18, 3];
        /// <summary>
        /// Planes page, indexed [language, control, part]. Controls 0 to 9 carry text. Controls 10
        /// and 11 hold only empty strings in all three parts, so they read as blank rather than
        /// null.
        /// </summary>
        public string[,,] EbenenDlg_Texte = new string[6, 12, 3];
        /// <summary>
        /// Tone-graphics page with nine controls per language: the on/off switch, the
        /// sounds/listener toggle, the empty-field point option, the positions group, the sound and
        /// listener rows, and the axis labels x, y and z at 6, 7 and 8.
        /// </summary>
        public string[,,] KlanggrafikDlg_Texte = new string[6, 9, 3];


        /// <summary>
        /// Fills every table in place, one table after another and, inside each table, one language
        /// block after another. The field initializers have already allocated all arrays before
        /// this body runs, so each assignment hits an existing cell. An index past a declared bound
        /// would throw here and no instance would be produced. Each new object repeats the whole
        /// fill into its own arrays. C# string literals are interned, though, so the string objects
        /// themselves are shared between instances.
        /// </summary>
        public DARSTELLUNG_DIALOG_TEXTE()
        {
            // German row of the title table. The title in entry 0 ends with a space in every
            // language, so any text placed directly after it stays separated from the word.
            Dialogtexte[0, 0] = "Darstellung ";
            // The page names in entries 1 to 5 follow one fixed order in all six rows. Each page's
            // detail table below has the same layout per language: GrafikDlg_Texte for entry 1,
            // FarbenDlg_Texte for 2, PaletteDlg_Texte for 3, EbenenDlg_Texte for 4 and
            // KlanggrafikDlg_Texte for 5.
            Dialogtexte[0, 1] = "Grafik";
            Dialogtexte[0, 2] = "Farben";
            Dialogtexte[0, 3] = "Palette";
            Dialogtexte[0, 4] = "Ebenen";
            Dialogtexte[0, 5] = "Klanggrafik";
            // The fallback notice breaks lines with \n only, never \r\n, and leaves a blank line
            // between its two sentences. How those breaks appear depends on the control that
            // renders the string.
            Dialogtexte[0, 6] = "für diese Dialogauswahl steht kein\nerweiterter Hilfetext zur Verfügung.\n\nBitte verwenden Sie die Kontexthilfe\nmit dem Mauszeiger.";

            // English row, language index 1. Entry 3 keeps the German word "Palette", which is
            // also the English and French term.
            Dialogtexte[1, 0] = "Representation ";
            Dialogtexte[1, 1] = "Graphics";
            Dialogtexte[1, 2] = "Colors";
            Dialogtexte[1, 3] = "Palette";
            Dialogtexte[1, 4] = "Planes";
            Dialogtexte[1, 5] = "Tone Graphics";
            // English wording of the notice shown when no extended help exists. It keeps the
            // German layout of two lines, a blank line, then two more lines.
            Dialogtexte[1, 6] = "no extended help-text is available\nfor this dialog-selection.\n\nPlease use the context-help\nwith the mouse-pointer.";

            // Spanish row, language index 2. Entries 1 and 5 share the word "Gráficos", so the two
            // page names differ only by the "Tono" prefix.
            Dialogtexte[2, 0] = "Representación ";
            Dialogtexte[2, 1] = "Gráficos";
            Dialogtexte[2, 2] = "Colores";
            Dialogtexte[2, 3] = "Paleta";
            Dialogtexte[2, 4] = "Planos";
            Dialogtexte[2, 5] = "Tono Gráficos";
            // Spanish fallback notice, built with the same five-line layout as the German text so
            // it fills a similarly sized area.
            Dialogtexte[2, 6] = "ningún ayuda-texto extendido está disponible\npara este diálogo-selección.\n\nPor favor use el contexto-ayuda\ncon el ratón-indicador.";

            // Portuguese row, language index 3. Its titles mirror the Spanish ones except for
            // "Cores" and "Tom".
            Dialogtexte[3, 0] = "Representação ";
            Dialogtexte[3, 1] = "Gráficos";
            Dialogtexte[3, 2] = "Cores";
            Dialogtexte[3, 3] = "Paleta";
            Dialogtexte[3, 4] = "Planos";
            Dialogtexte[3, 5] = "Tom Gráficos";
            Dialogtexte[3, 6] = "nenhum ajuda-texto estendido está disponível\npara esta diálogo-selecção.\n\nPor favor use o contexto-ajuda\ncom o rato-ponteiro.";

            // Italian row, language index 4. Like the other rows, entry 0 keeps its trailing
            // space.
            Dialogtexte[4, 0] = "Rappresentazione ";
            Dialogtexte[4, 1] = "Grafico";
            Dialogtexte[4, 2] = "Colori";
            Dialogtexte[4, 3] = "Tavolozza";
            Dialogtexte[4, 4] = "Pianuras";
            Dialogtexte[4, 5] = "Tono Grafico";
            // Italian fallback notice, again with the same break positions as the German original.
            Dialogtexte[4, 6] = "nessun aiutare-testo steso è disponibile\nper questa dialogo-selezione.\n\nPer favore usi la contesto-aiuto\ncon la topo-cursore.";

            // French row, language index 5, the last valid language index in every table. An index
            // of 6 here, or in any other table's first dimension, throws.
            Dialogtexte[5, 0] = "Représentation ";
            Dialogtexte[5, 1] = "Graphique";
            Dialogtexte[5, 2] = "Couleurs";
            Dialogtexte[5, 3] = "Palette";
            Dialogtexte[5, 4] = "Plains";
            Dialogtexte[5, 5] = "Ton Graphique";
            // French fallback notice. Its text runs longer than the English one yet keeps the same
            // count of line breaks.
            Dialogtexte[5, 6] = "aucun aide texte étendu n'est disponible\npour cette dialogue sélection.\n\nS'il vous plaît utilisez la contexte aide\navec le souris chien d'arrêt.";

            // Basistexte German block. The OK caption is the same in all six languages; only
            // Cancel and Help captions and all descriptions change. Each description starts in
            // lower case, as the short texts of the page tables do.
            Basistexte[0, 0, 0] = "OK";
            Basistexte[0, 0, 1] = "schließt den Dialog und behält alle Änderungen";
            Basistexte[0, 1, 0] = "Abbrechen";
            // Cancel's description is the counterpart of OK's: one keeps all changes, the other
            // drops them. A new language needs both parts of all three buttons to avoid leaving a
            // null cell.
            Basistexte[0, 1, 1] = "schließt den Dialog und verwirft alle Änderungen";
            Basistexte[0, 2, 0] = "Hilfe";
            // The Help description speaks of the help text for the current dialog page. That ties
            // it to the extended help stored in part 2 of the page tables and to the fallback
            // notice in Dialogtexte entry 6.
            Basistexte[0, 2, 1] = "aktiviert den Hilfetext für diese Dialogseite";

            // English button row, language index 1, in the same button order 0 OK, 1 Cancel, 2
            // Help.
            Basistexte[1, 0, 0] = "OK";
            Basistexte[1, 0, 1] = "closes the dialog and keeps all alterations";
            Basistexte[1, 1, 0] = "Cancel";
            Basistexte[1, 1, 1] = "closes the dialog and discards all alterations";
            Basistexte[1, 2, 0] = "Help";
            Basistexte[1, 2, 1] = "activates the help-text for this dialog-side";

            // Spanish button row. Only the captions for Cancel and Help change; "OK" stays as in
            // every language.
            Basistexte[2, 0, 0] = "OK";
            Basistexte[2, 0, 1] = "los cierres el diálogo y guarda todas las alteraciones";
            Basistexte[2, 1, 0] = "Cancelación";
            Basistexte[2, 1, 1] = "los cierres el diálogo y desechos todas las alteraciones";
            Basistexte[2, 2, 0] = "Ayuda";
            Basistexte[2, 2, 1] = "activa el ayuda-texto para este diálogo-lado";

            // Portuguese button row, language index 3.
            Basistexte[3, 0, 0] = "OK";
            Basistexte[3, 0, 1] = "fins o diálogo e guardar todas as alterações";
            Basistexte[3, 1, 0] = "Cancelar";
            Basistexte[3, 1, 1] = "fins o diálogo e descarta todas as alterações";
            Basistexte[3, 2, 0] = "Ajuda";
            Basistexte[3, 2, 1] = "ativa o ajuda-texto para este diálogo-lado";

            // Italian button row, language index 4.
            Basistexte[4, 0, 0] = "OK";
            Basistexte[4, 0, 1] = "chiude il dialogo e tiene tutte le modifiche";
            Basistexte[4, 1, 0] = "Annulli";
            Basistexte[4, 1, 1] = "chiude il dialogo e scarta tutte le modifiche";
            Basistexte[4, 2, 0] = "Aiuto";
            Basistexte[4, 2, 1] = "attiva l'aiutare-testo per questo dialogo-lato";

            // French button row, language index 5. It completes the 6 by 3 by 2 cells, all of
            // which are assigned.
            Basistexte[5, 0, 0] = "OK";
            Basistexte[5, 0, 1] = "les fins le dialogue et conserver toutes les modifications";
            Basistexte[5, 1, 0] = "Annulez";
            Basistexte[5, 1, 1] = "les fins le dialogue et abandonne toutes les modifications";
            Basistexte[5, 2, 0] = "Aide";
            Basistexte[5, 2, 1] = "active l'aide texte pour ce dialogue côté";

            #region GRAFIK_DIALOG_TEXTE
            //------------------------------------------------------------------
            GrafikDlg_Texte[0, 0, 0] = "Ausgabemodus";
            // Graphics page, German. Control 0 is the output-mode group. Controls 1 to 3 are its
            // three choices: cells as circles, line form, and both modes. Both modes splits the
            // area into a cell-form left half and a line-form right half.
            GrafikDlg_Texte[0, 0, 1] = "wählen Sie hier die Darstellungsart der Generationen aus.";

            // The ampersand in a caption is stored as part of the string. A control that treats it
            // as an access-key marker hides it and underlines the letter that follows, so
            // "&Zellenform" would show as Zellenform with Z marked.
            GrafikDlg_Texte[0, 1, 0] = "&Zellenform";
            GrafikDlg_Texte[0, 1, 1] = "die Zellen werden einzeln in der aktuellen Zellengröße als Kreise dargestellt.";

            GrafikDlg_Texte[0, 2, 0] = "&Linienform";
            GrafikDlg_Texte[0, 2, 1] = "hierdurch wird der Mikroorganismus in Pixelgröße gezeichnet und die\nNachbarzellen werden mit einer Linie mit diesem Mikroorganismus verbunden.";

            GrafikDlg_Texte[0, 3, 0] = "beide &Modi";
            GrafikDlg_Texte[0, 3, 1] = "in der linken Formhälfte werden die Generationen in Zellenform und\nin der rechten Hälfte in Linienform dargestellt.";

            // Control 4 is the cell-size field. Its short text ends with "(-> ?-Hilfe)", which is
            // the marker used throughout for controls that have an extended help text in part 2.
            GrafikDlg_Texte[0, 4, 0] = "Zellengröße";
            GrafikDlg_Texte[0, 4, 1] = "geben Sie in der Editierkontrolle den gewünschten Durchmesser der\nZelle in Pixelwerten des Bildschirmes ein. (-> ?-Hilfe)";
            // Extended help for the cell size. It allows one to thirty pixels, or 0.1 to thirty
            // when the "smaller than one" box, control 6, is ticked. The digit keys 0 to 9 change
            // the size quickly, and 0 restores the size entered with generation 0. These numbers
            // sit inside each language's prose separately, so a changed limit must be edited in
            // all six blocks.
            GrafikDlg_Texte[0, 4, 2] = "Ein bis dreißig Pixel sind erlaubt. Mit markierter Checkbox 'kleiner eins' 0,1 bis dreißig Pixel.\n\nEine schnelle Änderung der Zellengröße wird über die Zifferntasten 0 bis 9 ermöglicht, wobei die null den Durchmesser für die Eingabe der Generation 0 wieder herstellt.";

            // Control 5 lets the cell size vary on its own, starting from the current diameter.
            // Its help in part 2 states that the box is cleared by a valid new size and set again
            // whenever generation 0 is entered.
            GrafikDlg_Texte[0, 5, 0] = "&variabel";
            GrafikDlg_Texte[0, 5, 1] = "wenn markiert, variiert Color 3D LIFE ausgehend von dem aktuellen\nDurchmesser selbständig die Zellengröße. (-> ?-Hilfe)";
            GrafikDlg_Texte[0, 5, 2] = "Richtlinie hierbei ist, dass alle Zellen einer Generation in der Form dargestellt werden können.\nDas Markierungsfeld wird bei einer gültigen Neueingabe der Zellengröße automatisch demarkiert und bei jeder Eingabe von Generation 0 markiert. (-> Hilfetext)";

            // Control 6 allows sizes below one pixel. It has no extended help, so its part 2 stays
            // null.
            GrafikDlg_Texte[0, 6, 0] = "&kleiner eins";
            GrafikDlg_Texte[0, 6, 1] = "wenn markiert, werden die Generationen auch mit\n Zellengrößen kleiner als ein Pixel dargestellt.";

            // Control 7 switches on decimal diameters. The short text sets the threshold at under
            // three pixels, below which partly or fully covered cells are still included in the
            // output.
            GrafikDlg_Texte[0, 7, 0] = "&dezimal";
            GrafikDlg_Texte[0, 7, 1] = "mit einem dezimalen Zellendurchmesser kleiner als drei Pixel, werden auch\nteilweise oder ganz verdeckte Zellen bei der Ausgabe berücksichtigt. (-> ?-Hilfe)";
            // Extended help for the decimal mode. The colour of overlapping cells is the average
            // of their palette indexes. Below one pixel no cell input is allowed, because a screen
            // position no longer maps to one cell.
            GrafikDlg_Texte[0, 7, 2] = "Hierbei wird die Zellenfarbe als Mittelwert der Palettenindizes aller beteiligten Zellen angezeigt.\nBei einem dezimalen Zellendurchmesser genauer als ein Pixel ist wegen fehlender Zuordnung keine Zelleneingabe zugelassen. (-> Hilfetext)";

            // Controls 8 and 9 get empty captions and short texts in every language. Their part 2
            // is never written and stays null.
            GrafikDlg_Texte[0, 8, 0] = "";
            GrafikDlg_Texte[0, 8, 1] = "";
            GrafikDlg_Texte[0, 9, 0] = "";
            GrafikDlg_Texte[0, 9, 1] = "";

            // Control 10 heads the palette list. Its help in part 2 belongs to the group, not to a
            // single palette entry.
            GrafikDlg_Texte[0, 10, 0] = "Paletten";
            GrafikDlg_Texte[0, 10, 1] = "wählen Sie hier die Palette für die Darstellung der Generationen aus. (-> ?-Hilfe)";
            // The help names the program folder 'Paletten_Grafikliste'. Palettes found there are
            // listed in addition to the eight standard ones, and the help states that a restart is
            // needed after the folder's content changes.
            GrafikDlg_Texte[0, 10, 2] = "Zusätzlich zu den acht Standardpaletten werden alle in dem Programmordner 'Paletten_Grafikliste' vorhandenen Paletten aufgelistet.\n\nAchtung! Wenn der Inhalt dieses Ordners verändert wird, ist zur korrekten Auflistung aller Paletten ein Neustart des Programms erforderlich.";

            // Controls 11 to 19 are the palette choices. Each fixed palette pairs a background
            // colour with cell colours meant to suit it. Counting 11 to 14 and 16 to 19 gives
            // exactly the eight standard palettes the help at control 10 mentions.
            GrafikDlg_Texte[0, 11, 0] = "weiß";
            GrafikDlg_Texte[0, 11, 1] = "wählt weiß als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            GrafikDlg_Texte[0, 12, 0] = "grün";
            GrafikDlg_Texte[0, 12, 1] = "wählt grün als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            GrafikDlg_Texte[0, 13, 0] = "hellgrau";
            GrafikDlg_Texte[0, 13, 1] = "wählt hellgrau als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            GrafikDlg_Texte[0, 14, 0] = "schwarz";
            GrafikDlg_Texte[0, 14, 1] = "wählt schwarz als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            // Control 15 sits between the fixed palettes and stands for the palette the user
            // builds on the Palette page. Loading a palette there, per PaletteDlg_Texte entry 15,
            // selects this entry.
            GrafikDlg_Texte[0, 15, 0] = "selbstdefiniert";
            GrafikDlg_Texte[0, 15, 1] = "wenn markiert, ist die von Ihnen in der Palette-Dialogform\nerstellte Farbpalette für die Zellen gültig.";

            // The last four palettes continue after the self-defined entry, so their indexes are
            // 16 to 19 and not 15 to 18.
            GrafikDlg_Texte[0, 16, 0] = "blau";
            GrafikDlg_Texte[0, 16, 1] = "wählt blau als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            GrafikDlg_Texte[0, 17, 0] = "orange";
            GrafikDlg_Texte[0, 17, 1] = "wählt orange als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            GrafikDlg_Texte[0, 18, 0] = "rot";
            GrafikDlg_Texte[0, 18, 1] = "wählt rot als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";

            GrafikDlg_Texte[0, 19, 0] = "braun";
            GrafikDlg_Texte[0, 19, 1] = "wählt braun als Hintergrundfarbe mit einer hierzu\nharmonierenden Farbpalette für die Zellen";


            // -------- Englisch ------------------------------
            GrafikDlg_Texte[1, 0, 0] = "Output mode";
            // English Graphics block. It uses the same control numbers as the German block, so
            // GrafikDlg_Texte[1, n, p] always describes the same control as GrafikDlg_Texte[0, n,
            // p] for each n from 0 to 19.
            GrafikDlg_Texte[1, 0, 1] = "select the representation type of the generations here.";

            GrafikDlg_Texte[1, 1, 0] = "&Cell-form";
            GrafikDlg_Texte[1, 1, 1] = "the cells are represented individually in the current cell-size as circles.";

            GrafikDlg_Texte[1, 2, 0] = "&Line-form";
            GrafikDlg_Texte[1, 2, 1] = "hereby, the microorganism is drawn in pixel-size and the\nneighbor-cells are connected with a line with this microorganism.";

            GrafikDlg_Texte[1, 3, 0] = "both &modes";
            GrafikDlg_Texte[1, 3, 1] = "in the left half of the form are represented the generations\nin cell-form and in the right half in line-form.";

            GrafikDlg_Texte[1, 4, 0] = "Cell-size";
            GrafikDlg_Texte[1, 4, 1] = "input in the edit-control the wished diameter of the\ncell in pixel-values of the screen. (-> ?-Help)";
            // English cell-size help. It keeps the decimal comma in "0,1" and the thirty-pixel
            // upper limit, matching the German values.
            GrafikDlg_Texte[1, 4, 2] = "One to thirty pixels are allowed. With a mark Checkbox „smaller one“ 0,1 to thirty pixels.\n\nA fast alteration of the cell-size is made possible with the digit-buttons 0 to 9, with what zero restores the input-diameter of Generation 0.";

            GrafikDlg_Texte[1, 5, 0] = "&variable";
            GrafikDlg_Texte[1, 5, 1] = "if mark, Color 3D LIFE varies the cell-size going out\nfrom the current diameter independently. (-> ?-Help)";
            GrafikDlg_Texte[1, 5, 2] = "Guideline on this occasion is that all cells of a generation can be represented in the form.\nThe marking-field is demarcated automatically with a valid retyping of the cell-size and is mark with each input of generation 0. (-> Help-text)";

            // The access letter of "sm&aller one" is the a, not the first letter. Marked letters
            // therefore differ between languages even for the same control.
            GrafikDlg_Texte[1, 6, 0] = "sm&aller one";
            GrafikDlg_Texte[1, 6, 1] = "if mark, is represented the generation also\nwith cell-sizes smaller than a pixel.";

            GrafikDlg_Texte[1, 7, 0] = "&decimal";
            GrafikDlg_Texte[1, 7, 1] = "With a decimal cell-diameter smaller than three pixels, also partially or\nquite covered cells are taken with the output into account. (-> ?-Help)";
            // English help for decimal mode, same two statements as German: colour averaged from
            // palette indexes, and no cell input below one pixel.
            GrafikDlg_Texte[1, 7, 2] = "On this occasion is shown the cell-color as median value of the palette-indexes of all involved cells.\nWith a decimal cell-diameter more exact than a pixel, no cell-input is admitted because of lacking assignment. (-> Help-text)";

            // English rows 8 and 9 are blank like the German ones, which keeps the palette entries
            // at indexes 10 to 19.
            GrafikDlg_Texte[1, 8, 0] = "";
            GrafikDlg_Texte[1, 8, 1] = "";
            GrafikDlg_Texte[1, 9, 0] = "";
            GrafikDlg_Texte[1, 9, 1] = "";

            GrafikDlg_Texte[1, 10, 0] = "Palettes";
            GrafikDlg_Texte[1, 10, 1] = "choose the Palette for the representation of the generations here. (-> ?-Help)";
            // English help for the palette list. It names the same folder and the restart rule.
            GrafikDlg_Texte[1, 10, 2] = "Additionally to the eight standard palettes are listed all in the program directory 'Paletten_Grafikliste' available palettes.\n\nCaution! If the content of this directory is changed, is necessary a new start of the program for the correct listing of all palettes.";

            // English palette entries 11 to 19, in the same colour order as German, with the
            // self-defined entry again at 15.
            GrafikDlg_Texte[1, 11, 0] = "white";
            GrafikDlg_Texte[1, 11, 1] = "chooses white as background-color with a to this\nharmonizing color-palette for the cells.";

            GrafikDlg_Texte[1, 12, 0] = "green";
            GrafikDlg_Texte[1, 12, 1] = "chooses green as background-color with a to this\nharmonizing color-palette for the cells.";

            GrafikDlg_Texte[1, 13, 0] = "brightly-gray";
            GrafikDlg_Texte[1, 13, 1] = "chooses brightly-gray as background-color with a to this\nharmonizing color-palette for the cells.";

            GrafikDlg_Texte[1, 14, 0] = "black";
            GrafikDlg_Texte[1, 14, 1] = "chooses black as background-color with a to this\nharmonizing color-palette for the cells.";

            // The self-defined entry's short text refers to the palette built on the Palette page,
            // which is the dialog that PaletteDlg_Texte describes.
            GrafikDlg_Texte[1, 15, 0] = "self-defined";
            GrafikDlg_Texte[1, 15, 1] = "if mark, that from you in the palette dialog-form\nproduced color-palette for the cells is valid.";

            GrafikDlg_Texte[1, 16, 0] = "blue";
            GrafikDlg_Texte[1, 16, 1] = "chooses blue as background-color with a to this\nharmonizing color-palette for the cells.";

            GrafikDlg_Texte[1, 17, 0] = "orange";
            GrafikDlg_Texte[1, 17, 1] = "chooses orange as background-color with a to this\nharmonizing color-palette for the cells.";

            GrafikDlg_Texte[1, 18, 0] = "red";
            GrafikDlg_Texte[1, 18, 1] = "chooses red as background-color with a to this\nharmonizing color-palette for the cells.";

            GrafikDlg_Texte[1, 19, 0] = "brown";
            GrafikDlg_Texte[1, 19, 1] = "chooses brown as background-color with a to this\nharmonizing color-palette for the cells.";



            // ------------ Spanisch ------------------
            GrafikDlg_Texte[2, 0, 0] = "Rendimiento-modo";
            // Spanish Graphics block, language index 2. Controls 1 to 7 have access markers,
            // including "más &pequeño 1", which writes the number as a digit.
            GrafikDlg_Texte[2, 0, 1] = "escoja el representación-tipo de las generaciones aquí.";

            GrafikDlg_Texte[2, 1, 0] = "&célula-forma";
            GrafikDlg_Texte[2, 1, 1] = "las células se representan individualmente\nen el célula-tamaño actual como los círculos.";

            GrafikDlg_Texte[2, 2, 0] = "&línea-forma";
            GrafikDlg_Texte[2, 2, 1] = "por la presente el microorganismo es arrastrado en el pixel-tamaño y\nlos vecino-célula se conecta con una línea con este microorganismo.";

            GrafikDlg_Texte[2, 3, 0] = "&ambos Modos";
            GrafikDlg_Texte[2, 3, 1] = "del izquierdo forma-media se representa las generaciones\nen el célula-forma y en la mitad correcta en el línea-forma.";

            GrafikDlg_Texte[2, 4, 0] = "Célula-tamaño";
            GrafikDlg_Texte[2, 4, 1] = "entre el diámetro deseado de la célula en el entrada-mando\nen los píxel-valores de la pantalla. (-> ?-Ayuda)";
            // Spanish cell-size help. It keeps the values 1 to 30 and 0,1 and the digit keys 0 to
            // 9.
            GrafikDlg_Texte[2, 4, 2] = "Se permiten uno a treinta píxel. Con marcado cheque-caja „más pequeño uno“ 0,1 a treinta píxel.\n\nUna alteración rápida del célula-tamaño es hecho posible con los dedo-botones 0 a 9 con qué cero restaura el entrada-diámetro de Generación 0.";

            GrafikDlg_Texte[2, 5, 0] = "&variable";
            GrafikDlg_Texte[2, 5, 1] = "si marcado, Color 3D LIFE varía la ida del célula-tamaño\nindependientemente fuera del diámetro actual. (-> ?-Ayuda)";
            GrafikDlg_Texte[2, 5, 2] = "La pauta en esta ocasión es que pueden representarse todas las células de una generación en la forma.\nEl señal-campo se demarca automáticamente con un volver a escribir válido del célula-tamaño y es marcado con cada entrada de generación 0. (-> Ayuda-texto)";

            GrafikDlg_Texte[2, 6, 0] = "más &pequeño 1";
            GrafikDlg_Texte[2, 6, 1] = "si la marca, también se representa la generación\ncon los célula-tamaños más pequeño que un pixel.";

            GrafikDlg_Texte[2, 7, 0] = "&decimal";
            GrafikDlg_Texte[2, 7, 1] = "con un célula-diámetro decimal más pequeño que tres píxel, también parcialmente o se\ntienen en cuenta las células bastante enmascaradas con el rendimiento. (-> ?-Ayuda)";
            // Spanish help for decimal mode. This text ends with a full stop after the closing
            // parenthesis.
            GrafikDlg_Texte[2, 7, 2] = "En esta ocasión el célula-color se muestra como el valor del medio de los paleta-índices de todas las células envueltas.\nCon un célula-diámetro decimal más exacto que un píxel, ningún célula-entrada se admite debido a la asignación carente. (-> Ayuda-texto).";

            // Spanish rows 8 and 9 are blank, keeping the index layout.
            GrafikDlg_Texte[2, 8, 0] = "";
            GrafikDlg_Texte[2, 8, 1] = "";
            GrafikDlg_Texte[2, 9, 0] = "";
            GrafikDlg_Texte[2, 9, 1] = "";

            GrafikDlg_Texte[2, 10, 0] = "Paletas";
            GrafikDlg_Texte[2, 10, 1] = "seleccionar el Paleta para la representación de las generaciones aquí. (-> ?-Ayuda)";
            // Spanish palette-list help with the folder name left untranslated, as in every
            // language, since it names a real directory.
            GrafikDlg_Texte[2, 10, 2] = "Adicionalmente a las ocho normal paletas se lista todos en el programa directorio 'Paletten_Grafikliste' las paletas disponibles.\n\nCuatela! Si el volumen de este directorio se cambia, es necesario una nueva salida del programa para la inscripción correcta de todas las paletas.";

            // Spanish palette entries 11 to 19. Entry 15 is the self-defined palette and the rest
            // pair a background colour with matching cell colours.
            GrafikDlg_Texte[2, 11, 0] = "blanco";
            GrafikDlg_Texte[2, 11, 1] = "escoge blanco como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 12, 0] = "verde";
            GrafikDlg_Texte[2, 12, 1] = "escoge verde como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 13, 0] = "luz-gris";
            GrafikDlg_Texte[2, 13, 1] = "escoge luz-gris como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 14, 0] = "negro";
            GrafikDlg_Texte[2, 14, 1] = "escoge negro como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 15, 0] = "mismo-definido";
            GrafikDlg_Texte[2, 15, 1] = "si marcado, que de usted en el paleta diálogo-forma\nproducido la color-paleta es válida para las células.";

            GrafikDlg_Texte[2, 16, 0] = "azul";
            GrafikDlg_Texte[2, 16, 1] = "escoge azul como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 17, 0] = "anaranjado";
            GrafikDlg_Texte[2, 17, 1] = "escoge anaranjado como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 18, 0] = "rojo";
            GrafikDlg_Texte[2, 18, 1] = "escoge rojo como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            GrafikDlg_Texte[2, 19, 0] = "castaño";
            GrafikDlg_Texte[2, 19, 1] = "escoge castaño como el fondo-color con un a esta\ncolor-paleta armonizando para las células.";

            // ------------- Portugisisch --------------------
            GrafikDlg_Texte[3, 0, 0] = "Produção modo";
            // Portuguese Graphics block, language index 3. None of its captions on this page
            // contains an ampersand, so these texts give its controls no marked access letter.
            GrafikDlg_Texte[3, 0, 1] = "escolha o representação-tipo das gerações aqui.";

            GrafikDlg_Texte[3, 1, 0] = "Cela forma";
            GrafikDlg_Texte[3, 1, 1] = "as celas são representadas individualmente\nno cela-tamanho actual como círculos.";

            GrafikDlg_Texte[3, 2, 0] = "Linha forma";
            GrafikDlg_Texte[3, 2, 1] = "por este meio o microorganismo é tirado em pixel-tamanho e as vizinho\ncelas está conectado com uma linha com este microorganismo.";

            GrafikDlg_Texte[3, 3, 0] = "ambos os Modos";
            GrafikDlg_Texte[3, 3, 1] = "da esquerda forma meia é representada as gerações em\ncela forma e no certo meio em linha forma.";

            GrafikDlg_Texte[3, 4, 0] = "Cela tamanho";
            GrafikDlg_Texte[3, 4, 1] = "introduza o diâmetro desejado da cela no editar\ncontrole em pixel-valores da tela. (-> ?-Ajuda)";
            // Portuguese cell-size help. It states the range 0,1 to thirty without the word
            // "pixels" after the upper limit; the other values match German.
            GrafikDlg_Texte[3, 4, 2] = "São permitidos um a trinta pixels. Com Checkbox marcado „menor um“ 0,1 a trinta.\n\nUma alteração rápida do cela-tamanho é tornada possível com os dígito botões 0 a 9 com que zero restabelece o introduzir diâmetro de Geração 0.";

            GrafikDlg_Texte[3, 5, 0] = "variável";
            GrafikDlg_Texte[3, 5, 1] = "se marca, também é representado a geração com\ncela tamanhos menor que um pixel. (-> ?-Ajuda)";
            GrafikDlg_Texte[3, 5, 2] = "Directriz nesta ocasião é que podem ser representadas todas as celas de uma geração na forma.\nO marcar campo é demarcado automaticamente com um redatilografar válido do cela-tamanho e é marcado com cada introduzir de geração 0. (-> Ajuda-texto)";

            GrafikDlg_Texte[3, 6, 0] = "menor um";
            GrafikDlg_Texte[3, 6, 1] = "se marca, também é representado a geração com cela tamanhos menor que um pixel.";

            GrafikDlg_Texte[3, 7, 0] = "decimal";
            GrafikDlg_Texte[3, 7, 1] = "com um cela diâmetro decimal menor que três pixels, também parcialmente ou\ntotalmente mascarou são levadas em conta celas com a produção. (-> ?-Ajuda)";
            // Portuguese help for decimal mode. It sits in part 2 of control 7, like the other
            // languages.
            GrafikDlg_Texte[3, 7, 2] = "Nesta ocasião o cela cor é mostrado como valor mediano dos paleta índices de todas as celas envolvidas.\nCom um cela diâmetro decimal mais exacto que um pixel, nenhuma cela contribuição é admitida por causa de tarefa necessitada. (-> Ajuda-texto)";

            // Portuguese blank rows 8 and 9.
            GrafikDlg_Texte[3, 8, 0] = "";
            GrafikDlg_Texte[3, 8, 1] = "";
            GrafikDlg_Texte[3, 9, 0] = "";
            GrafikDlg_Texte[3, 9, 1] = "";

            GrafikDlg_Texte[3, 10, 0] = "Paletas";
            GrafikDlg_Texte[3, 10, 1] = "escolha a Paleta para a representação das gerações aqui. (-> ?-Ajuda)";
            // Portuguese palette-list help, again with the untranslated folder name and the
            // restart rule.
            GrafikDlg_Texte[3, 10, 2] = "Adicionalmente para as oito padrão paletas é listado tudo no programa diretório 'Paletten_Grafikliste' paletas disponíveis.\n\nPrecaução! Se o conteúdo deste diretório é mudado, é necessário um começo novo do programa para a inscrição correta de todas as paletas.";

            // Portuguese palette entries 11 to 19 in the shared order.
            GrafikDlg_Texte[3, 11, 0] = "branco";
            GrafikDlg_Texte[3, 11, 1] = "escolhe branco como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 12, 0] = "verde";
            GrafikDlg_Texte[3, 12, 1] = "escolhe verde como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 13, 0] = "claro cinza";
            GrafikDlg_Texte[3, 13, 1] = "escolhe claro-cinza como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 14, 0] = "preto";
            GrafikDlg_Texte[3, 14, 1] = "escolhe preto como fundo cor com um para\nesta cor-paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 15, 0] = "ego-definidas";
            GrafikDlg_Texte[3, 15, 1] = "se marcado, que de você no paleta diálogo forma\nproduzido cor paleta é válida para as celas";

            GrafikDlg_Texte[3, 16, 0] = "azul";
            GrafikDlg_Texte[3, 16, 1] = "escolhe azul como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 17, 0] = "laranja";
            GrafikDlg_Texte[3, 17, 1] = "escolhe laranja como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 18, 0] = "vermelho";
            GrafikDlg_Texte[3, 18, 1] = "escolhe vermelho como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            GrafikDlg_Texte[3, 19, 0] = "castanho";
            GrafikDlg_Texte[3, 19, 1] = "escolhe castanho como fundo cor com um para\nesta cor paleta harmonizando para as celas.";

            //---------- Italienisch -------------------------
            GrafikDlg_Texte[4, 0, 0] = "Produzione-maniera";
            // Italian Graphics block, language index 4. Captions 1 to 7 carry access markers in
            // the same pattern as the German block.
            GrafikDlg_Texte[4, 0, 1] = "scelga la rappresentazione-tipo delle generazioni qui.";

            GrafikDlg_Texte[4, 1, 0] = "&Cella-forma";
            GrafikDlg_Texte[4, 1, 1] = "le celle sono rappresentate individualmente\nnella cella-taglia corrente come cerchi.";

            GrafikDlg_Texte[4, 2, 0] = "&Linea-forma";
            GrafikDlg_Texte[4, 2, 1] = "col presente il microrganismo è disegnato in pixel-taglia e le confinare\ncon-celle è connesso con una linea con questo microrganismo.";

            GrafikDlg_Texte[4, 3, 0] = "&Entrambi modi";
            GrafikDlg_Texte[4, 3, 1] = "della forma-metà sinistra è rappresentato le generazioni\nin cella-forma e nella metà destra in linea-forma.";

            GrafikDlg_Texte[4, 4, 0] = "Cella-taglia";
            GrafikDlg_Texte[4, 4, 1] = "immissione dati il diametro desiderato della cella nel compilare-\ncontrollo nelle pixel-valore dello schermo. (-> ?-Aiuto)";
            // Italian cell-size help. The ranges and the digit-key rule are the same numbers as in
            // German.
            GrafikDlg_Texte[4, 4, 2] = "Uno a trenta pixel sono permessi. Con Checkbox segnato „piccolo uno“ il 0,1 a trenta.\n\nUna modifica veloce della cella-taglia è fatta possibile coi cifra-bottoni 0 a 9 con che zero ripristina l'entrata-diametro di generazione 0.";

            GrafikDlg_Texte[4, 5, 0] = "&variabile";
            GrafikDlg_Texte[4, 5, 1] = "se marcarono, Color 3D LIFE varia indipendentemente l'andata\ndi cella-taglia fuori dal diametro corrente. (-> ?-Aiuto)";
            GrafikDlg_Texte[4, 5, 2] = "Orientamento su questa occasione è che tutte le celle di una generazione possono essere rappresentate nella forma.\nLa marcare-campo è demarcata automaticamente con una ribattitura valida della cella-taglia e è marcata con ogni entrata di generazione 0. (-> Aiutare-testo)";

            GrafikDlg_Texte[4, 6, 0] = "&piccolo uno";
            GrafikDlg_Texte[4, 6, 1] = "se marchio, è rappresentato anche la generazione\ncon cella-taglie più piccolo di un pixel.";

            GrafikDlg_Texte[4, 7, 0] = "&decimale";
            GrafikDlg_Texte[4, 7, 1] = "con un cella-diametro decimale più piccolo di tre pixel, anche parzialmente o completamente\nmascherò celle sono prese con la produzione in considerazione. (-> ?-Aiuto)";
            // Italian help for decimal mode, stored as part 2 of control 7.
            GrafikDlg_Texte[4, 7, 2] = "Su questa occasione il cella-colore è mostrato come valore mediano delle tavolozza-indice di tutte le celle coinvolte.\nCon un cella-diametro decimale più esatto di un pixel, nessuna cella-immissione dati è ammessa a causa di mancare compito. (-> Aiutare-testo)";

            // Italian blank rows 8 and 9.
            GrafikDlg_Texte[4, 8, 0] = "";
            GrafikDlg_Texte[4, 8, 1] = "";
            GrafikDlg_Texte[4, 9, 0] = "";
            GrafikDlg_Texte[4, 9, 1] = "";

            GrafikDlg_Texte[4, 10, 0] = "Tavolozze";
            GrafikDlg_Texte[4, 10, 1] = "scelga il Tavolozza per la rappresentazione delle generazioni qui. (-> ?-Aiuto)";
            // Italian palette-list help naming the same folder.
            GrafikDlg_Texte[4, 10, 2] = "Inoltre alle otto standard-tavolozze è elencato tutti nel programma-elenco 'Paletten_Grafikliste' tavolozze disponibili.\n\nCautela! Se il contenuto di questo elenco è cambiato, è necessario un inizio nuovo del programma per il listato corretto di tutte le tavolozze.";

            GrafikDlg_Texte[4, 11, 0] = "bianco";
            GrafikDlg_Texte[4, 11, 1] = "sceglie bianco come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            GrafikDlg_Texte[4, 12, 0] = "verde";
            GrafikDlg_Texte[4, 12, 1] = "sceglie verde come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            // "chiaro-&grigio" is the only palette-colour caption in any language with an access
            // marker. Every other colour entry 11 to 19 is plain text.
            GrafikDlg_Texte[4, 13, 0] = "chiaro-&grigio";
            GrafikDlg_Texte[4, 13, 1] = "sceglie chiaro-grigio come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            GrafikDlg_Texte[4, 14, 0] = "nero";
            GrafikDlg_Texte[4, 14, 1] = "sceglie nero come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            GrafikDlg_Texte[4, 15, 0] = "stesso definì";
            GrafikDlg_Texte[4, 15, 1] = "se segnato, che da Lei nella tavolozza dialogo-forma\nprodotta colore-tavolozza è valida per le celle.";

            GrafikDlg_Texte[4, 16, 0] = "azzurro";
            GrafikDlg_Texte[4, 16, 1] = "sceglie azzurro come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            GrafikDlg_Texte[4, 17, 0] = "arancia";
            GrafikDlg_Texte[4, 17, 1] = "sceglie arancia come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            GrafikDlg_Texte[4, 18, 0] = "rosso";
            GrafikDlg_Texte[4, 18, 1] = "sceglie rosso come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            GrafikDlg_Texte[4, 19, 0] = "marrone";
            GrafikDlg_Texte[4, 19, 1] = "sceglie marrone come sfondo-colore con un a questa\ncolore-tavolozza che armonizza per le celle.";

            //---------- Französisch -------------------------
            GrafikDlg_Texte[5, 0, 0] = "Mode de dépense";
            // French Graphics block, language index 5. Its captions for controls 6 and 7 carry no
            // ampersand, unlike the Spanish and Italian versions.
            GrafikDlg_Texte[5, 0, 1] = "choisissez la sorte de représentation des générations ici.";

            GrafikDlg_Texte[5, 1, 0] = "&Cellules forme";
            GrafikDlg_Texte[5, 1, 1] = "les cellules sont représentées dans la dimension cellulaire\ncourante comme cercles individuellement.";

            GrafikDlg_Texte[5, 2, 0] = "&Lignes forme";
            GrafikDlg_Texte[5, 2, 1] = "par ceci le micro-organisme est tiré dans image élémentaire dimension et\nles voisin cellules est connecté avec une ligne avec ce micro-organisme.";

            GrafikDlg_Texte[5, 3, 0] = "deux &modes";
            GrafikDlg_Texte[5, 3, 1] = "de la moitié de forme gauche représenteront les générations dans \nla forme de cellule et dans la moitié droite dans la forme de ligne.";

            GrafikDlg_Texte[5, 4, 0] = "Grandeur cellule";
            GrafikDlg_Texte[5, 4, 1] = "entrez dans l'éditez le contrôle le diamètre souhaité de la cellule\ndans image élémentaire évalue de l'écran. (-> ?-Aide)";
            // French cell-size help with the same limits and the same generation-0 rule for the
            // zero key.
            GrafikDlg_Texte[5, 4, 2] = "Un jusque trente pixels sont loisibles. Avec Checkbox marqué „plus petit un“ 0,1 jusque trente images élémentaire.\n\nUne modification rapide de la dimension cellulaire est rendue possible avec le chiffre boutonne 0 à 9 avec quel zéro restaure l'entrée diamètre de Génération 0.";

            GrafikDlg_Texte[5, 5, 0] = "v&ariable";
            GrafikDlg_Texte[5, 5, 1] = "marqué la Color 3D LIFE varie indépendamment sortant\nla grandeur de cellule du diamètre actuel. (-> ?-Aide)";
            GrafikDlg_Texte[5, 5, 2] = "La directive à ce sujet il est que toutes les cellules d'une génération peuvent être représentées dans la forme.\nLe champ de marquage est démarqué automatiquement à une entrée nouvelle valide de la grandeur de cellule et est marqué à chaque donnée de la génération 0. (-> Aidez le texte)";

            GrafikDlg_Texte[5, 6, 0] = "plus petit un";
            GrafikDlg_Texte[5, 6, 1] = "si marque, est aussi représenté la génération avec cellule\nclasse selon la grosseur plus petit qu'une image élémentaire.";

            GrafikDlg_Texte[5, 7, 0] = "décimal";
            // This French short text breaks into three lines with two \n, one more than the other
            // languages use for control 7.
            GrafikDlg_Texte[5, 7, 1] = "avec un diamètre cellulaire décimal plus petit que trois images élémentaires,\naussi partialement ou les cellules tout à fait masquées sont prises avec\nla dépense en considération. (-> ?-Aide)";
            GrafikDlg_Texte[5, 7, 2] = "À cette occasion la couleur cellulaire est montrée comme valeur médiane de la palette indexe de toutes les cellules compliquées.\nAvec un diamètre cellulaire décimal plus exact qu'une image élémentaire, aucune entrée cellulaire n'est admise à cause de manquer de tâche assignée. (-> Aidez le texte)";

            // French blank rows 8 and 9. After this block every language has captions and short
            // texts for controls 0 to 19, and part 2 only for controls 4, 5, 7 and 10.
            GrafikDlg_Texte[5, 8, 0] = "";
            GrafikDlg_Texte[5, 8, 1] = "";
            GrafikDlg_Texte[5, 9, 0] = "";
            GrafikDlg_Texte[5, 9, 1] = "";

            GrafikDlg_Texte[5, 10, 0] = "Palettes";
            GrafikDlg_Texte[5, 10, 1] = "choisissez la Palette pour la représentation des générations ici. (-> ?-Aide)";
            // French palette-list help, the last part-2 text of this table.
            GrafikDlg_Texte[5, 10, 2] = "En outre aux huit palettes standardes est inscrit tout dans le programme répertoire 'Paletten_Grafikliste' palettes disponibles.\n\nPrudence! Si le contenu de ce répertoire est changé, est nécessaire un nouveau début du programme pour la liste correcte de toutes les palettes.";

            // French palette entries 11 to 19, closing the Graphics table.
            GrafikDlg_Texte[5, 11, 0] = "blanc";
            GrafikDlg_Texte[5, 11, 1] = "choisit le blanc comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 12, 0] = "vert";
            GrafikDlg_Texte[5, 12, 1] = "choisit le vert comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 13, 0] = "clair gris";
            GrafikDlg_Texte[5, 13, 1] = "choisit le clair gris comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 14, 0] = "noir";
            GrafikDlg_Texte[5, 14, 1] = "choisit le noir comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 15, 0] = "définit même";
            GrafikDlg_Texte[5, 15, 1] = "si a marqué, que de vous dans la palette dialogue\nforme produite la couleur palette est valide.";

            GrafikDlg_Texte[5, 16, 0] = "bleu";
            GrafikDlg_Texte[5, 16, 1] = "choisit le bleu comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 17, 0] = "orange";
            GrafikDlg_Texte[5, 17, 1] = "choisit le orange comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 18, 0] = "rouge";
            GrafikDlg_Texte[5, 18, 1] = "choisit le rouge comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";

            GrafikDlg_Texte[5, 19, 0] = "brun";
            GrafikDlg_Texte[5, 19, 1] = "choisit le brun comme l'arrière-plan couleur avec\nun à cette harmonisant couleur palette per le celle.";


            #endregion GRAFIK_DIALOG_TEXTE

            #region FARBEN_DIALOG_TEXTE
            //--------------------------------------------------------------
            FarbenDlg_Texte[0, 0, 0] = "Modus";
            // Colors page, German. Control 0 is the mode heading and 1 and 2 its choices: colour
            // by cell age, or by the generation in which a cell arose. The heading's part 2 is an
            // empty string even though its short text points to a help text.
            FarbenDlg_Texte[0, 0, 1] = "wählen Sie hier die Farbdarstellungsart der Generationen. (-> Hilfetext)";
            FarbenDlg_Texte[0, 0, 2] = "";

            FarbenDlg_Texte[0, 1, 0] = "&Zellenalter";
            FarbenDlg_Texte[0, 1, 1] = "die Zellenfarbe wechselt mit dem Alter der Zelle";
            FarbenDlg_Texte[0, 1, 2] = "";

            FarbenDlg_Texte[0, 2, 0] = "&Generation";
            FarbenDlg_Texte[0, 2, 1] = "die Zellenfarbe ist von der Generation abhängig in der sie entsteht";
            FarbenDlg_Texte[0, 2, 2] = "";

            FarbenDlg_Texte[0, 3, 0] = "Anzahl";
            // Control 3 sets how many colours are used. Its help says up to 16 means basic colours
            // only, more than 16 adds their first shades, and after the chosen count the sequence
            // starts again at the first colour.
            FarbenDlg_Texte[0, 3, 1] = "geben Sie hier die Anzahl der Farben zur\nDarstellung der Generationen an. (-> ?-Hilfe)";
            FarbenDlg_Texte[0, 3, 2] = "Bei bis zu 16 Farben werden nur Grundfarben verwendet.\nBei mehr als 16 Farben werden die Grundfarben mit ihren ersten Schattierungen eingesetzt.\nWenn die ausgewählte Farbanzahl erreicht ist, wird wieder zur ersten Farbe gewechselt. (-> Hilfetext)";

            FarbenDlg_Texte[0, 4, 0] = "Wechsel";
            // Control 4 sets after how many generations cells move to the next palette colour. The
            // help suggests a value above one for complex patterns, for example four for butterfly
            // patterns of 1000 generations.
            FarbenDlg_Texte[0, 4, 1] = "gibt die Anzahl der Generationen an, nach denen die Zellen in\nder Farbe der aktuellen Palette angezeigt werden. (-> ?-Hilfe)";
            FarbenDlg_Texte[0, 4, 2] = "Zur Darstellung von komplexen Mustern sollten Sie hier einen Wert größer als eins eingeben:\nfür Schmetterlingsmuster mit 1000 Generationen ergibt ein Wert von vier eine gute Darstellung. (-> Hilfetext)";

            FarbenDlg_Texte[0, 5, 0] = "&wahre Farben";
            // Control 5, true colours. Its threshold is four pixels, while the decimal mode on the
            // Graphics page speaks of three. Cleared, colours come from averaging palette indexes;
            // set, colours come out of the overlap, plane and ambient light and may lie outside
            // the palette.
            FarbenDlg_Texte[0, 5, 1] = "wenn markiert, werden überlagerte Zellen mit einem dezimalen Durchmesser\nkleiner als vier Pixel mit dem Farbmittelwert gezeichnet. (-> ?-Hilfe)";
            FarbenDlg_Texte[0, 5, 2] = "Bei den Raumdarstellungen sind die Zellenfarben auch von ihrer Ebene und dem Umgebungslicht abhängig.\n\nHierdurch werden die Generationen mit Farben dargestellt, die außerhalb der gewählten Palette liegen.\n\nWenn demarkiert, werden die Zellenfarben über den  Mittelwert der Palettenindizes ermittelt.";

            FarbenDlg_Texte[0, 6, 0] = "&bunte Formen";
            // Control 6 makes outlines easier to see. Its help states a colour jump of 16 between
            // neighbouring palette indexes, plus an added diffuse colour in 3D true-colour views.
            FarbenDlg_Texte[0, 6, 1] = "Hierdurch werden auch bei vielen Farben die Konturen\nder Generationen besser sichtbar. (-> ?-Hilfe)";
            FarbenDlg_Texte[0, 6, 2] = "Hierzu wird für benachbarte Palettenindizes ein Farbsprung von 16 durchgeführt.\n\nBei den Raumdarstellungen mit wahren Farben werden die Zellen in Abhängigkeit von der Hintergrundfarbe der Palette und der Zellenebene zusätzlich mit einer diffusen Farbe versehen.";

            // Controls 7 and 8 are empty in all three parts for every language. Empty strings are
            // stored here instead of the nulls the Graphics table leaves.
            FarbenDlg_Texte[0, 7, 0] = "";
            FarbenDlg_Texte[0, 7, 1] = "";
            FarbenDlg_Texte[0, 7, 2] = "";

            FarbenDlg_Texte[0, 8, 0] = "";
            FarbenDlg_Texte[0, 8, 1] = "";
            FarbenDlg_Texte[0, 8, 2] = "";


            // English Colors block. It uses the same control numbers and the same empty part 2 for
            // controls 0, 1 and 2.
            FarbenDlg_Texte[1, 0, 0] = "Mode";
            FarbenDlg_Texte[1, 0, 1] = "choose the color representation-type of the generations here. (-> Help-text)";
            FarbenDlg_Texte[1, 0, 2] = "";

            FarbenDlg_Texte[1, 1, 0] = "&Cell-age";
            FarbenDlg_Texte[1, 1, 1] = "the cell-color changes with the age of the cell";
            FarbenDlg_Texte[1, 1, 2] = "";

            FarbenDlg_Texte[1, 2, 0] = "&Generation";
            FarbenDlg_Texte[1, 2, 1] = "the cell-color is dependent from the generation in which she originates";
            FarbenDlg_Texte[1, 2, 2] = "";

            FarbenDlg_Texte[1, 3, 0] = "Number";
            FarbenDlg_Texte[1, 3, 1] = "declare the number of the colors to the representation\nof the generations here. (-> ?-Help)";
            // English help for the colour count, with the same 16-colour boundary as German.
            FarbenDlg_Texte[1, 3, 2] = "with up to 16 colors are used only basis-colors.\nWith more than 16 colors, the basis-colors are put in with their first shades.\nIf the selected color-number is reached, is changed to the first color again. (-> Help-text)";

            FarbenDlg_Texte[1, 4, 0] = "Changes";
            FarbenDlg_Texte[1, 4, 1] = "declares the number of the generations, after which the cells\nare shown in the next color of the current palette. (-> ?-Help)";
            // English help for the colour change, repeating the worked case of four for
            // 1000-generation butterfly patterns.
            FarbenDlg_Texte[1, 4, 2] = "To the representation of complex patterns, you should input a value here bigger than one:\nfor butterfly-patterns with 1000 generations, a value of four yields a good representation. (-> Help-text)";

            FarbenDlg_Texte[1, 5, 0] = "&true colors";
            FarbenDlg_Texte[1, 5, 1] = "if mark, overlaid cells with a decimal diameter smaller than\nfour pixels are drawn with the color median value. (-> ?-Help)";
            // English help for true colours. It separates 3D views, where plane and ambient light
            // affect colour, from the averaging used when the box is cleared.
            FarbenDlg_Texte[1, 5, 2] = "With the room representations, the cell colors also depend on their plane and the ambient light.\n\nHereby is represented the generation with colors, that lie outside the chosen palette.\n\nIf unmark, the cell colors are determined over the median value of the palette-indexes.";

            FarbenDlg_Texte[1, 6, 0] = "colorful &forms";
            FarbenDlg_Texte[1, 6, 1] = "Hereby, also with many colors the contours of the\ngenerations becomes better visible. (-> ?-Help)";
            FarbenDlg_Texte[1, 6, 2] = "To this is enforced for neighboring palette-indexes a color-jump of 16.\n\nWith the room representations with true colors, the cells are equipped additionally in dependence on the background color of the palette and the cell-plane with a diffuse color.";

            // English empty controls 7 and 8.
            FarbenDlg_Texte[1, 7, 0] = "";
            FarbenDlg_Texte[1, 7, 1] = "";
            FarbenDlg_Texte[1, 7, 2] = "";

            FarbenDlg_Texte[1, 8, 0] = "";
            FarbenDlg_Texte[1, 8, 1] = "";
            FarbenDlg_Texte[1, 8, 2] = "";

            //---------------------------------------------------
            FarbenDlg_Texte[2, 0, 0] = "Modo";
            // Spanish Colors block, language index 2, same layout.
            FarbenDlg_Texte[2, 0, 1] = "escoja el color representación-tipo de las generaciones aquí. (-> Ayuda-texto)";
            FarbenDlg_Texte[2, 0, 2] = "";

            FarbenDlg_Texte[2, 1, 0] = "&Célula-edad";
            FarbenDlg_Texte[2, 1, 1] = "os cambios de célula-color con la edad de la célula";
            FarbenDlg_Texte[2, 1, 2] = "";

            FarbenDlg_Texte[2, 2, 0] = "&Generación";
            FarbenDlg_Texte[2, 2, 1] = "el célula-color es dependiente de la generación en que ella origina";
            FarbenDlg_Texte[2, 2, 2] = "";

            FarbenDlg_Texte[2, 3, 0] = "Número";
            FarbenDlg_Texte[2, 3, 1] = "declare el número de los colores a la representación\nde las generaciones aquí. (-> ?-Ayuda)";
            // Spanish colour-count help with the 16-colour boundary.
            FarbenDlg_Texte[2, 3, 2] = "con a a 16 se usan los colores sólo base-colores.\nCon más de 16 colores, los base-colores se ponen en con sus primeras sombras.\nSi el color-número seleccionado se alcanza, se cambia al primero colore de nuevo. (-> Ayuda-texto)";

            FarbenDlg_Texte[2, 4, 0] = "Cambio";
            FarbenDlg_Texte[2, 4, 1] = "declara el número de las generaciones después de que las células\nse muestran en el próximo color de la paleta actual. (-> ?-Ayuda)";
            FarbenDlg_Texte[2, 4, 2] = "A la representación de modelos complejos, usted debe entrar un valor aquí más grande que uno:\npara los mariposa-modelos con 1000 generaciones, un valor de cuatro rendimientos una representación buena. (-> Ayuda-texto)";

            FarbenDlg_Texte[2, 5, 0] = "&verdaderos colores";
            FarbenDlg_Texte[2, 5, 1] = "si marcado, células recubiertas con un diámetro decimal más pequeño que\ncuatro pixel son arrastrado con el valor del medio colorido. (-> ?-Ayuda)";
            // Spanish true-colour help, three paragraphs split by blank lines.
            FarbenDlg_Texte[2, 5, 2] = "En las representaciones espaciales, los colores de las celdas también dependerá de su plano y de luz ambiental.\n\nPor la presente se representa la generación con los colores, esa mentira fuera de la paleta escogida.\n\nSi no marcó, los célula-colores son determinados encima del valor del medio de los paleta-índices.";

            FarbenDlg_Texte[2, 6, 0] = "&Formas vívidas";
            FarbenDlg_Texte[2, 6, 1] = "Por la presente también con muchos colores los contornos\nde las generaciones se ponen buenos visible. (-> ?-Ayuda)";
            FarbenDlg_Texte[2, 6, 2] = "A este un color-salto de 16 se da fuerza a para los paleta-índices vecinos.\n\nCon las espacio-representaciones con los verdaderos colores, las células están adicionalmente provistas en la dependencia en el fondo-color de la paleta y el célula-plano con un color difuso.";

            // Spanish empty controls 7 and 8.
            FarbenDlg_Texte[2, 7, 0] = "";
            FarbenDlg_Texte[2, 7, 1] = "";
            FarbenDlg_Texte[2, 7, 2] = "";

            FarbenDlg_Texte[2, 8, 0] = "";
            FarbenDlg_Texte[2, 8, 1] = "";
            FarbenDlg_Texte[2, 8, 2] = "";

            //-------------------------------------------------------
            FarbenDlg_Texte[3, 0, 0] = "Modo";
            // Portuguese Colors block, language index 3.
            FarbenDlg_Texte[3, 0, 1] = "escolha o cor representação-tipo das gerações aqui. (-> Ajuda-texto)";
            FarbenDlg_Texte[3, 0, 2] = "";

            FarbenDlg_Texte[3, 1, 0] = "&Cela-idade";
            FarbenDlg_Texte[3, 1, 1] = "mudanças de cela-cor com a idade da cela";
            FarbenDlg_Texte[3, 1, 2] = "";

            FarbenDlg_Texte[3, 2, 0] = "&Geração";
            FarbenDlg_Texte[3, 2, 1] = "o cela-cor é dependente da geração na qual ela origina";
            FarbenDlg_Texte[3, 2, 2] = "";

            FarbenDlg_Texte[3, 3, 0] = "Número";
            FarbenDlg_Texte[3, 3, 1] = "declare o número das cores à representação das gerações aqui. (-> ?-Ajuda)";
            // Portuguese colour-count help.
            FarbenDlg_Texte[3, 3, 2] = "com até 16 cores são usadas só base-cor.\nCom mais de 16 cores, os base-cor são postos dentro com as primeiras sombras deles.\nSe o cor-número seleccionado é alcançado, é mudado novamente à primeira cor. (-> Ajuda-texto)";

            FarbenDlg_Texte[3, 4, 0] = "Mudanças";
            FarbenDlg_Texte[3, 4, 1] = "declara o número das gerações depois das quais as celas\nsão mostradas na próxima cor da paleta actual. (-> ?-Ajuda)";
            FarbenDlg_Texte[3, 4, 2] = "Para a representação de padrões complexos, você deveria introduzir um valor aqui maior que um:\npara borboleta padrões com 1000 gerações, um valor de quatro rendimentos uma representação boa. (-> Ajuda-texto)";

            FarbenDlg_Texte[3, 5, 0] = "&verdadeiras cores";
            FarbenDlg_Texte[3, 5, 1] = "se marcado, celas revestidas com um diâmetro decimal menor que\nquatro pixels são tirados com a cor valor mediano. (-> ?-Ajuda)";
            // Portuguese true-colour help.
            FarbenDlg_Texte[3, 5, 2] = "Com as espaço representações, as cores de células dependem igualmente da sua plano e a luz ambiente.\n\nPor este meio é representado a geração com cores, aquela mentira fora da paleta escolhida.\n\nSe sem marca, os cela-cor são determinados em cima do valor mediano dos paleta índices.";

            FarbenDlg_Texte[3, 6, 0] = "&Formas coloridas";
            FarbenDlg_Texte[3, 6, 1] = "Por este meio também com muitas cores os contornos\ndas gerações ficam melhores visível. (-> ?-Ajuda)";
            FarbenDlg_Texte[3, 6, 2] = "Para este um cor-salto de 16 é obrigado para paleta-índices vizinhos.\n\nCom as espaço-representações com verdadeiras cores, as celas são equipadas adicionalmente em dependência no fundo-cor da paleta e o cela-plano com uma cor difusa.";

            // Portuguese empty controls 7 and 8.
            FarbenDlg_Texte[3, 7, 0] = "";
            FarbenDlg_Texte[3, 7, 1] = "";
            FarbenDlg_Texte[3, 7, 2] = "";

            FarbenDlg_Texte[3, 8, 0] = "";
            FarbenDlg_Texte[3, 8, 1] = "";
            FarbenDlg_Texte[3, 8, 2] = "";

            // ------- italienisch ----------------------------------------
            FarbenDlg_Texte[4, 0, 0] = "Modo";
            // Italian Colors block, language index 4.
            FarbenDlg_Texte[4, 0, 1] = "scelga il tipo di rappresentazione cromatico delle generazioni qui. (-> Aiutare-testo)";
            FarbenDlg_Texte[4, 0, 2] = "";

            FarbenDlg_Texte[4, 1, 0] = "&Cella-età";
            FarbenDlg_Texte[4, 1, 1] = "il colore di cellula si alterna con l'età della cellula";
            FarbenDlg_Texte[4, 1, 2] = "";

            FarbenDlg_Texte[4, 2, 0] = "&Generazione";
            FarbenDlg_Texte[4, 2, 1] = "il colore di cellula, è sorto dipendente della generazione in quello";
            FarbenDlg_Texte[4, 2, 2] = "";

            FarbenDlg_Texte[4, 3, 0] = "Numero";
            FarbenDlg_Texte[4, 3, 1] = "dichiari il numero dei colori alla rappresentazione delle generazioni qui. (-> ?-Aiuto)";
            // Italian colour-count help with the same 16-colour rule.
            FarbenDlg_Texte[4, 3, 2] = "con su a 16 colori sono usati solamente base-colori.\nCon più di 16 colori, i base-colori sono messi in con le loro prime ombre.\nSe alla colore-numero selezionata è giunta, è cambiato di nuovo al primo colore. (-> Aiutare-testo)";

            FarbenDlg_Texte[4, 4, 0] = "Cambio";
            FarbenDlg_Texte[4, 4, 1] = "dichiara il numero delle generazioni dopo il quale le celle sono\nmostrate nel prossimo colore della tavolozza corrente. (-> ?-Aiuto)";
            FarbenDlg_Texte[4, 4, 2] = "Lei deve immissione dati un valore qui più grande che uno alla rappresentazione di modelli complessi:\nper farfalla-modelli con 1000 generazioni, un valore di quattro prodotti una buona rappresentazione. (-> Aiutare-testo)";

            FarbenDlg_Texte[4, 5, 0] = "&veri colori";
            FarbenDlg_Texte[4, 5, 1] = "se selezionata, celle sovrapposte con un diametro decimale più piccolo che\nquattro pixels sono disegnati col colore valore mediano. (-> ?-Aiuto)";
            // Italian true-colour help.
            FarbenDlg_Texte[4, 5, 2] = "Con le rappresentazioni delle spazio, i colori delle celle dipendono anche dalla pianure e la luce ambiente.\n\nCol presente è rappresentato la generazione con colori che giacciono fuori della tavolozza eletta.\n\nSe deselezionata, i cella-colori sono determinati sul valore mediano delle tavolozza-indice.";

            FarbenDlg_Texte[4, 6, 0] = "&Forme colorite";
            FarbenDlg_Texte[4, 6, 1] = "Col presente anche con molti colori i contorni delle\ngenerazioni divengono migliori visibile. (-> ?-Aiuto)";
            FarbenDlg_Texte[4, 6, 2] = "A questo un colore-salto di 16 è rafforzato per tavolozza-indice vicine.\n\nCon le spazio-rappresentazioni coi veri colori, le celle sono equipaggiate inoltre in dipendenza sullo sfondo-colore della tavolozza ed il cella-pianure con un colore diffuso.";

            // Italian empty controls 7 and 8.
            FarbenDlg_Texte[4, 7, 0] = "";
            FarbenDlg_Texte[4, 7, 1] = "";
            FarbenDlg_Texte[4, 7, 2] = "";

            FarbenDlg_Texte[4, 8, 0] = "";
            FarbenDlg_Texte[4, 8, 1] = "";
            FarbenDlg_Texte[4, 8, 2] = "";

            // ------------------ französisch ---------------------
            FarbenDlg_Texte[5, 0, 0] = "Mode";
            // French Colors block, language index 5. Its age caption "Âge&s de cellule" places the
            // access marker inside the first word.
            FarbenDlg_Texte[5, 0, 1] = "choisissez la couleur représentation sorte des générations ici. (-> Aidez le texte)";
            FarbenDlg_Texte[5, 0, 2] = "";

            FarbenDlg_Texte[5, 1, 0] = "Âge&s de cellule";
            FarbenDlg_Texte[5, 1, 1] = "les changements de couleur cellulaire avec l'âge de la cellule";
            FarbenDlg_Texte[5, 1, 2] = "";

            FarbenDlg_Texte[5, 2, 0] = "&Génération";
            FarbenDlg_Texte[5, 2, 1] = "la couleur de cellule est naître dépendamment de la génération dans lui elle";
            FarbenDlg_Texte[5, 2, 2] = "";

            FarbenDlg_Texte[5, 3, 0] = "Nombre";
            FarbenDlg_Texte[5, 3, 1] = "donnez le nombre des couleurs à la représentation des générations ici. (-> ?-Aide)";
            // French colour-count help.
            FarbenDlg_Texte[5, 3, 2] = "à jusqu' à 16 couleurs devient appliquer seulement des couleurs de base.\nÀ plus de 16 couleurs, les couleurs de base sont mises avec leurs premières nuances.\nSi le nombre de couleur choisi est atteint, est encore changé à la première couleur. (-> Aidez le texte)";

            FarbenDlg_Texte[5, 4, 0] = "Changements";
            FarbenDlg_Texte[5, 4, 1] = "déclare le nombre des générations après que les cellules sont montrées\ndans la prochaine couleur de la palette courante. (-> ?-Aide)";
            FarbenDlg_Texte[5, 4, 2] = "À la représentation de dessins complexes, vous deviez plus grand une valeur ici qu'un entrée:\npour le dessin de papillon avec 1000 générations, une valeur de quatre donne une bonne représentation. (-> Aidez le texte)";

            FarbenDlg_Texte[5, 5, 0] = "&vraies couleurs";
            FarbenDlg_Texte[5, 5, 1] = "si marque, les cellules de l'overlaid avec un diamètre décimal plus petit que quatre\nimages élémentaires sont tirées avec la couleur valeur médiane. (-> ?-Aide)";
            // French true-colour help, the same three-part structure.
            FarbenDlg_Texte[5, 5, 2] = "Avec les représentations d'espace, les couleurs de cellules dépendent aussi de leur plaine et la lumière ambiante.\n\nPar ceci est représenté la génération avec couleurs, ce mensonge à l'extérieur de la palette choisie.\n\nSi sans marque, les couleurs cellulaires sont déterminées sur la valeur médiane des palette index.";

            FarbenDlg_Texte[5, 6, 0] = "&Formes colorées";
            FarbenDlg_Texte[5, 6, 1] = "Par ceci aussi avec beaucoup de couleurs les contours des\ngénérations deviennent meilleurs visible. (-> ?-Aide)";
            FarbenDlg_Texte[5, 6, 2] = "À ceci pour les palette index avoisinants un couleur saut de 16 est mis en vigueur.\n\nAux représentations d'espace avec les vraies couleurs, les cellules sont équipées dans dépendance sur l'arrière-plan couleur de la palette et l'plaine cellulaire avec une couleur diffuse en outre.";

            // French empty controls 7 and 8, completing every cell of the Colors table.
            FarbenDlg_Texte[5, 7, 0] = "";
            FarbenDlg_Texte[5, 7, 1] = "";
            FarbenDlg_Texte[5, 7, 2] = "";

            FarbenDlg_Texte[5, 8, 0] = "";
            FarbenDlg_Texte[5, 8, 1] = "";
            FarbenDlg_Texte[5, 8, 2] = "";

            #endregion FARBEN_DIALOG_TEXTE

            #region PALETTEN_DIALOG_TEXTE
            //------------------------------------------------------------------
            PaletteDlg_Texte[0, 0, 0] = "RGB-Schrittweiten";
            // Palette page, German. Control 0 is the RGB step-width group. Its short text gives
            // the allowed range as -17 to 17; this is the amount by which shades of the user
            // palette are derived from the basic colours.
            PaletteDlg_Texte[0, 0, 1] = "bestimmt die Schrittweiten mit der die\nSchattierungswerte der selbstdefinierten\nFarbpalette von den Grundfarben neu\nabgeleitet werden (-17 bis 17). (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 0, 2] = "Eine große Schrittweite führt zu starken Veränderungen der abgeleiteten Farbwerte von den Grundfarben. (-> Hilfetext)";

            PaletteDlg_Texte[0, 1, 0] = "Grundfarben";
            // Control 1 heads the 16 basic-colour fields. Its help says every other palette colour
            // is derived from these through the step widths.
            PaletteDlg_Texte[0, 1, 1] = "In den Farbenfeldern werden die 16 Grundfarben der\naktuellen Farbpalette angezeigt. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 1, 2] = "Alle weiteren Farben der Palette werden von diesen Grundfarben über die eingestellten RGB-Schrittweiten abgeleitet. (-> Hilfetext)";

            // Captions 2, 4 and 5 end with a space, while caption 3, the single background value,
            // does not. This matches help texts that show labels such as "Grundfarbwert 1" and
            // "Palettefarben 1 - 16", with a number following the caption.
            PaletteDlg_Texte[0, 2, 0] = "Grundfarbwert ";
            PaletteDlg_Texte[0, 2, 1] = "es wird der Farbwert einer Grundfarbe angezeigt";
            PaletteDlg_Texte[0, 2, 2] = "";

            PaletteDlg_Texte[0, 3, 0] = "Hintergrundfarbwert";
            PaletteDlg_Texte[0, 3, 1] = "es wird der Farbwert für den Hintergrund angezeigt";
            PaletteDlg_Texte[0, 3, 2] = "";

            PaletteDlg_Texte[0, 4, 0] = "Palettefarben ";
            // Control 4 shows 16 palette colours at a time, one basic colour plus the shades
            // derived from it. Each of them can be changed individually in the RGB fields.
            PaletteDlg_Texte[0, 4, 1] = "In den Farbfeldern werden 16 Farben der\naktuellen Farbpalette mit einer\nGrundfarbe und den davon abgeleiteten\nSchattierungen angezeigt. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 4, 2] = "In den RGB-Editierfeldern kann jede Palettefarbe einzeln verändert werden.";

            PaletteDlg_Texte[0, 5, 0] = "Palettefarbwert ";
            PaletteDlg_Texte[0, 5, 1] = "es wird ein Farbwert von der Palette angezeigt";
            PaletteDlg_Texte[0, 5, 2] = "";

            PaletteDlg_Texte[0, 6, 0] = "&Grundfarben...";
            // Control 6 opens editing of the basic colours. Pressing it turns the step-width
            // heading of entry 0 into "Grundfarbwert 1", the entry-2 caption with a number. The
            // help adds that pressing on a colour field selects further basic colours.
            PaletteDlg_Texte[0, 6, 1] = "In den RGB-Editierfeldern kann der Farbwert der\nersten Grundfarbe verändert werden.\nBei einer Betätigung wechselt 'RGB-Schrittweiten'\nzu 'Grundfarbwert 1'. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 6, 2] = "Wird der Mauszeiger über einem Farbfeld gedrückt, können weitere Grundfarben eingegeben werden.\n\nIst die Farbendialog-Checkbox markiert wird zusätzlich die Farbe-Dialogform von Windows zur komfortablen Auswahl der Grundfarben der Palette geöffnet.";

            PaletteDlg_Texte[0, 7, 0] = "&nur die erste";
            // Control 7 derives all shades from the first basic colour only, which the help
            // describes as giving soft transitions.
            PaletteDlg_Texte[0, 7, 1] = "wenn markiert, wird nur die erste Grundfarbe zur\nErmittlung der Schattierungen der Selbstdefinierten\nPalette herangezogen. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 7, 2] = "Hierdurch wird ein weiches Farbbild mit sanften Übergängen zur Darstellung der Generationen erzeugt.";

            PaletteDlg_Texte[0, 8, 0] = "f&ortlaufend";
            // Control 8 changes the basic colours by the step widths after every generation. The
            // help adds that with control 7 set, only the first basic colour is recalculated.
            PaletteDlg_Texte[0, 8, 1] = "wenn markiert, werden die Grundfarben nach jeder\nGenerationsberechnung um die aktuellen\nRGB-Schrittweiten verändert. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 8, 2] = "Ist „nur die erste“ Checkbox markiert, wird nur die erste Grundfarbe neu berechnet. (-> Hilfetext)";

            PaletteDlg_Texte[0, 9, 0] = "&Farbendialog";
            // Control 9 opens the system colour dialog in addition, whenever the basic-colour,
            // background or palette button is pressed. It has no extended help.
            PaletteDlg_Texte[0, 9, 1] = "wenn markiert, wird auf Betätigung der Tasten Grundfarben,\nHintergrund und Palette zusätzlich die Farbe-Dialogform von\nWindows zur komfortablen Auswahl der Palettefarben geöffnet.";
            PaletteDlg_Texte[0, 9, 2] = "";

            PaletteDlg_Texte[0, 10, 0] = "&Hintergrund...";
            // Control 10 switches the editor to the background colour and renames heading 0 to the
            // background caption of entry 3.
            PaletteDlg_Texte[0, 10, 1] = "'RGB-Schrittweiten' ändert sich zu 'Hintergrundfarbwert'.\nIn den RGB-Editierfeldern kann die Hintergrundfarbe\nverändert werden. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 10, 2] = "In den Farbenfeldern werden über der Hintergrundfarbe die Grundfarben angezeigt.\n\nIst die Farbendialog-Checkbox markiert wird zusätzlich die Farbe-Dialogform von Windows zur Auswahl der Hintergrundfarbe geöffnet.";

            PaletteDlg_Texte[0, 11, 0] = "&Palette...";
            // Control 11 renames the basic-colour heading to palette colours 1 to 16 and heading 0
            // to palette value 1. The help says each further press moves on to the next 16
            // colours.
            PaletteDlg_Texte[0, 11, 1] = "'Grundfarben' ändert sich zu 'Palettefarben 1 - 16' und\n'RGB-Schrittweiten' zu 'Palettefarbwert 1'.\nIn den RGB-Editierfeldern kann jede Palettefarbe\neinzeln verändert werden. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 11, 2] = "In den Farbfeldern werden die ersten 16 Farben der aktuellen Farbpalette mit einer Grundfarbe und den davon abgeleiteten Schattierungen angezeigt.\nAuf jede weitere Betätigung der Palette-Taste werden die nächsten 16 Farben der Palette in den Farbfeldern angezeigt\n\nIst die Farbendialog-Checkbox markiert wird zusätzlich die Farbe-Dialogform von Windows zur komfortablen Auswahl der aktuellen 16 Palettefarben geöffnet.";

            // Entries 12 to 14 label the red, green and blue parts of the edited colour, always in
            // that order.
            PaletteDlg_Texte[0, 12, 0] = "rot";
            PaletteDlg_Texte[0, 12, 1] = "der rot-Anteil des Farbwertes";
            PaletteDlg_Texte[0, 12, 2] = "";

            PaletteDlg_Texte[0, 13, 0] = "grün";
            PaletteDlg_Texte[0, 13, 1] = "der grün-Anteil des Farbwertes";
            PaletteDlg_Texte[0, 13, 2] = "";

            PaletteDlg_Texte[0, 14, 0] = "blau";
            PaletteDlg_Texte[0, 14, 1] = "der blau-Anteil des Farbwertes";
            PaletteDlg_Texte[0, 14, 2] = "";

            PaletteDlg_Texte[0, 15, 0] = "&Laden...";
            // Control 15 opens a file-open dialog to load a palette. The help names '.PAL' as the
            // default file type and says the Graphics page then selects its self-defined palette,
            // which is GrafikDlg_Texte control 15.
            PaletteDlg_Texte[0, 15, 1] = "Zum Einholen einer Farbpalette wird zusätzlich die\nDialogform 'Datei Öffnen' aufgerufen. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 15, 2] = "Wählen Sie hierzu den Pfad und Namen der Datei aus.\nDer Dateityp ist standardmäßig '.PAL' für Palette.\n\nNach dem Laden ist die selbstdefinierte Palette der Grafik-Dialogseite automatisch selektiert.";

            PaletteDlg_Texte[0, 16, 0] = "&Speichern...";
            // Control 16 saves the user palette through a save-as dialog, with the same default
            // '.PAL' type.
            PaletteDlg_Texte[0, 16, 1] = "Zum Abspeichern der selbstdefinierten Palette wird zusätzlich\ndie Dialogform 'Datei Speichern unter' aufgerufen. (-> ?-Hilfe)";
            PaletteDlg_Texte[0, 16, 2] = "Wählen Sie hierzu den Pfad und Namen der Datei aus.\nDer Dateityp ist standardmäßig '.PAL' für Palette.";

            // Entry 17 holds only a placeholder caption. Both other parts are empty strings.
            PaletteDlg_Texte[0, 17, 0] = "frei";
            PaletteDlg_Texte[0, 17, 1] = "";
            PaletteDlg_Texte[0, 17, 2] = "";


            // English Palette block, language index 1, same 18 entries and the same -17 to 17
            // range.
            PaletteDlg_Texte[1, 0, 0] = "RGB incremental width";
            PaletteDlg_Texte[1, 0, 1] = "determines the incremental widths with it\nthe shade-values of the myself-defined\ncolor-palette of the basis colors are\nderived again (-17 to 17). (-> ?-Help)";
            PaletteDlg_Texte[1, 0, 2] = "A big incremental width leads to strong changes of the derivative color-values of the basis colors. (-> Help-text)";

            PaletteDlg_Texte[1, 1, 0] = "Basis colors";
            PaletteDlg_Texte[1, 1, 1] = "The 16 basis colors of the current color palette\nare shown in the color fields. (-> ?-Help)";
            PaletteDlg_Texte[1, 1, 2] = "All further colors of the palette are derived from these basis colors over the put in RGB incremental width. (-> Help-text)";

            // English captions 2, 4 and 5 keep the trailing space and caption 3 has none, the same
            // pattern as German.
            PaletteDlg_Texte[1, 2, 0] = "Basis color-value ";
            PaletteDlg_Texte[1, 2, 1] = "the color-value of a basis color is shown";
            PaletteDlg_Texte[1, 2, 2] = "";

            PaletteDlg_Texte[1, 3, 0] = "Background color-value";
            PaletteDlg_Texte[1, 3, 1] = "the color-value for the background is shown";
            PaletteDlg_Texte[1, 3, 2] = "";

            PaletteDlg_Texte[1, 4, 0] = "Palette colors ";
            PaletteDlg_Texte[1, 4, 1] = "In the color fields are shown 16 colors of\nthe current color palette with a basis color\nand the shades derivative by it. (-> ?-Help)";
            PaletteDlg_Texte[1, 4, 2] = "In the RGB Edit-controls can be changed each palette color individually.";

            PaletteDlg_Texte[1, 5, 0] = "Palette color-value ";
            PaletteDlg_Texte[1, 5, 1] = "a color-value of the palette is shown";
            PaletteDlg_Texte[1, 5, 2] = "";

            PaletteDlg_Texte[1, 6, 0] = "&Basis colors...";
            PaletteDlg_Texte[1, 6, 1] = "the color value of the first basis color can be\nchanged in the RGB Edit-controls.\nWith an activity, 'RGB incremental width'\nchanges to 'Basis Color value 1'. (-> ?-Help)";
            // English help for the basic-colour button. Besides the mouse-press rule it mentions
            // the extra colour dialog.
            PaletteDlg_Texte[1, 6, 2] = "If the mouse pointer is pressed over a color field, further basis colors can be entered.\n\nIf the Color-dialog checkbox is marked, additionally the color dialog of Windows is opened to the comfortable selection of the basis colors of the palette.";

            PaletteDlg_Texte[1, 7, 0] = "&only the first";
            PaletteDlg_Texte[1, 7, 1] = "if mark, only the first basis color is consulted\nfor the investigation of the shades\nof the myself-defined palette. (-> ?-Help)";
            PaletteDlg_Texte[1, 7, 2] = "Hereby, a soft color picture is generated with mild transitions to the representation of the generations.";

            PaletteDlg_Texte[1, 8, 0] = "&continuously";
            PaletteDlg_Texte[1, 8, 1] = "if mark, the Basis colors are changed after\neach calculation of a generation about\nthe current RGB incremental width. (-> ?-Help)";
            PaletteDlg_Texte[1, 8, 2] = "Is „only the first“ Checkbox mark, only the first basis color is calculated again. (-> Help-text)";

            PaletteDlg_Texte[1, 9, 0] = "Color &dialog";
            PaletteDlg_Texte[1, 9, 1] = "if mark, the color dialog-form of Windows is opened\nfor Basis Colors..., Background... and Palette...\non activity of the buttons to the comfortable\nselection of the palette colors additionally.";
            PaletteDlg_Texte[1, 9, 2] = "";

            PaletteDlg_Texte[1, 10, 0] = "B&ackground...";
            PaletteDlg_Texte[1, 10, 1] = "'RGB incremental width' changes to 'Background color-value'.\nThe background-color can be changed in the\nRGB Edit-controls. (-> ?-Help)";
            PaletteDlg_Texte[1, 10, 2] = "In the color fields, the basis colors are shown over the background color.\n\nIf the Color dialog-checkbox is marked, the color dialog-form from Windows to the selection of the background color is additionally opened.";

            PaletteDlg_Texte[1, 11, 0] = "&Palette...";
            PaletteDlg_Texte[1, 11, 1] = "'Basis colors' changes to 'Palette colors 1 - 16' and\n'RGB incremental width' to 'Palette color value 1'.\nIn the RGB Edit-controls can be changed each\npalette color individually. (-> ?-Help)";
            // English help for the palette button, with the same 16-colour paging.
            PaletteDlg_Texte[1, 11, 2] = "In the color fields are shown the first 16 colors of the current color palette with a basis color and the shades derivative by it.\nOn each further activity of the palette button are shown the next 16 colors of the palette in the color fields.\n\nIf the Color dialog-Checkbox is marked, the color dialog-form of Windows to the comfortable selection of the current 16 palette-colors opens additionally.";

            PaletteDlg_Texte[1, 12, 0] = "red";
            PaletteDlg_Texte[1, 12, 1] = "the red-share of the color-value";
            PaletteDlg_Texte[1, 12, 2] = "";

            PaletteDlg_Texte[1, 13, 0] = "green";
            PaletteDlg_Texte[1, 13, 1] = "the green-share of the color-value";
            PaletteDlg_Texte[1, 13, 2] = "";

            PaletteDlg_Texte[1, 14, 0] = "blue";
            PaletteDlg_Texte[1, 14, 1] = "the blue-share of the color-value";
            PaletteDlg_Texte[1, 14, 2] = "";

            PaletteDlg_Texte[1, 15, 0] = "&Load...";
            PaletteDlg_Texte[1, 15, 1] = "For catching up a color palette, the dialog-form\n'Open file...' is additionally called. (-> ?-Help)";
            // English load help with the '.PAL' default and the automatic selection on the
            // Graphics page.
            PaletteDlg_Texte[1, 15, 2] = "Select the path and names of the file to this.\nThe file type is standard '.PAL' for palette.\n\nAfter the loading, the myself-defined palette of the Graphics dialog-side is automatically selected.";

            PaletteDlg_Texte[1, 16, 0] = "&Save...";
            PaletteDlg_Texte[1, 16, 1] = "For saving of the myself-defined palette, the dialog-form\n'Save file as…' becomes additionally called. (-> ?-Help)";
            PaletteDlg_Texte[1, 16, 2] = "Select the path and names of the file to this.\nThe file type is standard '.PAL' for palette.";

            // English placeholder entry 17.
            PaletteDlg_Texte[1, 17, 0] = "free";
            PaletteDlg_Texte[1, 17, 1] = "";
            PaletteDlg_Texte[1, 17, 2] = "";


            // Spanish Palette block, language index 2. Its background caption at entry 3 also ends
            // with a space, unlike the other languages.
            PaletteDlg_Texte[2, 0, 0] = "Anchura RGB incremental";
            PaletteDlg_Texte[2, 0, 1] = "determina las anchuras incrementales con él\nse derivan los sombra-valores de la\ncolor-paleta yo-definida de los base-colores\nde nuevo (-17 a 17). (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 0, 2] = "Una anchura incremental grande lleva a los cambios fuertes de los color-valores derivativos de los base-colores. (-> Ayuda-texto)";

            PaletteDlg_Texte[2, 1, 0] = "Base colores";
            PaletteDlg_Texte[2, 1, 1] = "Se muestran los 16 base-colores de la color-paleta\nactual en los color-campos. (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 1, 2] = "Se derivan todo los colores extensos de la paleta de estos base-colores encima de los pusimos la anchura RGB incremental. (-> Ayuda-texto)";

            PaletteDlg_Texte[2, 2, 0] = "Base color-valor ";
            PaletteDlg_Texte[2, 2, 1] = "el color-valor de un color de la base se muestra";
            PaletteDlg_Texte[2, 2, 2] = "";

            PaletteDlg_Texte[2, 3, 0] = "Fondo color-valor ";
            PaletteDlg_Texte[2, 3, 1] = "el color-valor para el fondo se muestra";
            PaletteDlg_Texte[2, 3, 2] = "";

            PaletteDlg_Texte[2, 4, 0] = "Paleta colores ";
            PaletteDlg_Texte[2, 4, 1] = "En los color-campos se muestran 16 colores de la color-paleta actual\ncon un base-color y las sombras derivativo por él. (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 4, 2] = "En los RGB revisar-mandos cada paleta-color puede cambiarse individualmente.";

            PaletteDlg_Texte[2, 5, 0] = "Paleta color-valor ";
            PaletteDlg_Texte[2, 5, 1] = "un color-valor de la paleta se muestra";
            PaletteDlg_Texte[2, 5, 2] = "";

            PaletteDlg_Texte[2, 6, 0] = "&Base colores...";
            PaletteDlg_Texte[2, 6, 1] = "el color-valor del primer base-color puede\ncambiarse en el RGB revisar-mando.\nCon un la actividad, 'Anchura RGB incremental'\nlos cambios a 'Base Color-valor 1'. (-> ?-Ayuda)";
            // Spanish help for the basic-colour button.
            PaletteDlg_Texte[2, 6, 2] = "Si el ratón-indicador se aprieta encima de un color-campo, base-colores extensos puede entrarse.\n\nSi el cheque-caja del color diálogo es marcado, adicionalmente el diálogo colorido de Windows se abre a la selección cómoda de los base-colores de la paleta.";

            PaletteDlg_Texte[2, 7, 0] = "&sólo el primero";
            PaletteDlg_Texte[2, 7, 1] = "si la marca, sólo el primer base-color se\nconsulta para la investigación de las sombras\nde la paleta yo-definida. (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 7, 2] = "Por la presente, un color-cuadro suave se genera con las transiciones apacibles a la representación de las generaciones.";

            PaletteDlg_Texte[2, 8, 0] = "c&ontinuo";
            PaletteDlg_Texte[2, 8, 1] = "si la marca, los Base-colores se cambian\ndespués de cada generación-cálculo sobre\nla anchura RGB incremental actual. (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 8, 2] = "Es „sólo el primero“ cheque-caja marca, sólo el primer Base-color es de nuevo calculado. (-> Ayuda-texto)";

            PaletteDlg_Texte[2, 9, 0] = "Color &diálogo";
            PaletteDlg_Texte[2, 9, 1] = "si la marca, el color diálogo-forma de Windows\nse abreadicionalmente para los base-colores,\nfondo y paleta en la actividad de los botones\na la selección cómoda de los paleta-colores.";
            PaletteDlg_Texte[2, 9, 2] = "";

            PaletteDlg_Texte[2, 10, 0] = "&Fondo...";
            PaletteDlg_Texte[2, 10, 1] = "'Anchura RGB incremental' cambia a 'Fondo color-valor'.\nEl fondo-color puede cambiarse en los Revisar-mandos. (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 10, 2] = "En los color-campos, los base-colores se muestran encima del fondo-color.\n\nSi el Color diálogo-cheque-caja es marcado, el color diálogo-forma de Windows a la selección del fondo-color se abre adicionalmente.";

            PaletteDlg_Texte[2, 11, 0] = "&Paleta...";
            PaletteDlg_Texte[2, 11, 1] = "'Base-colores' cambian a 'Paleta colores 1 - 16' y\n'Anchura RGB incremental' para 'Paleta color-valor 1'.\nEn los RGB revisar-mandos cada paleta-color puede\ncambiarse individualmente. (-> ?-Ayuda)";
            // Spanish help for the palette button with 16-colour paging.
            PaletteDlg_Texte[2, 11, 2] = "En los color-campos se muestran los primeros 16 colores de la color-paleta actual con un base-color y las sombras derivativo por él.\nEn cada actividad extensa del paleta-botón se muestran los próximos 16 colores de la paleta en los color-campos.\n\nSi el Color diálogo cheque-caja es marcado, el color diálogo-forma de Windows a la selección cómoda de los 16 paleta-colores actuales abierta adicionalmente.";

            PaletteDlg_Texte[2, 12, 0] = "rojo";
            PaletteDlg_Texte[2, 12, 1] = "el rojo-porción del color-valor";
            PaletteDlg_Texte[2, 12, 2] = "";

            PaletteDlg_Texte[2, 13, 0] = "verde";
            PaletteDlg_Texte[2, 13, 1] = "el verde-porción del color-valor";
            PaletteDlg_Texte[2, 13, 2] = "";

            PaletteDlg_Texte[2, 14, 0] = "azul";
            PaletteDlg_Texte[2, 14, 1] = "el azul-porción del color-valor";
            PaletteDlg_Texte[2, 14, 2] = "";

            PaletteDlg_Texte[2, 15, 0] = "&Cargar...";
            PaletteDlg_Texte[2, 15, 1] = "Por alcanzar una color-paleta, el diálogo-forma 'Archivo\nabierto...' se llama adicionalmente. (-> ?-Ayuda)";
            // Spanish load help. Its second line starts with a space after the \n.
            PaletteDlg_Texte[2, 15, 2] = "Seleccione el camino y nombres del archivo a esto.\n El tipo del archivo es normal '.PAL' para la paleta.\n\nDespués de la cargar, la paleta yo-definida del Gráfico diálogo-lada se selecciona automáticamente.";

            PaletteDlg_Texte[2, 16, 0] = "&Memorizar...";
            PaletteDlg_Texte[2, 16, 1] = "Por memorizar de la paleta yo-definida, el diálogo-forma\n'Memorizar como…' se llama adicionalmente. (-> ?-Ayuda)";
            PaletteDlg_Texte[2, 16, 2] = "Seleccione el camino y nombres del archivo a esto.\nEl tipo del archivo es normal '.PAL' para la paleta.";

            // Spanish placeholder entry 17.
            PaletteDlg_Texte[2, 17, 0] = "free";
            PaletteDlg_Texte[2, 17, 1] = "";
            PaletteDlg_Texte[2, 17, 2] = "";


            // Portuguese Palette block, language index 3. Several strings here use typographic
            // quotes instead of straight apostrophes around the names of labels.
            PaletteDlg_Texte[3, 0, 0] = "Largura de RGB incremento";
            PaletteDlg_Texte[3, 0, 1] = "determina as larguras de incremento com\nisto são derivados os sombra-valores\nda cor-paleta ego-definidas dos base-cor\nnovamente (-17 a 17). (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 0, 2] = "Uma largura de incremento grande conduz a mudanças fortes dos cor-valores derivados dos base-cores. (-> Ajuda-texto)";

            PaletteDlg_Texte[3, 1, 0] = "Cores de base";
            PaletteDlg_Texte[3, 1, 1] = "São mostrados os 16 base-cor da cor-paleta\nactual nos cor campos. (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 1, 2] = "São derivadas todas as cores adicionais da paleta destes base-cor em cima dos puseram em largura de RGB - incremento. (-> Ajuda-texto)";

            PaletteDlg_Texte[3, 2, 0] = "Base cor-valor ";
            PaletteDlg_Texte[3, 2, 1] = "o cor-valor de uma cor de base é mostrado";
            PaletteDlg_Texte[3, 2, 2] = "";

            PaletteDlg_Texte[3, 3, 0] = "Cor-valor de fundo";
            PaletteDlg_Texte[3, 3, 1] = "o cor-valor para o fundo é mostrado";
            PaletteDlg_Texte[3, 3, 2] = "";

            PaletteDlg_Texte[3, 4, 0] = "Cores de paleta ";
            PaletteDlg_Texte[3, 4, 1] = "Nos cor-campos são mostradas 16 cores da cor-paleta actual\ncom um base-cor e as sombras derivado por isto. (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 4, 2] = "Nos RGB editar-controles pode ser mudado cada paleta-cor individualmente.";

            PaletteDlg_Texte[3, 5, 0] = "Cor-valor de paleta ";
            PaletteDlg_Texte[3, 5, 1] = "um cor-valor da paleta é mostrado";
            PaletteDlg_Texte[3, 5, 2] = "";

            PaletteDlg_Texte[3, 6, 0] = "&Base cores...";
            PaletteDlg_Texte[3, 6, 1] = "pode ser mudado o cor-valor do primeiro\nbase-cor no RGB editar-controle.\nCom um actividade, “largura de RGB incremento”\nmudanças para 'Base cor-valor 1'. (-> ?-Ajuda)";
            // Portuguese help for the basic-colour button.
            PaletteDlg_Texte[3, 6, 2] = "Se o ponteiro de rato é apertado em cima de um campo de cor, podem ser entradas em cores de base adicionais.\n\nSe o checkbox de diálogo de Cor for marcado, adicionalmente o diálogo de cor de Windows é aberto à selecção confortável dos base-cor da paleta.";

            PaletteDlg_Texte[3, 7, 0] = "só o &primeiro";
            PaletteDlg_Texte[3, 7, 1] = "se marca, só o primeiro base-cor é consultado\npara a investigação das sombras da\npaleta ego-definidas. (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 7, 2] = "Por este meio, um quadro de cor macio é gerado com transições moderadas à representação das gerações.";

            PaletteDlg_Texte[3, 8, 0] = "&seguido";
            PaletteDlg_Texte[3, 8, 1] = "se marca, os Base-cores são mudados depois\nde cada geração cálculo sobre a largura\nde RGB incremento actual. (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 8, 2] = "É „só o primeiro“ Checkbox marca, só o primeiro Base-cor é calculado novamente. (-> Ajuda-texto)";

            PaletteDlg_Texte[3, 9, 0] = "&Cor diálogo";
            PaletteDlg_Texte[3, 9, 1] = "se marca, o cor diálogo-forma de Windows é aberto\nadicionalmente para Base cores..., Fundo... e\nPaleta... em actividade dos botões para a\nselecção confortável dos paleta-cor.";
            PaletteDlg_Texte[3, 9, 2] = "";

            PaletteDlg_Texte[3, 10, 0] = "&Fundo...";
            PaletteDlg_Texte[3, 10, 1] = "”Largura de RGB incremento” muda a ”Cor-valor de fundo”.\nO fundo-cor pode ser mudado nos editar-controles. (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 10, 2] = "Nos cor-campos, os base-cor são mostrados em cima do fundo-cor.\n\nSe a cor diálogo-checkbox é marcado, o cor dialogo-forma de Windows para a selecção do fundo-cor é aberto adicionalmente.";

            PaletteDlg_Texte[3, 11, 0] = "&Paleta...";
            PaletteDlg_Texte[3, 11, 1] = "”Cores de Base” mudanças para ”Cores de Paleta 1 - 16” e\n”Largura de RGB incremento” para “Cor-valor de Paleta 1”.\nNos RGB editar-controles pode ser mudado cada paleta-cor\nindividualmente. (-> ?-Ajuda)";
            // Portuguese help for the palette button.
            PaletteDlg_Texte[3, 11, 2] = "Nos cor-campos são mostradas as primeiras 16 cores da cor-paleta actual com um base-cor e as sombras derivado por isto.\nEm cada actividade adicional do paleta-botão são mostradas as próximas 16 cores da paleta nos cor-campos.\n\nSe a cor diálogo-checkbox é marcado, o cor diálogo-forma de Windows para a selecção confortável dos 16 paleta-cor actuais aberta adicionalmente.";

            // The Portuguese red label is shortened to "verm.", while green and blue are written
            // out.
            PaletteDlg_Texte[3, 12, 0] = "verm.";
            PaletteDlg_Texte[3, 12, 1] = "a vermelho-parte do cor-valor";
            PaletteDlg_Texte[3, 12, 2] = "";

            PaletteDlg_Texte[3, 13, 0] = "verde";
            PaletteDlg_Texte[3, 13, 1] = "a verde-parte do cor-valor";
            PaletteDlg_Texte[3, 13, 2] = "";

            PaletteDlg_Texte[3, 14, 0] = "azul";
            PaletteDlg_Texte[3, 14, 1] = "a azul-parte do cor-valor";
            PaletteDlg_Texte[3, 14, 2] = "";

            PaletteDlg_Texte[3, 15, 0] = "&Carregar...";
            PaletteDlg_Texte[3, 15, 1] = "Por alcançar uma cor-paleta, o diálogo-forma ”Arquivo\naberto...” é chamado adicionalmente. (-> ?-Ajuda)";
            // Portuguese load help with the '.PAL' default.
            PaletteDlg_Texte[3, 15, 2] = "Seleccione o caminho e nomes do arquivo a isto.\nO tipo de arquivo é standard “.PAL“ para paleta.\n\nDepois do carregar, é seleccionada a paleta ego-definidas do Gráfico diálogo-lado automaticamente.";

            PaletteDlg_Texte[3, 16, 0] = "&Armazenar...";
            PaletteDlg_Texte[3, 16, 1] = "Por economizar da paleta ego-definidas, o\ndiálogo-forma ”Armazenar arquivo como…”\né chamado adicionalmente. (-> ?-Ajuda)";
            PaletteDlg_Texte[3, 16, 2] = "Seleccione o caminho e nomes do arquivo a isto.\nO tipo de arquivo é standard “.PAL“ para paleta.";

            // Portuguese placeholder entry 17.
            PaletteDlg_Texte[3, 17, 0] = "free";
            PaletteDlg_Texte[3, 17, 1] = "";
            PaletteDlg_Texte[3, 17, 2] = "";


            // Italian Palette block, language index 4, same entry layout.
            PaletteDlg_Texte[4, 0, 0] = "RGB ampiezza aumento";
            PaletteDlg_Texte[4, 0, 1] = "determina le ampiezze in aumento con lui le\nombreggiatura-valore della colore-tavolozza\nstesso-definita dei base-colori sono dedotte\ndi nuovo (-17 a 17). (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 0, 2] = "Una grande ampiezza in aumento conduce a cambi forti delle colore-valore derivative dei base-colori. (-> Aiutare-testo)";

            PaletteDlg_Texte[4, 1, 0] = "Colori di base";
            PaletteDlg_Texte[4, 1, 1] = "I 16 base-colori della colore-tavolozza corrente\nsono mostrati nelle colore-campo. (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 1, 2] = "Tutti gli ulteriori colori della tavolozza sono dedotti da questi base-colori sui misero in RGB ampiezza aumento. (-> Aiutare-testo)";

            PaletteDlg_Texte[4, 2, 0] = "Colore-valore di base ";
            PaletteDlg_Texte[4, 2, 1] = "la colore-valore di un colore di base è mostrata";
            PaletteDlg_Texte[4, 2, 2] = "";

            PaletteDlg_Texte[4, 3, 0] = "Colore-valore di sfondo";
            PaletteDlg_Texte[4, 3, 1] = "la colore-valore per lo sfondo è mostrata";
            PaletteDlg_Texte[4, 3, 2] = "";

            PaletteDlg_Texte[4, 4, 0] = "Colori di tavolozza ";
            PaletteDlg_Texte[4, 4, 1] = "Nelle colore-campo i primi 16 colori\ndella colore-tavolozza corrente sono\nmostrati con un base-colore e le ombre\nderivativo da lui. (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 4, 2] = "Nei RGB compilare-controlli ogni tavolozza-colore può essere cambiato individualmente.";

            PaletteDlg_Texte[4, 5, 0] = "Tavolozza colore-valore ";
            PaletteDlg_Texte[4, 5, 1] = "una colore-valore della tavolozza è mostrata";
            PaletteDlg_Texte[4, 5, 2] = "";

            PaletteDlg_Texte[4, 6, 0] = "&Base colori...";
            PaletteDlg_Texte[4, 6, 1] = "la colore-valore del primo base-colore può\nessere cambiata nel RGB compilare-controllo.\nCon un l'attività, 'RGB ampiezza aumento'\ncambi a 'Colore valore di base 1'. (-> ?-Aiuto)";
            // Italian help for the basic-colour button, held in part 2 of control 6.
            PaletteDlg_Texte[4, 6, 2] = "Se il cursore di topo è pigiato su un campo di colore, gli ulteriori colori di base possono essere entrati.n\nSe il checkbox di dialogo di Colore è marcato, inoltre il dialogo di colore di Windows è aperto alla selezione comoda dei base-colori della tavolozza.";

            PaletteDlg_Texte[4, 7, 0] = "solo il &primo";
            PaletteDlg_Texte[4, 7, 1] = "se marchio, solamente il primo base-colore è\nconsultato per l'investigazione delle ombre\ndella tavolozza stesso-definita. (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 7, 2] = "Col presente, una colore-ritratto molle è generata con transizioni miti alla rappresentazione delle generazioni.";

            PaletteDlg_Texte[4, 8, 0] = "&continuo";
            PaletteDlg_Texte[4, 8, 1] = "se marchio, i Base-colori sono cambiati dopo\nogni generazione-calcolo sull'RGB ampiezza\naumento e corrente. (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 8, 2] = "È „solamente il primo“ checkbox marca, solamente il primo Base-colore è calcolato di nuovo. (-> Aiutare-testo)";

            PaletteDlg_Texte[4, 9, 0] = "Colore &dialogo";
            PaletteDlg_Texte[4, 9, 1] = "se marchio, la colore dialogo-forma di Windows è\naperta inoltre per Base-colori..., Sfondo... e\nTavolozza... sull'attività dei bottoni alla selezione\ncomoda dei tavolozza-colori.";
            PaletteDlg_Texte[4, 9, 2] = "";

            PaletteDlg_Texte[4, 10, 0] = "&Sfondo...";
            PaletteDlg_Texte[4, 10, 1] = "'RGB ampiezza aumento' cambia a 'Colore-valore di sfondo'.\nLo sfondo-colore può essere cambiato nei\ncompilare-controlli. (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 10, 2] = "Nelle colore-campo, i base-colori sono mostrati sullo sfondo-colore.\n\nSe il Colore dialogo-checkbox è marcato, la colore dialogo-forma da Windows alla selezione dello sfondo-colore è aperta inoltre.";

            PaletteDlg_Texte[4, 11, 0] = "&Tavolozza...";
            PaletteDlg_Texte[4, 11, 1] = "'Colori di Base' cambiano a 'Colori di tavolozza 1 - 16' e\n'RGB ampiezza aumento' per 'Tavolozza colore-valore 1'.\nNei RGB compilare-controlli ogni tavolozza-colore può\nessere cambiato individualmente. (-> ?-Aiuto)";
            // Italian help for the palette button. It breaks its first sentence with a \n where
            // the other languages do not.
            PaletteDlg_Texte[4, 11, 2] = "Nelle colore-campo i primi 16 colori della colore-tavolozza\ncorrente sono mostrati con un base-colore e le ombre derivativo da lui.\nSu ogni ulteriore attività del tavolozza-bottone i prossimi 16 colori della tavolozza sono mostrati nelle colore-campo.\n\nSe il Colore dialogo-checkbox è marcato, la colore dialogo-forma di Windows alla selezione comoda dei 16 tavolozza-colori correnti aperta inoltre.";

            PaletteDlg_Texte[4, 12, 0] = "rosso";
            PaletteDlg_Texte[4, 12, 1] = "la rosso-azione della colore-valore";
            PaletteDlg_Texte[4, 12, 2] = "";

            PaletteDlg_Texte[4, 13, 0] = "verde";
            PaletteDlg_Texte[4, 13, 1] = "la verde-azione della colore-valore";
            PaletteDlg_Texte[4, 13, 2] = "";

            // Italian blue label, entry 14, the last of the three colour-component labels.
            PaletteDlg_Texte[4, 14, 0] = "blue";
            PaletteDlg_Texte[4, 14, 1] = "la blue-azione della colore-valore";
            PaletteDlg_Texte[4, 14, 2] = "";

            PaletteDlg_Texte[4, 15, 0] = "&Caricare...";
            PaletteDlg_Texte[4, 15, 1] = "Per prendere su una colore-tavolozza, la dialogo-forma\n'Archivio aperto ...' è chiamato inoltre. (-> ?-Aiuto)";
            // Italian load help with the '.PAL' default.
            PaletteDlg_Texte[4, 15, 2] = "Selezioni il percorso e nomi dell'archivio a questo.\nIl tipo di archivio è standard '.PAL' per tavolozza.\n\nDopo il caricamento, la tavolozza stesso-definita della Grafico dialogo-lato è selezionata automaticamente.";

            PaletteDlg_Texte[4, 16, 0] = "&Memorizzare...";
            PaletteDlg_Texte[4, 16, 1] = "Per salvare della tavolozza stesso-definita, la dialogo-forma\n'Salvare archivio come…' è chiamato inoltre. (-> ?-Aiuto)";
            PaletteDlg_Texte[4, 16, 2] = "Selezioni il percorso e nomi dell'archivio a questo.\nIl tipo di archivio è standard '.PAL' per tavolozza.";

            // Italian placeholder entry 17.
            PaletteDlg_Texte[4, 17, 0] = "frei";
            PaletteDlg_Texte[4, 17, 1] = "";
            PaletteDlg_Texte[4, 17, 2] = "";


            // French Palette block, language index 5, with the same -17 to 17 range in its short
            // text.
            PaletteDlg_Texte[5, 0, 0] = "RGB largeur incrémentielle";
            PaletteDlg_Texte[5, 0, 1] = "précisez nouvellement les largeurs incrémentielles\nest déduit avec lui les valeurs de nuance de la\npalette de couleur même définie des couleurs\nde base (-17 jusque 17). (-> ?-Aide)";
            PaletteDlg_Texte[5, 0, 2] = "Une grande largeur incrémentielle mène à changements forts des valeurs de couleur détournées des couleurs de base. (-> Aidez le texte)";

            PaletteDlg_Texte[5, 1, 0] = "Couleurs de base";
            PaletteDlg_Texte[5, 1, 1] = "La 16 base colore de la couleur palette courante\nest montré dans les couleur champs. (-> ?-Aide)";
            PaletteDlg_Texte[5, 1, 2] = "Toutes les couleurs supplémentaires de la palette sont dérivées de ces base couleurs sur les mis dans RGB largeur incrémentielle. (-> Aidez le texte)";

            PaletteDlg_Texte[5, 2, 0] = "Base coulor-valeur ";
            PaletteDlg_Texte[5, 2, 1] = "la couleur valeur d'une couleur de la base est montrée";
            PaletteDlg_Texte[5, 2, 2] = "";

            PaletteDlg_Texte[5, 3, 0] = "Arrière-plan couleur-valeur";
            PaletteDlg_Texte[5, 3, 1] = "la couleur valeur pour l'origine est montrée";
            PaletteDlg_Texte[5, 3, 2] = "";

            PaletteDlg_Texte[5, 4, 0] = "Palette couleurs ";
            PaletteDlg_Texte[5, 4, 1] = "Dans les couleur champs les premières 16 couleurs\nde la couleur palette courante sont montrées\navec une base couleur et le dérivé des\nlunettes de soleil par lui. (-> ?-Aide)";
            PaletteDlg_Texte[5, 4, 2] = "Dans le RGB Éditez les Contrôles peuvent être changés chaque palette couleur individuellement.";

            PaletteDlg_Texte[5, 5, 0] = "Palette couleur-valeur ";
            PaletteDlg_Texte[5, 5, 1] = "une couleur valeur de la palette est montrée";
            PaletteDlg_Texte[5, 5, 2] = "";

            PaletteDlg_Texte[5, 6, 0] = "&Base couleurs...";
            PaletteDlg_Texte[5, 6, 1] = "la couleur évalue de la première base couleur\npeut être changé dans le RGB Éditez le Contrôle.\nAvec un activité, “RGB largeur incrémentielle”\nchangements à “Base couleur-valeur 1”. (-> ?-Aide)";
            // French help for the basic-colour button.
            PaletteDlg_Texte[5, 6, 2] = "Si le chien d'arrêt de la souris est pressé sur un champ de la couleur, les couleurs de la base supplémentaires peuvent être entrées.\n\nSi le checkbox du Couleur dialogue est marqué, en outre le dialogue de la couleur de Windows est ouvert à la sélection confortable de la base colore de la palette.";

            PaletteDlg_Texte[5, 7, 0] = "seul. &premier";
            PaletteDlg_Texte[5, 7, 1] = "si marquez, seulement la première couleur\nde base est recourue à l'enquête des nuances\nde la palette même définie. (-> ?-Aide)";
            PaletteDlg_Texte[5, 7, 2] = "Par ici une image de couleur molle est produite avec les passages doux à la représentation des générations.";

            PaletteDlg_Texte[5, 8, 0] = "&continu";
            PaletteDlg_Texte[5, 8, 1] = "si marquez, les couleurs de base sont transformées\naprès chaque calcul de génération aux RGB\nlargeur incrémentielle actuels. (-> ?-Aide)";
            PaletteDlg_Texte[5, 8, 2] = "Si est „seulement le premier“ Checkbox marque, seulement la première couleur de base est calculée nouvellement. (-> Aidez le texte)";

            PaletteDlg_Texte[5, 9, 0] = "Couleur &dialogue";
            PaletteDlg_Texte[5, 9, 1] = "si marque, la couleur dialogue forme de Windows\nest ouverte pour Base couleurs, origine et palette\nsur activité des boutons à la sélection confortable\nde la palette colore en outre.";
            PaletteDlg_Texte[5, 9, 2] = "";

            PaletteDlg_Texte[5, 10, 0] = "&Arrière-plan...";
            PaletteDlg_Texte[5, 10, 1] = "La 'RGB largeur incrémentielle' change à 'Arrière-plan couleur-valeur'.\nL'arrière-plan couleur peut être changée dans l'Éditez des Contrôles. (-> ?-Aide)";
            PaletteDlg_Texte[5, 10, 2] = "Dans les couleur champs, les base couleurs sont montrées sur l'arrière-plan couleur.\n\nSi le Couleur dialogue-checkbox est marqué, la couleur dialogue forme de Windows à la sélection de l'arrière-plan couleur est ouverte en outre.";

            PaletteDlg_Texte[5, 11, 0] = "&Palette...";
            PaletteDlg_Texte[5, 11, 1] = "'Couleurs de base' des changements à 'Palette couleurs 1 - 16' et\n'RGB largeur incrémentielle' à 'Palette couleur - valeur 1'.\nDans le RGB Éditez les Contrôles peuvent être changés chaque\npalette couleur individuellement. (-> ?-Aide)";
            // French help for the palette button with 16-colour paging.
            PaletteDlg_Texte[5, 11, 2] = "Dans les couleur champs les premières 16 couleurs de la couleur palette courante sont montrées avec une base couleur et le dérivé des lunettes de soleil par lui.\nSur chaque activité supplémentaire du palette bouton les prochaines 16 couleurs de la palette sont montrées dans les couleur champs.\n\nSi le Couleur dialogue - checkbox est marqué, la couleur dialogue forme de Windows à la sélection confortable des couleurs de 16 palettes courantes ouverte en outre.";

            PaletteDlg_Texte[5, 12, 0] = "rouge";
            PaletteDlg_Texte[5, 12, 1] = "la part rouge de la couleur valeur";
            PaletteDlg_Texte[5, 12, 2] = "";

            PaletteDlg_Texte[5, 13, 0] = "vert";
            PaletteDlg_Texte[5, 13, 1] = "la part vert de la couleur valeur";
            PaletteDlg_Texte[5, 13, 2] = "";

            PaletteDlg_Texte[5, 14, 0] = "bleu";
            PaletteDlg_Texte[5, 14, 1] = "la part bleu de la couleur valeur";
            PaletteDlg_Texte[5, 14, 2] = "";

            PaletteDlg_Texte[5, 15, 0] = "&Ramène...";
            PaletteDlg_Texte[5, 15, 1] = "Au fait de haler une palette de couleur, la forme de\ndialogue appellera en plus 'Fichier ouvre…'. (-> ?-Aide)";
            // French load help.
            PaletteDlg_Texte[5, 15, 2] = "Choisi la trajectoire et noms du dossier à ceci.\nLe type du dossier est standard '.PAL' pour palette.\n\nAprès le magasin, la palette même définie de l'enceinte de dialogue-côté graphique est automatiquement sélectionnée.";

            PaletteDlg_Texte[5, 16, 0] = "&Sauvegarde...";
            PaletteDlg_Texte[5, 16, 1] = "Pour sauver du moi-même ai défini la palette, la dialogue forme\n'Sauvegarde le fichier sous…' est appelé en outre. (-> ?-Aide)";
            PaletteDlg_Texte[5, 16, 2] = "Choisi la trajectoire et noms du dossier à ceci.\nLe type du dossier est standard '.PAL' pour palette.";

            // French placeholder entry 17, the last cell written in the Palette table.
            PaletteDlg_Texte[5, 17, 0] = "free";
            PaletteDlg_Texte[5, 17, 1] = "";
            PaletteDlg_Texte[5, 17, 2] = "";

            #endregion PALETTEN_DIALOG_TEXTE

            #region EBENEN_DIALOG_TEXTE
            //------------------------------------------------------------------
            EbenenDlg_Texte[0, 0, 0] = "Darstellung";
            // Planes page, German. Control 0 heads the display modes. Controls 1 to 4 choose 2D
            // planes, a 2D view with transparent background, 3D planes shrinking from front to
            // back, and a 3D view with transparent background.
            EbenenDlg_Texte[0, 0, 1] = "hier können Sie auswählen wie die Ebenen angezeigt werden";
            EbenenDlg_Texte[0, 0, 2] = "";

            EbenenDlg_Texte[0, 1, 0] = "&2D-Ebenen";
            EbenenDlg_Texte[0, 1, 1] = "die Ebenen werden in der normalen Größe nacheinander ausgegeben";
            EbenenDlg_Texte[0, 1, 2] = "";

            EbenenDlg_Texte[0, 2, 0] = "2&D-Ansicht";
            EbenenDlg_Texte[0, 2, 1] = "die 2D-Ebenen werden mit einer transparenten Hintergrundfarbe ausgegeben";
            EbenenDlg_Texte[0, 2, 2] = "";

            EbenenDlg_Texte[0, 3, 0] = "&3D-Ebenen";
            EbenenDlg_Texte[0, 3, 1] = "die Ebenen werden von vorne nach hinten verkleinert ausgegeben";
            EbenenDlg_Texte[0, 3, 2] = "";

            EbenenDlg_Texte[0, 4, 0] = "3D-&Ansicht";
            EbenenDlg_Texte[0, 4, 1] = "die 3D-Ebenen werden mit einer transparenten Hintergrundfarbe ausgegeben";
            EbenenDlg_Texte[0, 4, 2] = "";

            // Controls 5 and 6 select the 3D perspective, from upper left or from lower right.
            EbenenDlg_Texte[0, 5, 0] = "3D-&Form 1";
            EbenenDlg_Texte[0, 5, 1] = "die 3D-Ansicht wird perspektivisch von links-oben dargestellt";
            EbenenDlg_Texte[0, 5, 2] = "";

            EbenenDlg_Texte[0, 6, 0] = "3D-Form &2";
            EbenenDlg_Texte[0, 6, 1] = "die 3D-Ansicht wird perspektivisch von rechts-unten dargestellt";
            EbenenDlg_Texte[0, 6, 2] = "";

            EbenenDlg_Texte[0, 7, 0] = "Schrittweite";
            // Control 7 is the step between planes. Its help gives the worked case: a step of 3
            // shows only every third plane, and it also affects the 2D and 3D views.
            EbenenDlg_Texte[0, 7, 1] = "geben Sie hier den Abstand zwischen den Ebenen an (-> ?-Hilfe)";
            EbenenDlg_Texte[0, 7, 2] = "bei einer Schrittweite von 3 wird nur jede dritte Ebene angezeigt.\nHierdurch wird auch die 2D- und 3D-Ansicht der Ebenen beeinflußt.";

            EbenenDlg_Texte[0, 8, 0] = "Mindestzeit";
            // Control 8 is the minimum time between two planes. The help sets the unit at 10 ms,
            // so an entry of 100 equals 100 × 10 ms = 1 second, and 25 would mean 250 ms.
            EbenenDlg_Texte[0, 8, 1] = "hier können Sie den Zeitabstand eingeben der zwischen der \nAnzeige zweier Ebenen mindestens vergeht. (-> ?-Hilfe)";
            EbenenDlg_Texte[0, 8, 2] = "Die Zeiteinheit ist 10 ms, d.h. ein Eintrag von 100 entspricht einer Sekunde Zeitabstand.";

            EbenenDlg_Texte[0, 9, 0] = "&nur die Konturen";
            // Control 9 draws only the outline of the form so the inside shows through. It has no
            // extended help.
            EbenenDlg_Texte[0, 9, 1] = "wenn die Taste gedrückt ist, wird von der Form nur der Umriss\ngezeichnet, wodurch auch das Innere sichtbar wird.";
            EbenenDlg_Texte[0, 9, 2] = "";

            // Controls 10 and 11 are empty strings in all three parts in every language.
            EbenenDlg_Texte[0, 10, 0] = "";
            EbenenDlg_Texte[0, 10, 1] = "";
            EbenenDlg_Texte[0, 10, 2] = "";
            EbenenDlg_Texte[0, 11, 0] = "";
            EbenenDlg_Texte[0, 11, 1] = "";
            EbenenDlg_Texte[0, 11, 2] = "";

            // English Planes block, language index 1.
            EbenenDlg_Texte[1, 0, 0] = "Representation";
            EbenenDlg_Texte[1, 0, 1] = "here, you can select like the planes are shown";
            EbenenDlg_Texte[1, 0, 2] = "";

            EbenenDlg_Texte[1, 1, 0] = "&2D-Planes";
            EbenenDlg_Texte[1, 1, 1] = "the planes are shown in the normal size one after the other";
            EbenenDlg_Texte[1, 1, 2] = "";

            EbenenDlg_Texte[1, 2, 0] = "2&D-Sight";
            EbenenDlg_Texte[1, 2, 1] = "the 2D-Planes are shown with a transparent background-color";
            EbenenDlg_Texte[1, 2, 2] = "";

            EbenenDlg_Texte[1, 3, 0] = "&3D-Planes";
            EbenenDlg_Texte[1, 3, 1] = "the planes are shown increased from the back to the front";
            EbenenDlg_Texte[1, 3, 2] = "";

            EbenenDlg_Texte[1, 4, 0] = "3D-&Sight";
            EbenenDlg_Texte[1, 4, 1] = "the 3D-Planes are shown with a transparent background-color";
            EbenenDlg_Texte[1, 4, 2] = "";

            EbenenDlg_Texte[1, 5, 0] = "3D-&Form 1";
            EbenenDlg_Texte[1, 5, 1] = "the 3D-Sight becomes in perspective from left-above represented";
            EbenenDlg_Texte[1, 5, 2] = "";

            EbenenDlg_Texte[1, 6, 0] = "3D-Form &2";
            EbenenDlg_Texte[1, 6, 1] = "the 3D-Sight becomes in perspective from right-below represented";
            EbenenDlg_Texte[1, 6, 2] = "";

            EbenenDlg_Texte[1, 7, 0] = "Incremental width";
            EbenenDlg_Texte[1, 7, 1] = "declare the distance between the showing planes here. (-> ?-Help)";
            // English step help with the every-third-plane example.
            EbenenDlg_Texte[1, 7, 2] = "with an incremental width of three only each third plane is shown.\nHereby, also the 2D- and 3D-sight of the planes becomes influenced.";

            EbenenDlg_Texte[1, 8, 0] = "Minimum time";
            EbenenDlg_Texte[1, 8, 1] = "here, you can input the interval that passes between \nthe view of two planes at least. (-> ?-Help)";
            // English minimum-time help with the same 10 ms unit.
            EbenenDlg_Texte[1, 8, 2] = "The time-unit is 10 ms, i.e. an entry of 100 corresponds to a time-distance of a second.";

            EbenenDlg_Texte[1, 9, 0] = "&only the contours";
            EbenenDlg_Texte[1, 9, 1] = "if the button is pressed, only the outline of the form\nis drawn, whereby also the inside becomes visible.";
            EbenenDlg_Texte[1, 9, 2] = "";

            // English empty controls 10 and 11.
            EbenenDlg_Texte[1, 10, 0] = "";
            EbenenDlg_Texte[1, 10, 1] = "";
            EbenenDlg_Texte[1, 10, 2] = "";
            EbenenDlg_Texte[1, 11, 0] = "";
            EbenenDlg_Texte[1, 11, 1] = "";
            EbenenDlg_Texte[1, 11, 2] = "";

            // Spanish Planes block, language index 2.
            EbenenDlg_Texte[2, 0, 0] = "Representación";
            EbenenDlg_Texte[2, 0, 1] = "aquí, usted puede seleccionar como los planos se muestra";
            EbenenDlg_Texte[2, 0, 2] = "";

            EbenenDlg_Texte[2, 1, 0] = "&2D-Planos";
            EbenenDlg_Texte[2, 1, 1] = "los planos se muestran en el tamaño uno normal después el otro";
            EbenenDlg_Texte[2, 1, 2] = "";

            EbenenDlg_Texte[2, 2, 0] = "2&D-Vista";
            EbenenDlg_Texte[2, 2, 1] = "los 2D-planos se muestran con un fondo-color transparente";
            EbenenDlg_Texte[2, 2, 2] = "";

            EbenenDlg_Texte[2, 3, 0] = "&3D-Planos";
            EbenenDlg_Texte[2, 3, 1] = "los planos se aumentan mostrado de la parte de atrás al frente";
            EbenenDlg_Texte[2, 3, 2] = "";

            EbenenDlg_Texte[2, 4, 0] = "3D-&Vista";
            EbenenDlg_Texte[2, 4, 1] = "los 3D-Planos se muestran con un fondo-color transparente";
            EbenenDlg_Texte[2, 4, 2] = "";

            EbenenDlg_Texte[2, 5, 0] = "3D-&Forma 1";
            EbenenDlg_Texte[2, 5, 1] = "el 3D-Vista se vuelve en la perspectiva de izquierdo-arriba representó";
            EbenenDlg_Texte[2, 5, 2] = "";

            EbenenDlg_Texte[2, 6, 0] = "3D-Forma &2";
            EbenenDlg_Texte[2, 6, 1] = "el 3D-Vista se vuelve en la perspectiva de derecho-debajo representó";
            EbenenDlg_Texte[2, 6, 2] = "";

            EbenenDlg_Texte[2, 7, 0] = "Anchura incremental";
            EbenenDlg_Texte[2, 7, 1] = "declare la distancia del a mostrar las planos aquí (-> ?-Ayuda)";
            // Spanish step help.
            EbenenDlg_Texte[2, 7, 2] = "sólo cada tercer plano se muestra con una anchura incremental de 3.\nPor la presente, también los 2D- y el 3D-vista de los planos se influencia.";

            EbenenDlg_Texte[2, 8, 0] = "Mínimo-tiempo";
            EbenenDlg_Texte[2, 8, 1] = "Aquí, usted puede introducir el intervalo eso intercambia\nla función de dos planos en el menos. (-> ?-Ayuda)";
            // Spanish minimum-time help with the 10 ms unit.
            EbenenDlg_Texte[2, 8, 2] = "El tiempo-unidad es 10 ms, es decir una entrada de 100 corresponde a una tiempo-distancia de un segundo.";

            EbenenDlg_Texte[2, 9, 0] = "&sólo los contornos";
            EbenenDlg_Texte[2, 9, 1] = "si el botón se aprieta, sólo el contorno de la forma es\narrastrado, con que también el interior se pone visible.";
            EbenenDlg_Texte[2, 9, 2] = "";

            // Spanish empty controls 10 and 11.
            EbenenDlg_Texte[2, 10, 0] = "";
            EbenenDlg_Texte[2, 10, 1] = "";
            EbenenDlg_Texte[2, 10, 2] = "";
            EbenenDlg_Texte[2, 11, 0] = "";
            EbenenDlg_Texte[2, 11, 1] = "";
            EbenenDlg_Texte[2, 11, 2] = "";

            // Portuguese Planes block, language index 3. Here the captions do carry access
            // markers, unlike its Graphics block.
            EbenenDlg_Texte[3, 0, 0] = "Representação";
            EbenenDlg_Texte[3, 0, 1] = "aqui, você pode selecionar como os planos é mostrado";
            EbenenDlg_Texte[3, 0, 2] = "";

            EbenenDlg_Texte[3, 1, 0] = "&2D-Planos";
            EbenenDlg_Texte[3, 1, 1] = "os planos são mostrados no tamanho um normal depois o outro";
            EbenenDlg_Texte[3, 1, 2] = "";

            EbenenDlg_Texte[3, 2, 0] = "2&D-Visão";
            EbenenDlg_Texte[3, 2, 1] = "os 2D-Planos são mostrados com um fundo-cor transparente";
            EbenenDlg_Texte[3, 2, 2] = "";

            EbenenDlg_Texte[3, 3, 0] = "&3D-Planos";
            EbenenDlg_Texte[3, 3, 1] = "os planos são aumentados mostrado da parte de trás à frente";
            EbenenDlg_Texte[3, 3, 2] = "";

            EbenenDlg_Texte[3, 4, 0] = "3D-&Visão";
            EbenenDlg_Texte[3, 4, 1] = "os 3D-Planos são mostrados com um fundo-cor transparente";
            EbenenDlg_Texte[3, 4, 2] = "";

            EbenenDlg_Texte[3, 5, 0] = "3D-&Forma 1";
            EbenenDlg_Texte[3, 5, 1] = "a 3D-Visão se torna em perspectiva de esquerda-acima representou";
            EbenenDlg_Texte[3, 5, 2] = "";

            EbenenDlg_Texte[3, 6, 0] = "3D-Forma &2";
            EbenenDlg_Texte[3, 6, 1] = "a 3D-Visão se torna em perspectiva de direito-abaixo representou";
            EbenenDlg_Texte[3, 6, 2] = "";

            EbenenDlg_Texte[3, 7, 0] = "Largura de incremento";
            EbenenDlg_Texte[3, 7, 1] = "declare a distância do para mostrar planos aqui (-> ?-Ajuda)";
            // Portuguese step help.
            EbenenDlg_Texte[3, 7, 2] = "só cada terceiro plano é mostrado com uma largura com incremento de 3.\nPor este meio, também os 2D- e 3D-visão dos planos é influenciada.";

            EbenenDlg_Texte[3, 8, 0] = "Mínimo-tempo";
            EbenenDlg_Texte[3, 8, 1] = "aqui, você pode introduzir o intervalo que passa pelo\nmenos entre o mostrar de duas planos (-> ?-Ajuda)";
            // Portuguese minimum-time help.
            EbenenDlg_Texte[3, 8, 2] = "O tempo-unidade é 10 ms, i.e. uma entrada de 100 corresponde a uma tempo-distância de um segundo.";

            EbenenDlg_Texte[3, 9, 0] = "&só os contornos";
            EbenenDlg_Texte[3, 9, 1] = "se o botão é apertado, só o esboço da forma é tirado,\npor meio de que também o interior fica visível.";
            EbenenDlg_Texte[3, 9, 2] = "";

            // Portuguese empty controls 10 and 11.
            EbenenDlg_Texte[3, 10, 0] = "";
            EbenenDlg_Texte[3, 10, 1] = "";
            EbenenDlg_Texte[3, 10, 2] = "";
            EbenenDlg_Texte[3, 11, 0] = "";
            EbenenDlg_Texte[3, 11, 1] = "";
            EbenenDlg_Texte[3, 11, 2] = "";

            // Italian Planes block, language index 4.
            EbenenDlg_Texte[4, 0, 0] = "Rappresentazione";
            EbenenDlg_Texte[4, 0, 1] = "qui, può scegliere sono indicati come le pianure";
            EbenenDlg_Texte[4, 0, 2] = "";

            EbenenDlg_Texte[4, 1, 0] = "&2D-Pianure";
            EbenenDlg_Texte[4, 1, 1] = "gli pianure sono mostrati nella taglia uno normale dopo l'altro";
            EbenenDlg_Texte[4, 1, 2] = "";

            EbenenDlg_Texte[4, 2, 0] = "2&D-Vista";
            EbenenDlg_Texte[4, 2, 1] = "i 2D-Pianure sono mostrati con un sfondo-colore trasparente";
            EbenenDlg_Texte[4, 2, 2] = "";

            EbenenDlg_Texte[4, 3, 0] = "&3D-Pianure";
            EbenenDlg_Texte[4, 3, 1] = "gli pianure sono aumentati mostrato dalla schiena alla fronte";
            EbenenDlg_Texte[4, 3, 2] = "";

            EbenenDlg_Texte[4, 4, 0] = "3D-&Vista";
            EbenenDlg_Texte[4, 4, 1] = "i 3D-Pianure sono mostrati con un sfondo-colore trasparente";
            EbenenDlg_Texte[4, 4, 2] = "";

            EbenenDlg_Texte[4, 5, 0] = "3D-&Forma 1";
            EbenenDlg_Texte[4, 5, 1] = "la 3D-Vista diviene in prospettiva da sinistro-sopra di rappresentò";
            EbenenDlg_Texte[4, 5, 2] = "";

            EbenenDlg_Texte[4, 6, 0] = "3D-Forma &2";
            EbenenDlg_Texte[4, 6, 1] = "la 3D-Vista diviene in prospettiva da giusto-sotto di rappresentò";
            EbenenDlg_Texte[4, 6, 2] = "";

            EbenenDlg_Texte[4, 7, 0] = "Passo-ampiezza";
            EbenenDlg_Texte[4, 7, 1] = "dichiari la distanza dell'a mostrando pianure qui (-> ?-Aiuto)";
            // Italian step help.
            EbenenDlg_Texte[4, 7, 2] = "solamente ogni terzo pianura è mostrato con un'ampiezza in aumento di 3.\nCol presente, anche i 2D- e 3D-vista dei pianure è influenzato.";

            EbenenDlg_Texte[4, 8, 0] = "Minimo-tempo";
            // This Italian short text is a single line without \n, where the other languages break
            // it into two.
            EbenenDlg_Texte[4, 8, 1] = "qui, Lei digitare l'intervallo che passa almeno tra lo show di due pianure (-> ?-Aiuto)";
            EbenenDlg_Texte[4, 8, 2] = "La tempo-unità è 10 ms, i.e. un'entrata di 100 corrisponde ad una tempo-distanza di un secondo.";

            EbenenDlg_Texte[4, 9, 0] = "&solamente i contorni";
            EbenenDlg_Texte[4, 9, 1] = "se il bottone è pigiato, solamente il contorno della forma è disegnato,\nda che cosa anche l'interno diviene visibile.";
            EbenenDlg_Texte[4, 9, 2] = "";

            // Italian empty controls 10 and 11.
            EbenenDlg_Texte[4, 10, 0] = "";
            EbenenDlg_Texte[4, 10, 1] = "";
            EbenenDlg_Texte[4, 10, 2] = "";
            EbenenDlg_Texte[4, 11, 0] = "";
            EbenenDlg_Texte[4, 11, 1] = "";
            EbenenDlg_Texte[4, 11, 2] = "";

            // French Planes block, language index 5. Its caption for 3D form 2 at control 6
            // carries no access marker.
            EbenenDlg_Texte[5, 0, 0] = "Représentation";
            EbenenDlg_Texte[5, 0, 1] = "ici, vous pouvez sélectionner comme les plaines est montré";
            EbenenDlg_Texte[5, 0, 2] = "";

            EbenenDlg_Texte[5, 1, 0] = "&2D-Plaines";
            EbenenDlg_Texte[5, 1, 1] = "les plaines sont montrés dans la dimension un normale après l'autre";
            EbenenDlg_Texte[5, 1, 2] = "";

            EbenenDlg_Texte[5, 2, 0] = "2&D-Vue";
            EbenenDlg_Texte[5, 2, 1] = "les 2D-plains sont montrés avec une origine couleur transparente";
            EbenenDlg_Texte[5, 2, 2] = "";

            EbenenDlg_Texte[5, 3, 0] = "&3D-Plaines";
            EbenenDlg_Texte[5, 3, 1] = "les plains sont augmentés montré du dos au devant";
            EbenenDlg_Texte[5, 3, 2] = "";

            EbenenDlg_Texte[5, 4, 0] = "3D-&Vue";
            EbenenDlg_Texte[5, 4, 1] = "les 3D-plains sont montrés avec une origine couleur transparente";
            EbenenDlg_Texte[5, 4, 2] = "";

            EbenenDlg_Texte[5, 5, 0] = "3D-&Forme 1";
            EbenenDlg_Texte[5, 5, 1] = "la 3D-Vue si devient représenté de en haut à gauche en perspective";
            EbenenDlg_Texte[5, 5, 2] = "";

            EbenenDlg_Texte[5, 6, 0] = "3D-Forme 2";
            EbenenDlg_Texte[5, 6, 1] = "la 3D-Vue si devient représenté de à droite en dessous en perspective";
            EbenenDlg_Texte[5, 6, 2] = "";

            EbenenDlg_Texte[5, 7, 0] = "Largeur incrémentielle";
            EbenenDlg_Texte[5, 7, 1] = "donnez l'espacement de ceci aux plains montrant ici à (-> ?-Aide)";
            // French step help.
            EbenenDlg_Texte[5, 7, 2] = "seulement chaque troisième plain est montré avec une largeur croissante de 3.\nPar ceci, aussi les 2D- et 3D-vue des plains est influencée.";

            EbenenDlg_Texte[5, 8, 0] = "Temps moindre";
            EbenenDlg_Texte[5, 8, 1] = "ici, vous pouvez entrer l'intervalle qui passe au moins\nentre le montrez de deux plaines (-> ?-Aide)";
            // French minimum-time help with the 10 ms unit.
            EbenenDlg_Texte[5, 8, 2] = "L'unité de temps est 10 ms, c.-à.-d. une inscription de 100 correspond à une seconde d'espacement de temps.";

            EbenenDlg_Texte[5, 9, 0] = "&seulement les contours";
            EbenenDlg_Texte[5, 9, 1] = "si le bouton est pressé, seulement le contour de la forme\nest dessiné, par lequel aussi l'intérieur devient visible.";
            EbenenDlg_Texte[5, 9, 2] = "";

            // French empty controls 10 and 11, closing the Planes table.
            EbenenDlg_Texte[5, 10, 0] = "";
            EbenenDlg_Texte[5, 10, 1] = "";
            EbenenDlg_Texte[5, 10, 2] = "";
            EbenenDlg_Texte[5, 11, 0] = "";
            EbenenDlg_Texte[5, 11, 1] = "";
            EbenenDlg_Texte[5, 11, 2] = "";
            #endregion EBENEN_DIALOG_TEXTE

            #region GRAFIK3D_DIALOG_TEXTE
            //------------------------------------------------------------------
            Grafik3D_Dlg_Texte[0, 0, 0] = "Raumgrafik";
            // Room graphics for 3D views, German. Only two parts exist here. Control 0 is the
            // group, 1 means no room graphic and only the palette background, and 2 to 5 are wall
            // colours, patterns on colours, a brush-style graphic and lines on colours.
            Grafik3D_Dlg_Texte[0, 0, 1] = "bestimmt nur für 3D-Ansichten die Auswahl der Hintergrundgrafik";

            Grafik3D_Dlg_Texte[0, 1, 0] = "&keine";
            Grafik3D_Dlg_Texte[0, 1, 1] = "wählt die Hintergrundfarbe der Palette ohne Raumgrafik";

            Grafik3D_Dlg_Texte[0, 2, 0] = "nur &Farben";
            Grafik3D_Dlg_Texte[0, 2, 1] = "zeichnet eine Raumgrafik mit Wandfarben";

            Grafik3D_Dlg_Texte[0, 3, 0] = "M&uster auf Farben";
            Grafik3D_Dlg_Texte[0, 3, 1] = "zeichnet Muster auf die Wandfarben";

            Grafik3D_Dlg_Texte[0, 4, 0] = "Farb&muster";
            Grafik3D_Dlg_Texte[0, 4, 1] = "zeichnet eine künstlerische Pinselgrafik";

            Grafik3D_Dlg_Texte[0, 5, 0] = "L&inien auf Farben";
            Grafik3D_Dlg_Texte[0, 5, 1] = "zeichnet Linien auf die Wandfarben";

            // Entry 6 is blank in every language. It separates the background choices 1 to 5 from
            // the options 7 to 9.
            Grafik3D_Dlg_Texte[0, 6, 0] = "";
            Grafik3D_Dlg_Texte[0, 6, 1] = "";

            // Control 7 changes the wall colours each time a room graphic is chosen. Control 8
            // sets the room's light intensity, and control 9 lets a sensor set it when one is
            // present.
            Grafik3D_Dlg_Texte[0, 7, 0] = "F&arbenwechsel";
            Grafik3D_Dlg_Texte[0, 7, 1] = "die Wandfarben wechseln bei jeder Auswahl einer Raumgrafik";

            Grafik3D_Dlg_Texte[0, 8, 0] = "&Umgebungslicht";
            Grafik3D_Dlg_Texte[0, 8, 1] = "diese Einstellung bestimmt die Lichtstärke für den Raum";

            Grafik3D_Dlg_Texte[0, 9, 0] = "&Sensor";
            Grafik3D_Dlg_Texte[0, 9, 1] = "wenn vorhanden, bestimmt ein Sensor die Lichtstärke für den Raum";

            //-----------------------------------------------
            Grafik3D_Dlg_Texte[1, 0, 0] = "Room graphic";
            // English room-graphic block, language index 1, same control numbers.
            Grafik3D_Dlg_Texte[1, 0, 1] = "determines only for 3D-Sights the selection of the background graphic";

            Grafik3D_Dlg_Texte[1, 1, 0] = "&none";
            Grafik3D_Dlg_Texte[1, 1, 1] = "selects the background color of the palette without room graphic";

            Grafik3D_Dlg_Texte[1, 2, 0] = "only &colors";
            Grafik3D_Dlg_Texte[1, 2, 1] = "draws the room graphic with wall colors";

            Grafik3D_Dlg_Texte[1, 3, 0] = "P&attern on colors";
            Grafik3D_Dlg_Texte[1, 3, 1] = "draws patterns on the wall colors";

            Grafik3D_Dlg_Texte[1, 4, 0] = "Color &patterns";
            Grafik3D_Dlg_Texte[1, 4, 1] = "draws an artistically brush graphics";

            Grafik3D_Dlg_Texte[1, 5, 0] = "L&ines on colors";
            Grafik3D_Dlg_Texte[1, 5, 1] = "draws lines on the wall colors";

            // English blank entry 6.
            Grafik3D_Dlg_Texte[1, 6, 0] = "";
            Grafik3D_Dlg_Texte[1, 6, 1] = "";

            Grafik3D_Dlg_Texte[1, 7, 0] = "C&olors changing";
            Grafik3D_Dlg_Texte[1, 7, 1] = "the wall colors change each time you select a room graphic";

            // The English ambient-light caption holds two ampersands, before "m" and before "l". A
            // control treating ampersands as access-key markers acts on only one of them.
            Grafik3D_Dlg_Texte[1, 8, 0] = "A&mbient &light";
            Grafik3D_Dlg_Texte[1, 8, 1] = "this setting determines the light intensity for the room";

            Grafik3D_Dlg_Texte[1, 9, 0] = "&Sensor";
            Grafik3D_Dlg_Texte[1, 9, 1] = "if available, a sensor determines the light intensity for the room";

            //-------------------------------
            Grafik3D_Dlg_Texte[2, 0, 0] = "Espacio gráfico";
            // Spanish room-graphic block, language index 2.
            Grafik3D_Dlg_Texte[2, 0, 1] = "determina sólo para los 3D-Vista la selección del gráfico del fondo";

            Grafik3D_Dlg_Texte[2, 1, 0] = "&ninguno";
            Grafik3D_Dlg_Texte[2, 1, 1] = "selecciona el color de fondo de la paleta sin gráficos espacio";

            Grafik3D_Dlg_Texte[2, 2, 0] = "sólo &colores";
            Grafik3D_Dlg_Texte[2, 2, 1] = "dibuja una espacio gráfico con colores de pared";

            Grafik3D_Dlg_Texte[2, 3, 0] = "M&odelo en los colores";
            Grafik3D_Dlg_Texte[2, 3, 1] = "dibuja modelos en los colores de pared";

            Grafik3D_Dlg_Texte[2, 4, 0] = "&Patrón de coloración";
            Grafik3D_Dlg_Texte[2, 4, 1] = "dibuja una artísticamente cepilla gráficos";

            Grafik3D_Dlg_Texte[2, 5, 0] = "Lín&eas en los colores";
            Grafik3D_Dlg_Texte[2, 5, 1] = "dibuja líneas en los pared-colores";

            // Spanish blank entry 6.
            Grafik3D_Dlg_Texte[2, 6, 0] = "";
            Grafik3D_Dlg_Texte[2, 6, 1] = "";

            Grafik3D_Dlg_Texte[2, 7, 0] = "Colores c&ambiantes";
            // This Spanish short text splits into two lines, while the German one is a single
            // line.
            Grafik3D_Dlg_Texte[2, 7, 1] = "los colores de la espacio cambian cada\nvez que se selecciona un espacio gráfico";

            Grafik3D_Dlg_Texte[2, 8, 0] = "&Luz ambiental";
            Grafik3D_Dlg_Texte[2, 8, 1] = "este ajuste determina la intensidad de la luz para el espacio";

            Grafik3D_Dlg_Texte[2, 9, 0] = "&Sensor";
            Grafik3D_Dlg_Texte[2, 9, 1] = "si está disponible, un sensor determina la intensidad de la luz para el espacio";

            //-----------------------------
            Grafik3D_Dlg_Texte[3, 0, 0] = "Espaço gráfico";
            // Portuguese room-graphic block, language index 3.
            Grafik3D_Dlg_Texte[3, 0, 1] = "determina só para 3D-Visões a selecção do gráfico de fundo";

            Grafik3D_Dlg_Texte[3, 1, 0] = "&nenhum";
            Grafik3D_Dlg_Texte[3, 1, 1] = "selecciona o fundo-cor da paleta sem espaço gráfico";

            Grafik3D_Dlg_Texte[3, 2, 0] = "só &cores";
            Grafik3D_Dlg_Texte[3, 2, 1] = "desenha um espaço gráfico com cores de parede";

            Grafik3D_Dlg_Texte[3, 3, 0] = "P&adrão em cores";
            Grafik3D_Dlg_Texte[3, 3, 1] = "desenha padrões nas cores de parede";

            Grafik3D_Dlg_Texte[3, 4, 0] = "&Padrão de colorido";
            Grafik3D_Dlg_Texte[3, 4, 1] = "desenha uma artísticas escova gráficos";

            Grafik3D_Dlg_Texte[3, 5, 0] = "L&inhas em cores";
            Grafik3D_Dlg_Texte[3, 5, 1] = "desenha linhas nas cores de parede";

            // Portuguese blank entry 6.
            Grafik3D_Dlg_Texte[3, 6, 0] = "";
            Grafik3D_Dlg_Texte[3, 6, 1] = "";

            Grafik3D_Dlg_Texte[3, 7, 0] = "&Mudança de cores";
            Grafik3D_Dlg_Texte[3, 7, 1] = "as cores da parede mudar cada vez que\nvocê seleccionar um espaço gráfico";

            Grafik3D_Dlg_Texte[3, 8, 0] = "&Luz ambiental";
            Grafik3D_Dlg_Texte[3, 8, 1] = "essa configuração determina a intensidade da luz para o espaço";

            Grafik3D_Dlg_Texte[3, 9, 0] = "&Sensor";
            Grafik3D_Dlg_Texte[3, 9, 1] = "se estiver disponível, um sensor para determinar a intensidade de luz para o espaço";


            //------------------------------------
            Grafik3D_Dlg_Texte[4, 0, 0] = "Spazio grafico";
            // Italian room-graphic block, language index 4.
            Grafik3D_Dlg_Texte[4, 0, 1] = "determina solamente per 3D-vistas la selezione dello sfondo grafico";

            Grafik3D_Dlg_Texte[4, 1, 0] = "&nessuno";
            Grafik3D_Dlg_Texte[4, 1, 1] = "seleziona lo sfondo-colore della tavolozza senza spazio grafico";

            Grafik3D_Dlg_Texte[4, 2, 0] = "solamente &colori";
            Grafik3D_Dlg_Texte[4, 2, 1] = "disegna una grafico di spazio con pareti di colori";

            Grafik3D_Dlg_Texte[4, 3, 0] = "D&esigni su colori";
            Grafik3D_Dlg_Texte[4, 3, 1] = "disegna modelli sui colori delle pareti";

            Grafik3D_Dlg_Texte[4, 4, 0] = "&Reticolo di colore";
            Grafik3D_Dlg_Texte[4, 4, 1] = "disegna un artisticamente spazzolare grafica";

            Grafik3D_Dlg_Texte[4, 5, 0] = "L&inee su colori";
            Grafik3D_Dlg_Texte[4, 5, 1] = "disegna linee sui colori delle pareti";

            // Italian blank entry 6.
            Grafik3D_Dlg_Texte[4, 6, 0] = "";
            Grafik3D_Dlg_Texte[4, 6, 1] = "";

            Grafik3D_Dlg_Texte[4, 7, 0] = "&variazione di colori";
            Grafik3D_Dlg_Texte[4, 7, 1] = "i colori delle spazio cambiano ogni volta\nche si seleziona una grafica stanza";

            Grafik3D_Dlg_Texte[4, 8, 0] = "&Luce ambientale";
            Grafik3D_Dlg_Texte[4, 8, 1] = "Questa impostazione determina l'intensità della luce per lo spazio";

            Grafik3D_Dlg_Texte[4, 9, 0] = "&Sensor";
            // The Italian sensor caption keeps the English word "Sensor", as the German, English,
            // Spanish and Portuguese blocks also do.
            Grafik3D_Dlg_Texte[4, 9, 1] = "se disponibile, un sensore determina l'intensità della luce per lo spazio";


            //-------------------------------------
            Grafik3D_Dlg_Texte[5, 0, 0] = "Espace graphique";
            // French room-graphic block, language index 5, the only one whose sensor caption is
            // translated.
            Grafik3D_Dlg_Texte[5, 0, 1] = "détermine seulement pour 3D-Vues le choix de graphique d'arrière-plan";

            Grafik3D_Dlg_Texte[5, 1, 0] = "&aucun";
            Grafik3D_Dlg_Texte[5, 1, 1] = "sélectionne la couleur d'arrière-plan de la palette sans espace graphique";

            Grafik3D_Dlg_Texte[5, 2, 0] = "seulement &couleurs";
            Grafik3D_Dlg_Texte[5, 2, 1] = "dessine le graphique d'espace avec les couleurs murales.";

            Grafik3D_Dlg_Texte[5, 3, 0] = "M&odelez sur les couleurs";
            Grafik3D_Dlg_Texte[5, 3, 1] = "dessine motifs sur les couleurs des murs";

            Grafik3D_Dlg_Texte[5, 4, 0] = "&Motif de couleur";
            Grafik3D_Dlg_Texte[5, 4, 1] = "dessine un artistiques graphiques de brosse";

            Grafik3D_Dlg_Texte[5, 5, 0] = "L&ignes sur les couleurs";
            Grafik3D_Dlg_Texte[5, 5, 1] = "dessine lignes sur les couleurs de murs";

            // French blank entry 6.
            Grafik3D_Dlg_Texte[5, 6, 0] = "";
            Grafik3D_Dlg_Texte[5, 6, 1] = "";

            Grafik3D_Dlg_Texte[5, 7, 0] = "c&hangement de couleurs";
            Grafik3D_Dlg_Texte[5, 7, 1] = "les couleurs de murs changent chaque fois que\nvous choisissez une graphique de la espace";

            Grafik3D_Dlg_Texte[5, 8, 0] = "&Lumière ambiante";
            Grafik3D_Dlg_Texte[5, 8, 1] = "ce réglage détermine l'intensité lumineuse de l'espace";

            Grafik3D_Dlg_Texte[5, 9, 0] = "Ca&pteur";
            // Last room-graphic cell. All 6 × 10 × 2 cells of this table are assigned.
            Grafik3D_Dlg_Texte[5, 9, 1] = "si disponible, un capteur détermine l'intensité lumineuse de l'espace";

            #endregion GRAFIK3D_DIALOG_TEXTE


            #region KLANGGRAFIK_DIALOG_TEXTE
            //------------------------------------------------------------------
            KlanggrafikDlg_Texte[0, 0, 0] = "An / Aus";
            // Tone graphics, German. Control 0 switches it on and off. Its help says the
            // generation is then drawn cell by cell straight to the screen, with mode and speed
            // set on the sound dialog page.
            KlanggrafikDlg_Texte[0, 0, 1] = "Schaltet die Klanggrafik an und aus (-> ?-Hilfe)";
            KlanggrafikDlg_Texte[0, 0, 2] = "Mit Klanggrafik wird die Generation zellenweise direkt zum Bildschirm ausgegeben.\nHierzu können Sie mit den Einstellungen auf der Klang-Dialogseite den Ausgabemodus und auch die Geschwindigkeit verändern.";

            KlanggrafikDlg_Texte[0, 1, 0] = "Sounds / Zuhörer";
            // Control 1 switches whether the sounds or the listener move during sound output.
            KlanggrafikDlg_Texte[0, 1, 1] = "Bei der Klangausgabe wechselt die Bewegung\nzwischen den Sounds und dem Zuhörer";
            KlanggrafikDlg_Texte[0, 1, 2] = "";

            KlanggrafikDlg_Texte[0, 2, 0] = "Leerfeldpunkt";
            // Control 2 draws a single pixel for empty fields in the sound pattern, but only when
            // the cell size is three or more.
            KlanggrafikDlg_Texte[0, 2, 1] = "In dem Klangmuster wird für Zellengrößen größer oder\ngleich drei für Leerfelder ein Punkt (Pixel) ausgegeben. ";
            KlanggrafikDlg_Texte[0, 2, 2] = "eine ";

            KlanggrafikDlg_Texte[0, 3, 0] = "Positionen der Klangausgabe";
            // Control 3 heads the position displays. Its help says the output fields update ten
            // times per second.
            KlanggrafikDlg_Texte[0, 3, 1] = "In den z, y und z-Ausgabefenstern wird die Position\nder Sounds und des Zuhörers angezeigt (-> ?-Hilfe)";
            KlanggrafikDlg_Texte[0, 3, 2] = "Die Ausgabefenster werden zehnmal in der Sekunde aktualisiert.";

            KlanggrafikDlg_Texte[0, 4, 0] = "Sounds";
            // Controls 4 and 5 are the rows for the sound position and the listener position in
            // the current generation field.
            KlanggrafikDlg_Texte[0, 4, 1] = "In den x, y und z-Ausgabefenstern wird für das aktuelle\nGenerationsfeld die Position der Sounds ausgegeben";
            KlanggrafikDlg_Texte[0, 4, 2] = "";

            KlanggrafikDlg_Texte[0, 5, 0] = "Zuhörer";
            KlanggrafikDlg_Texte[0, 5, 1] = "In den x, y und z-Ausgabefenstern wird die Zuhörerposition\nfür das aktuelle Generationsfeld angezeigt";
            KlanggrafikDlg_Texte[0, 5, 2] = "";

            // Controls 6, 7 and 8 label the x, y and z columns. These single-letter captions are
            // the same in all six languages.
            KlanggrafikDlg_Texte[0, 6, 0] = "x";
            KlanggrafikDlg_Texte[0, 6, 1] = "die x-Position";
            KlanggrafikDlg_Texte[0, 6, 2] = "";

            KlanggrafikDlg_Texte[0, 7, 0] = "y";
            KlanggrafikDlg_Texte[0, 7, 1] = "die y-Position";
            KlanggrafikDlg_Texte[0, 7, 2] = "";

            KlanggrafikDlg_Texte[0, 8, 0] = "z";
            KlanggrafikDlg_Texte[0, 8, 1] = "die z-Position";
            KlanggrafikDlg_Texte[0, 8, 2] = "";


            // English tone-graphics block, language index 1, same control numbers.
            KlanggrafikDlg_Texte[1, 0, 0] = "On / Off";
            KlanggrafikDlg_Texte[1, 0, 1] = "turns the sound graphics on and off (-> ?-Help)";
            // English help for the switch, held in part 2 of control 0.
            KlanggrafikDlg_Texte[1, 0, 2] = "With tone graphics the generation is cell-wise output directly to the screen.\nFor this you can alter with the settings on the Tone-dialog page the output mode and the speed.";

            KlanggrafikDlg_Texte[1, 1, 0] = "Sounds / Listener";
            KlanggrafikDlg_Texte[1, 1, 1] = "with the tone output the motion changes\nbetween the sounds and the listener";
            KlanggrafikDlg_Texte[1, 1, 2] = "";

            KlanggrafikDlg_Texte[1, 2, 0] = "Empty field point";
            KlanggrafikDlg_Texte[1, 2, 1] = "in the sound pattern for cell sizes greater than or equal\nto three a point (pixel) is output for empty fields";
            // In the English block, part 2 of control 2 is an empty string.
            KlanggrafikDlg_Texte[1, 2, 2] = "";

            KlanggrafikDlg_Texte[1, 3, 0] = "Positions of the tone output";
            KlanggrafikDlg_Texte[1, 3, 1] = "in the z, y and z-output windows, the position of the\nsounds and the listener is displayed  (-> ?-Help)";
            // English help for the position group: updates ten times per second.
            KlanggrafikDlg_Texte[1, 3, 2] = "The output windows will be updated ten times per second.";

            KlanggrafikDlg_Texte[1, 4, 0] = "Sounds";
            KlanggrafikDlg_Texte[1, 4, 1] = "in the x, y and z-output windows, the position of the\nsound is output for the current generation field";
            KlanggrafikDlg_Texte[1, 4, 2] = "";

            KlanggrafikDlg_Texte[1, 5, 0] = "Listener";
            KlanggrafikDlg_Texte[1, 5, 1] = "In the x, y and z-output windows, the listener position for\nthe current generation field is displayed";
            KlanggrafikDlg_Texte[1, 5, 2] = "";

            // English axis labels at 6 to 8.
            KlanggrafikDlg_Texte[1, 6, 0] = "x";
            KlanggrafikDlg_Texte[1, 6, 1] = "the x-position";
            KlanggrafikDlg_Texte[1, 6, 2] = "";

            KlanggrafikDlg_Texte[1, 7, 0] = "y";
            KlanggrafikDlg_Texte[1, 7, 1] = "the y-position";
            KlanggrafikDlg_Texte[1, 7, 2] = "";

            KlanggrafikDlg_Texte[1, 8, 0] = "z";
            KlanggrafikDlg_Texte[1, 8, 1] = "the z-position";
            KlanggrafikDlg_Texte[1, 8, 2] = "";

            // Spanish tone-graphics block, language index 2.
            KlanggrafikDlg_Texte[2, 0, 0] = "En / Fuera";
            KlanggrafikDlg_Texte[2, 0, 1] = "Cambia el gráfico de sonido en y desactivar (-> ?-Ayuda)";
            KlanggrafikDlg_Texte[2, 0, 2] = "Con gráficos de tono la generación es de salida de células sabio directamente a la pantalla.\nPara ello se puede modificar con la configuración de la página de diálogo Tono del modo de salida y la velocidad.";

            KlanggrafikDlg_Texte[2, 1, 0] = "Sonidos / Oyente";
            KlanggrafikDlg_Texte[2, 1, 1] = "con la salida de tono de los cambios de\nmovimiento entre los sonidos y el oyente";
            KlanggrafikDlg_Texte[2, 1, 2] = "";

            KlanggrafikDlg_Texte[2, 2, 0] = "Punto campo vacío";
            KlanggrafikDlg_Texte[2, 2, 1] = "En los modelos sonoros un punto (píxel) que se expida por células\ncuyo tamaño sea mayor o igual a tres para los campos vacíos";
            KlanggrafikDlg_Texte[2, 2, 2] = "";

            KlanggrafikDlg_Texte[2, 3, 0] = "Posiciones de la salida de sonido";
            KlanggrafikDlg_Texte[2, 3, 1] = "En la x-, y- y z-ventanas de salida se muestra\nla posición del sonidos y el oyente (-> ?-Ayuda)";
            // Spanish help for the position group.
            KlanggrafikDlg_Texte[2, 3, 2] = "La ventana de salida se actualiza diez veces por segundo.";

            KlanggrafikDlg_Texte[2, 4, 0] = "Sonidos";
            KlanggrafikDlg_Texte[2, 4, 1] = "En la x-, y- y z-ventanas de salida de la posición del sonido\nes salida para el campo de la generación actual";
            KlanggrafikDlg_Texte[2, 4, 2] = "";

            KlanggrafikDlg_Texte[2, 5, 0] = "Oyente";
            KlanggrafikDlg_Texte[2, 5, 1] = "En la x-, y- y z-ventanas de salida aparece la posición\ndel oyente para el actual campo de generación";
            KlanggrafikDlg_Texte[2, 5, 2] = "";

            // Spanish axis labels.
            KlanggrafikDlg_Texte[2, 6, 0] = "x";
            KlanggrafikDlg_Texte[2, 6, 1] = "la posición x";
            KlanggrafikDlg_Texte[2, 6, 2] = "";

            KlanggrafikDlg_Texte[2, 7, 0] = "y";
            KlanggrafikDlg_Texte[2, 7, 1] = "la posición y";
            KlanggrafikDlg_Texte[2, 7, 2] = "";

            KlanggrafikDlg_Texte[2, 8, 0] = "z";
            KlanggrafikDlg_Texte[2, 8, 1] = "la posición z";
            KlanggrafikDlg_Texte[2, 8, 2] = "";

            // Portuguese tone-graphics block, language index 3.
            KlanggrafikDlg_Texte[3, 0, 0] = "En / Fora";
            KlanggrafikDlg_Texte[3, 0, 1] = "Muda o gráfico de som em e fora (-> ?-Ajuda)";
            KlanggrafikDlg_Texte[3, 0, 2] = "Com tom gráficos da geração é célula-sábio saída diretamente para a tela.\nPara isso, você pode alterar as configurações da página de diálogo Tom o modo de saída ea velocidade.";

            KlanggrafikDlg_Texte[3, 1, 0] = "Sons / Ouvinte";
            KlanggrafikDlg_Texte[3, 1, 1] = "com a saída do som varia o movimento\nentre os sons eo ouvinte";
            KlanggrafikDlg_Texte[3, 1, 2] = "";

            KlanggrafikDlg_Texte[3, 2, 0] = "Ponto campo vazio";
            KlanggrafikDlg_Texte[3, 2, 1] = "Nos padrões sonoros de um ponto (pixel) é emitida para a célula\nde tamanho superior ou igual a três para os campos vazios";
            KlanggrafikDlg_Texte[3, 2, 2] = "";

            KlanggrafikDlg_Texte[3, 3, 0] = "Posições da saída de som";
            KlanggrafikDlg_Texte[3, 3, 1] = "Na x-, y e z-janelas de saída a posição\ndo sons eo ouvinte é exibido (-> ?-Ajuda)";
            KlanggrafikDlg_Texte[3, 3, 2] = "A janela de saída é atualizado dez vezes por segundo.";

            KlanggrafikDlg_Texte[3, 4, 0] = "Sons";
            // In Portuguese, control 4's short text points to a help text, yet its part 2 is empty
            // like in the other languages.
            KlanggrafikDlg_Texte[3, 4, 1] = "Na x-, y e z-janelas de saída a posição do som\né emitido para o campo atual geração (-> ?-Ajuda)";
            KlanggrafikDlg_Texte[3, 4, 2] = "";

            KlanggrafikDlg_Texte[3, 5, 0] = "Ouvinte";
            KlanggrafikDlg_Texte[3, 5, 1] = "Na x-, y e z-janelas de saída da posição de audição\npara a campo de geração atual aparece";
            KlanggrafikDlg_Texte[3, 5, 2] = "";

            // Portuguese axis labels.
            KlanggrafikDlg_Texte[3, 6, 0] = "x";
            KlanggrafikDlg_Texte[3, 6, 1] = "a posição x";
            KlanggrafikDlg_Texte[3, 6, 2] = "";

            KlanggrafikDlg_Texte[3, 7, 0] = "y";
            KlanggrafikDlg_Texte[3, 7, 1] = "a posição y";
            KlanggrafikDlg_Texte[3, 7, 2] = "";

            KlanggrafikDlg_Texte[3, 8, 0] = "z";
            KlanggrafikDlg_Texte[3, 8, 1] = "a posição z";
            KlanggrafikDlg_Texte[3, 8, 2] = "";

            // Italian tone-graphics block, language index 4.
            KlanggrafikDlg_Texte[4, 0, 0] = "Su / Fuori";
            KlanggrafikDlg_Texte[4, 0, 1] = "gira la grafica del suono on e off (-> ?-Aiuto)";
            KlanggrafikDlg_Texte[4, 0, 2] = "Con la grafica del tono la generazione di cellula-saggio uscita direttamente sullo schermo.\nPer questo è possibile modificare le impostazioni della pagina di dialogo Tono la modalità di uscita e la velocità.";

            KlanggrafikDlg_Texte[4, 1, 0] = "Suoni / Ascoltatore";
            KlanggrafikDlg_Texte[4, 1, 1] = "con l'uscita del tono i cambiamenti di\nmovimento tra i suoni e l'ascoltatore";
            KlanggrafikDlg_Texte[4, 1, 2] = "";

            KlanggrafikDlg_Texte[4, 2, 0] = "Punto campo vuoto";
            KlanggrafikDlg_Texte[4, 2, 1] = "Negli schemi sonori un punto (pixel) viene rilasciato per\ncellulare dimensioni maggiore o uguale a tre per i campi vuoti";
            KlanggrafikDlg_Texte[4, 2, 2] = "";

            KlanggrafikDlg_Texte[4, 3, 0] = "Posizioni del suono in uscita";
            KlanggrafikDlg_Texte[4, 3, 1] = "Nella x-, y- e z-finestra di output viene visualizzata\nla posizione del suono e l'ascoltatore (-> ?-Aiuto)";
            // Italian help for the position group.
            KlanggrafikDlg_Texte[4, 3, 2] = "La finestra di output viene aggiornato dieci volte al secondo.";

            KlanggrafikDlg_Texte[4, 4, 0] = "Suoni";
            KlanggrafikDlg_Texte[4, 4, 1] = "Nella x-, y- e z-finestra di output la posizione del\nsuono è in uscita per il attuale generazione campo";
            KlanggrafikDlg_Texte[4, 4, 2] = "";

            KlanggrafikDlg_Texte[4, 5, 0] = "Ascoltatore";
            // This Italian listener text leaves out the x, y and z wording that the other
            // languages use for control 5.
            KlanggrafikDlg_Texte[4, 5, 1] = "Nella finestra di output viene visualizzata la posizione\ndi ascoltatore per la attuale generazione campo";
            KlanggrafikDlg_Texte[4, 5, 2] = "";

            // Italian axis labels.
            KlanggrafikDlg_Texte[4, 6, 0] = "x";
            KlanggrafikDlg_Texte[4, 6, 1] = "la posizione x";
            KlanggrafikDlg_Texte[4, 6, 2] = "";

            KlanggrafikDlg_Texte[4, 7, 0] = "y";
            KlanggrafikDlg_Texte[4, 7, 1] = "la posizione y";
            KlanggrafikDlg_Texte[4, 7, 2] = "";

            KlanggrafikDlg_Texte[4, 8, 0] = "z";
            KlanggrafikDlg_Texte[4, 8, 1] = "la posizione z";
            KlanggrafikDlg_Texte[4, 8, 2] = "";

            // French tone-graphics block, language index 5. Its switch caption "On / Off" is the
            // same as the English one.
            KlanggrafikDlg_Texte[5, 0, 0] = "On / Off";
            KlanggrafikDlg_Texte[5, 0, 1] = "Interrupteurs le graphique des son on et off (-> ?-Aide)";
            KlanggrafikDlg_Texte[5, 0, 2] = "Avec ton graphique la génération est sortie de la cellule à goutte directement à l'écran.\nPour cela, vous pouvez modifier les paramètres de la page de dialogue Ton le mode de sortie et la vitesse.";

            KlanggrafikDlg_Texte[5, 1, 0] = "Sons / Auditeur";
            KlanggrafikDlg_Texte[5, 1, 1] = "avec la sortie de la tonalité des changements\nde mouvement entre les sons et l'auditeur";
            KlanggrafikDlg_Texte[5, 1, 2] = "";

            KlanggrafikDlg_Texte[5, 2, 0] = "Point champ vide";
            KlanggrafikDlg_Texte[5, 2, 1] = "Dans les modèles sonores d'un point (pixel) est délivré pour la\ncellule de taille supérieure ou égale à trois pour les champs vides";
            KlanggrafikDlg_Texte[5, 2, 2] = "";

            KlanggrafikDlg_Texte[5, 3, 0] = "Positions de la sortie du son";
            KlanggrafikDlg_Texte[5, 3, 1] = "Dans la x-, y- et z-fenêtre de sortie de la position\ndu son et de l'auditeur est affichée (-> ?-Aide)";
            // French help for the position group, the last non-empty part-2 text in the file.
            KlanggrafikDlg_Texte[5, 3, 2] = "Les fenêtres de sorties seront mises à jour dix fois par seconde.";

            KlanggrafikDlg_Texte[5, 4, 0] = "Sons";
            KlanggrafikDlg_Texte[5, 4, 1] = "dans la x-, y- et z-fenêtre de sortie, la position des\nsons est sortie de la champ de génération de courant";
            KlanggrafikDlg_Texte[5, 4, 2] = "";

            KlanggrafikDlg_Texte[5, 5, 0] = "Auditeur";
            KlanggrafikDlg_Texte[5, 5, 1] = "Dans le x, y et z fenêtres de sortie, la position de auditeur\npour le champ de la génération actuelle est affichée";
            KlanggrafikDlg_Texte[5, 5, 2] = "";

            // French axis labels. The assignment at z fills the final cell of the last table,
            // after which every array has its complete content.
            KlanggrafikDlg_Texte[5, 6, 0] = "x";
            KlanggrafikDlg_Texte[5, 6, 1] = "la position x";
            KlanggrafikDlg_Texte[5, 6, 2] = "";

            KlanggrafikDlg_Texte[5, 7, 0] = "y";
            KlanggrafikDlg_Texte[5, 7, 1] = "la position y";
            KlanggrafikDlg_Texte[5, 7, 2] = "";

            KlanggrafikDlg_Texte[5, 8, 0] = "z";
            KlanggrafikDlg_Texte[5, 8, 1] = "la position z";
            KlanggrafikDlg_Texte[5, 8, 2] = "";

            #endregion KLANGGRAFIK_DIALOG_TEXTE

        }

    }

}
