/*
 * Builds in-memory tables of localized short labels, long descriptions and help texts for a
 * settings dialog with six pages, in six languages. The parameterless constructor fills every
 * table with literal strings, and callers then read single cells by index. Each table is a public
 * rectangular string array whose first index selects the language. In every table except the
 * two-index Dialogtexte, the second index selects a dialog element and the third selects the text
 * variant. Nothing here transforms or looks up the strings, so the array sizes and index positions
 * are the whole contract, and any cell the constructor does not assign stays null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace EVVOZO
{
    /// <summary>
    /// Marks the class as conforming to the Common Language Specification, so its public surface
    /// must stay usable from any CLS language. The public members here are arrays of string, which
    /// meet that rule. Public members added later should likewise avoid non-CLS types such as
    /// unsigned integers.
    /// </summary>
    [System.CLSCompliant(true)]
    public class EVVOZO_DIALOG_TEXTE
    {
        /// <summary>
        /// Holds the dialog title, six page titles and a fallback help message for each language: 6
        /// rows by 8 columns, 48 cells, all of them assigned by the constructor. The help message
        /// sits in the last column, so adding a page title means enlarging the second dimension and
        /// moving that message to a new index.
        /// </summary>
        public string[,] Dialogtexte = new string[6, 8];
        /// <summary>
        /// Text for the three dialog buttons, indexed as language, button, variant: 6 x 3 x 2 = 36
        /// cells, all assigned. In every language block, button 0 is confirm, 1 is cancel and 2 is
        /// help. There is no help variant, so a third index of 2 throws IndexOutOfRangeException.
        /// </summary>
        public string[,,] Buttontexte = new string[6, 3, 2];
        /// <summary>
        /// Texts for the Programm page: 12 elements, each with room for a short label, a long
        /// description and a help text. Only elements 1 and 6 receive a help text, in every
        /// language; the index-2 cell of every other element keeps the default null.
        /// </summary>
        public string[,,] Programm_Texte = new string[6, 12, 3];
        /// <summary>
        /// Texts for the Basis page: 16 elements with three variants each, 288 cells. German and
        /// English assign all three variants of every element and use an empty string where there
        /// is no help. The Spanish, Portuguese, Italian and French blocks skip several index-2
        /// cells, which stay null.
        /// </summary>
        public string[,,] Basis_Texte = new string[6, 16, 3];
        /// <summary>
        /// Texts for the Basis 2 page: 12 elements with three variants each. In every language only
        /// elements 0 and 9 get a help text; the other elements hold just a short label and a long
        /// description, and their index-2 cells stay null.
        /// </summary>
        public string[,,] Basis2_Texte = new string[6, 12, 3];
        /// <summary>
        /// Texts for the Grafik page: 7 elements with only a short and a long variant. Unlike the
        /// Programm and Basis tables it has no help slot. Code that reads help texts the same way
        /// across all pages would throw IndexOutOfRangeException here unless it first checks the
        /// length of the third dimension.
        /// </summary>
        public string[,,] Grafik_Texte = new string[6, 7, 2];
        /// <summary>
        /// Texts for the Grafik 2 page: 16 elements with short and long variants only. All 6 x 16 x
        /// 2 = 192 cells are assigned by the constructor.
        /// </summary>
        public string[,,] Grafik2_Texte = new string[6, 16, 2];
        /// <summary>
        /// Texts for the Klang page: 18 elements with short and long variants. Elements 0 to 16
        /// carry visible text. Element 17 is set to the empty string in both variants in every
        /// language, so reading it never yields null.
        /// </summary>
        public string[,,] Klang_Texte = new string[6, 18, 2];

        /// <summary>
        /// Fills every table with literal strings, one language block after another and one table
        /// after another. It takes no input and performs no I/O, so an instance is complete as soon
        /// as construction returns. Adding a language requires raising the first dimension of all
        /// eight arrays from 6 before adding its block here; otherwise the new writes throw
        /// IndexOutOfRangeException.
        /// </summary>
        public EVVOZO_DIALOG_TEXTE()
        {
            // Dialogtexte [nummer,spalte]    Standard für fehlende Zuweisung = Null-String   
            // spalte 0=Dialogtitel; 1..6=Seitentitel; 7=Hilfetext ohne erweiterte Hilfe
            // nummer = 0=deutsch; 1=englisch;2=spanisch; 3=portugiesisch; 4=italienisch; 5=französisch

            Dialogtexte[0, 0] = @"Einstellungen ";
            // Columns 1 to 6 follow the same order as the element tables the constructor fills
            // below: Programm_Texte, Basis_Texte, Basis2_Texte, Grafik_Texte, Grafik2_Texte and
            // Klang_Texte. The link between a column and a table is by name and order only;
            // nothing in this class connects them.
            Dialogtexte[0, 1] = @"Programm";
            Dialogtexte[0, 2] = @"Basis";
            Dialogtexte[0, 3] = @"Basis 2";
            Dialogtexte[0, 4] = @"Grafik";
            Dialogtexte[0, 5] = @"Grafik 2";
            Dialogtexte[0, 6] = @"Klang";
            // System.Convert.ToChar(10) yields the line-feed character. The expression starts with
            // a string, so every + is string concatenation evaluated left to right, and two ToChar
            // calls in a row insert an empty line. If an expression began with two ToChar calls,
            // C# would add them as numbers: ToChar(10) + ToChar(10) is the int 20, not two line
            // breaks. The message has four text lines with a blank line after the second.
            Dialogtexte[0, 7] = @"für diese Dialogauswahl steht kein" + System.Convert.ToChar(10) +
                "erweiterter Hilfetext zur Verfügung." + System.Convert.ToChar(10) + System.Convert.ToChar(10) +
                "Bitte verwenden Sie die Kontexthilfe" + System.Convert.ToChar(10) +
                "mit dem Mauszeiger.";

            // The English row repeats the German structure column for column. Column 0 ends with a
            // trailing space in every language row, so any text appended directly after the title
            // stays separated from it; edits should keep that space.
            Dialogtexte[1, 0] = @"Adjustments ";                                                            // englisch
            Dialogtexte[1, 1] = @"Program";
            Dialogtexte[1, 2] = @"Base";
            Dialogtexte[1, 3] = @"Base 2";
            Dialogtexte[1, 4] = @"Graphic";
            Dialogtexte[1, 5] = @"Graphic 2";
            Dialogtexte[1, 6] = @"Tone";
            // Same layout as the German message: one line feed after the first line, a blank line
            // made by two line feeds, and one more line feed before the last line. The result is
            // four text lines.
            Dialogtexte[1, 7] = @"no extended help-text is available" + System.Convert.ToChar(10) +
                "for this dialog-selection." + System.Convert.ToChar(10) + System.Convert.ToChar(10) +
                "Please use the context-help" + System.Convert.ToChar(10) +
                "with the mouse-pointer.";

            // The Spanish title ends with an article followed by a space, 'de la ', so on its own
            // it reads as a lead-in rather than a complete phrase. The French title in column 0 is
            // built the same way.
            Dialogtexte[2, 0] = @"Los ajustes de la ";                                          // spanisch
            Dialogtexte[2, 1] = @"Programa";
            Dialogtexte[2, 2] = @"Base";
            Dialogtexte[2, 3] = @"Base 2";
            Dialogtexte[2, 4] = @"Gráfico";
            Dialogtexte[2, 5] = @"Gráfico 2";
            Dialogtexte[2, 6] = @"Tono";
            Dialogtexte[2, 7] = @"ningún ayuda-texto extendido está disponible" + System.Convert.ToChar(10) +
                "para este diálogo-selección." + System.Convert.ToChar(10) + System.Convert.ToChar(10) +
                "Por favor use el contexto-ayuda" + System.Convert.ToChar(10) +
                "con el ratón-indicador.";

            // Portuguese row. Column 6 uses 'Tom' for the sound page, while columns 1 to 5 use the
            // same words as the Spanish row. Each language row holds its own independent strings;
            // no cell is shared or copied between rows.
            Dialogtexte[3, 0] = @"Ajustes de ";                                                       // portugiesisch
            Dialogtexte[3, 1] = @"Programa";
            Dialogtexte[3, 2] = @"Base";
            Dialogtexte[3, 3] = @"Base 2";
            Dialogtexte[3, 4] = @"Gráfico";
            Dialogtexte[3, 5] = @"Gráfico 2";
            Dialogtexte[3, 6] = @"Tom";
            Dialogtexte[3, 7] = @"nenhum ajuda-texto estendido está disponível" + System.Convert.ToChar(10) +
                "para esta diálogo-seleção." + System.Convert.ToChar(10) + System.Convert.ToChar(10) +
                "Por favor use o contexto-ajuda" + System.Convert.ToChar(10) +
                "com o rato-ponteiro.";

            // Italian row. Like the others, column 0 ends with a preposition and a space, and
            // column 7 is built from four text lines joined by line feeds.
            Dialogtexte[4, 0] = @"Rettifiche di ";                                                 // italienisch
            Dialogtexte[4, 1] = @"Programma";
            Dialogtexte[4, 2] = @"Base";
            Dialogtexte[4, 3] = @"Base 2";
            Dialogtexte[4, 4] = @"Grafico";
            Dialogtexte[4, 5] = @"Grafico 2";
            Dialogtexte[4, 6] = @"Tono";
            Dialogtexte[4, 7] = @"nessun aiutare-testo steso è disponibile" + System.Convert.ToChar(10) +
                "per questa dialogo-selezione." + System.Convert.ToChar(10) + System.Convert.ToChar(10) +
                "Per favore usi la contesto-aiuto" + System.Convert.ToChar(10) +
                "con la topo-cursore.";

            // French row, the last of the six language rows. After it, all 48 cells of Dialogtexte
            // hold non-null strings.
            Dialogtexte[5, 0] = @"Les ajustements de la ";                                                // französisch
            Dialogtexte[5, 1] = @"Programme";
            Dialogtexte[5, 2] = @"Base";
            Dialogtexte[5, 3] = @"Base 2";
            Dialogtexte[5, 4] = @"Graphique";
            // The French Grafik 2 title is shortened to 'Graph. 2', while column 4 spells out
            // 'Graphique', so in this row the two graphics page titles differ in more than the
            // trailing digit.
            Dialogtexte[5, 5] = @"Graph. 2";
            Dialogtexte[5, 6] = @"Ton";
            // French fallback help, four lines with a blank line after the second, like every
            // other row of column 7.
            Dialogtexte[5, 7] = @"aucun aide texte étendu n'est disponible" + System.Convert.ToChar(10) +
                "pour cette dialogue sélection." + System.Convert.ToChar(10) + System.Convert.ToChar(10) +
                "S'il vous plaît utilisez la contexte aide" + System.Convert.ToChar(10) +
                "avec le souris chien d'arrêt.";
            //
            // Buttontexte  --------------------------------------------------------------------
            // [sprache, button, y]   y = 0 Kurztext, 1 Langtext
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Buttontexte[0, 0, 0] = @"OK";
            // Each long button text is a single sentence without line feeds. This differs from
            // several long texts in the page tables, which break over two or three lines with
            // ToChar(10).
            Buttontexte[0, 0, 1] = @"schließt den Dialog und behält alle Änderungen";
            // Index 1 is the cancel button. Its long text says changes are discarded, the
            // counterpart of index 0, whose text says they are kept.
            Buttontexte[0, 1, 0] = @"Abbrechen";
            Buttontexte[0, 1, 1] = @"schließt den Dialog und verwirft alle Änderungen";
            // Index 2 is the help button. Its long text refers to the current dialog page, while
            // the page-independent fallback message is stored in column 7 of Dialogtexte.
            Buttontexte[0, 2, 0] = @"Hilfe";
            Buttontexte[0, 2, 1] = @"aktiviert den Hilfetext für diese Dialogseite";

            // ------------------------- english -----------------------------------------------------

            Buttontexte[1, 0, 0] = @"OK";
            // English button block. The short label 'OK' is the same in all six languages, so only
            // the cancel and help labels change when the language changes.
            Buttontexte[1, 0, 1] = @"closes the dialog and keeps all alterations";
            Buttontexte[1, 1, 0] = @"Cancel";
            Buttontexte[1, 1, 1] = @"closes the dialog and discards all alterations";
            Buttontexte[1, 2, 0] = @"Help";
            Buttontexte[1, 2, 1] = @"activates the help text for this dialog page";

            // ------------------------- spanish -----------------------------------------------------

            Buttontexte[2, 0, 0] = @"OK";
            Buttontexte[2, 0, 1] = @"los cierres el diálogo y guarda todas las alteraciones";
            // The Spanish cancel label 'Cancelación' has eleven characters, against two for 'OK',
            // so short labels vary widely in length between languages and between buttons of the
            // same language.
            Buttontexte[2, 1, 0] = @"Cancelación";
            Buttontexte[2, 1, 1] = @"los cierres el diálogo y desechos todas las alteraciones";
            Buttontexte[2, 2, 0] = @"Ayuda";
            Buttontexte[2, 2, 1] = @"activa el ayuda texto para esta página de diálogo";

            // ------------------------- portugiesisch -----------------------------------------------------

            Buttontexte[3, 0, 0] = @"OK";
            Buttontexte[3, 0, 1] = @"fins o diálogo e guardar todas as alterações";
            Buttontexte[3, 1, 0] = @"Cancelar";
            Buttontexte[3, 1, 1] = @"fins o diálogo e descarta todas as alterações";
            Buttontexte[3, 2, 0] = @"Ajuda";
            Buttontexte[3, 2, 1] = @"ativa o ajuda texto para essa página de diálogo";

            // ------------------------- italienisch -----------------------------------------------------

            Buttontexte[4, 0, 0] = @"OK";
            Buttontexte[4, 0, 1] = @"chiude il dialogo e tiene tutte le modifiche";
            // Italian cancel and help labels, 'Annulli' and 'Aiuto'. The long texts keep the same
            // two-sentence-part structure as the German ones.
            Buttontexte[4, 1, 0] = @"Annulli";
            Buttontexte[4, 1, 1] = @"chiude il dialogo e scarta tutte le modifiche";
            Buttontexte[4, 2, 0] = @"Aiuto";
            Buttontexte[4, 2, 1] = @"attiva l'aiutare testo per questa dialogo pagina";

            // ------------------------- französisch -----------------------------------------------------

            Buttontexte[5, 0, 0] = @"OK";
            // French button block, the last of Buttontexte. After it, all 36 cells hold non-null
            // strings.
            Buttontexte[5, 0, 1] = @"les fins le dialogue et conserver toutes les modifications";
            Buttontexte[5, 1, 0] = @"Annulez";
            Buttontexte[5, 1, 1] = @"les fins le dialogue et abandonne toutes les modifications";
            Buttontexte[5, 2, 0] = @"Aide";
            Buttontexte[5, 2, 1] = @"active l'aide texte pour cette page de dialogue";

            // -------------------------------------------------------------------------------------------------------
            // Programm_Texte   [sprache, element, y]   y = 0 Kurztext, 1 Langtext, 2 Hilfetext
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Programm_Texte[0, 0, 0] = @"&Pause / Start";
            // Element 0 is the pause/start toggle. In every language its short label begins with
            // '&P'. When assigned to a Windows Forms control's Text, the ampersand underlines the
            // following letter and makes Alt+P its access key. A literal ampersand in such a label
            // would have to be written as '&&'.
            Programm_Texte[0, 0, 1] = @"unterbricht oder startet den Ablauf der Anwendung";
            // Element 1 labels the calls-per-second display. It has no ampersand, so it carries no
            // access key. Its long text points to the help variant with '(-> ?-Hilfe)' and breaks
            // into two lines with a line feed.
            Programm_Texte[0, 1, 0] = @"Aufrufe / s";
            Programm_Texte[0, 1, 1] = @"zeigt die Anzahl der Aufrufe der Anwendung" + System.Convert.ToChar(10) +
                                     @"innerhalb einer Sekunde (-> ?-Hilfe)";
            // Help variant of element 1, four lines. It describes the shown rate as filtered and
            // ignoring changes below 2% of the previous value. For example, with a last value of
            // 500, 2% is 10, so a new reading of 509 would not change the display while 511 would.
            Programm_Texte[0, 1, 2] = @"es wird ein gefilterten Wert der Anwendungsaufrufe" + System.Convert.ToChar(10) +
                                     @"innerhalb einer Sekunde angezeigt." + System.Convert.ToChar(10) +
                                     @"Der Wert vernachlässigt Schwankungen, wenn diese" + System.Convert.ToChar(10) +
                                     @"kleiner als 2% des letzten Wertes sind.";
            // '&über...' puts the access key on the umlaut ü. The trailing ellipsis follows the
            // usual convention that the command opens another window.
            Programm_Texte[0, 2, 0] = @"&über...";
            Programm_Texte[0, 2, 1] = @"zeigt Informationen über Perpetuum mobile";
            // Element 3 titles the output-mode group. Elements 4, 5 and 6 are its three choices:
            // bitmap, display and printer bitmap. Elements 7 and 8 follow with their own labels.
            Programm_Texte[0, 3, 0] = @"Ausgabemodus";
            Programm_Texte[0, 3, 1] = @"Auswahl zur Optimierung der Grafikausgabe (Aufrufe / s)";
            // The short label '&Bitmap' is identical in all six languages, so this choice keeps
            // access key B whichever language is selected.
            Programm_Texte[0, 4, 0] = @"&Bitmap";
            Programm_Texte[0, 4, 1] = @"die Bälle werden über eine umfassende Bitmap zum Display ausgegeben.";
            Programm_Texte[0, 5, 0] = @"&Display";
            Programm_Texte[0, 5, 1] = @"die Bälle werden über einzelne Ballbitmaps direkt zum Display ausgegeben.";
            // 'D&ruckerbitmap' puts the access key on r instead of the first letter, so it does
            // not share D with '&Display' of element 5 on the same page.
            Programm_Texte[0, 6, 0] = @"D&ruckerbitmap";
            Programm_Texte[0, 6, 1] = @"die Bälle werden über die Hintergrundbitmap zum Display ausgegeben (-> ?-Hilfe)";
            // Help variant for element 6, two lines joined by a line feed. The long text of the
            // same element announces it with '(-> ?-Hilfe)'.
            Programm_Texte[0, 6, 2] = @"Hierzu muss nach jeder Ausgabe die Hintergrundbitmap neu gezeichnet werden." + System.Convert.ToChar(10) +
                                      @"Nur dadurch erfolgt die Druckerausgabe mit den Bällen.";
            // Element 7 has only short and long variants in every language, so its index-2 cell
            // stays null.
            Programm_Texte[0, 7, 0] = @"&int-Arithmetik";
            Programm_Texte[0, 7, 1] = @"die Ballbitmaps werden mit int-Arithmetik schneller berechnet (-> Hilfetext).";
            // Element 8, with access key s on its first letter in German, English, Spanish,
            // Portuguese and French.
            Programm_Texte[0, 8, 0] = @"&synchronisiert";
            Programm_Texte[0, 8, 1] = @"die Grafikausgabe erfolgt synchronisiert mit der Displayfrequenz.";
            // Element 9 ends with an exclamation mark in every language; no other Programm label
            // does.
            Programm_Texte[0, 9, 0] = @"&Reaktionsspiel!";
            Programm_Texte[0, 9, 1] = @"startet ein kleines Reaktionsspiel";
            // Elements 10 and 11 are the load and save commands. Both long texts break into two
            // lines with a line feed. Neither short label contains an ampersand in any language,
            // so they carry no access key.
            Programm_Texte[0, 10, 0] = @"Laden...";
            Programm_Texte[0, 10, 1] = @"öffnet eine Dialogform zum Laden der" + System.Convert.ToChar(10) +
                                      @"Spieleinstellungen aus einer Animationsdatei.";
            Programm_Texte[0, 11, 0] = @"Speichern...";
            Programm_Texte[0, 11, 1] = @"öffnet eine Dialogform zum Speichern" + System.Convert.ToChar(10) +
                                      @"der Spieleinstellungen in eine Animationsdatei.";

            // ------------------------- english -----------------------------------------------------

            Programm_Texte[1, 0, 0] = @"&Pause / Start";
            // English block of the Programm table, assigned cell for cell like the German one,
            // with help texts for elements 1 and 6 as well.
            Programm_Texte[1, 0, 1] = @"interrupts or starts the course of the application";
            Programm_Texte[1, 1, 0] = @"Calls / s";
            Programm_Texte[1, 1, 1] = @"shows the number of the calls of the" + System.Convert.ToChar(10) +
                                      @"application within a second (-> ?-Help)";
            // English help for element 1, four lines joined by three line feeds, the same line
            // count as the German version.
            Programm_Texte[1, 1, 2] = @"it is shown a filtered value of the" + System.Convert.ToChar(10) +
                                      @"application calls within a second." + System.Convert.ToChar(10) +
                                      @"The value neglects fluctuations if these" + System.Convert.ToChar(10) +
                                      @"are smaller than 2% of the last value.";
            Programm_Texte[1, 2, 0] = @"&about...";
            Programm_Texte[1, 2, 1] = @"displays informations about Perpetuum mobile";
            Programm_Texte[1, 3, 0] = @"Output mode";
            Programm_Texte[1, 3, 1] = @"Selection to the optimization of the graphics output (Calls / s)";
            Programm_Texte[1, 4, 0] = @"&Bitmap";
            Programm_Texte[1, 4, 1] = @"the balls are output to the display with a broad bitmap.";
            Programm_Texte[1, 5, 0] = @"&Display";
            Programm_Texte[1, 5, 1] = @"the balls are output with individual ball bitmaps to the display directly.";
            // '&Printer bitmap' uses access key P, the same letter as '&Pause / Start' of element
            // 0 in the English block, while the German label of this element uses r.
            Programm_Texte[1, 6, 0] = @"&Printer bitmap";
            Programm_Texte[1, 6, 1] = @"The balls are output to the display with the background bitmap (-> ?-Help)";
            Programm_Texte[1, 6, 2] = @"To this, must be drawn the background bitmap after each output again." + System.Convert.ToChar(10) +
                                     @"Only hereby takes place the printer output with the balls.";
            Programm_Texte[1, 7, 0] = @"&int-Arithmetic";
            Programm_Texte[1, 7, 1] = @"the ball bitmaps are calculated faster with int-Arithmetik (-> Help text).";
            Programm_Texte[1, 8, 0] = @"&synchronized";
            Programm_Texte[1, 8, 1] = @"the graphics output takes place synchronized with the display frequency.";
            Programm_Texte[1, 9, 0] = @"&Reaction game!";
            Programm_Texte[1, 9, 1] = @"starts a small reaction game";
            Programm_Texte[1, 10, 0] = @"Load...";
            Programm_Texte[1, 10, 1] = @"opens a dialog form to restore the game" + System.Convert.ToChar(10) +
                                      @"configurations from an animation file.";
            Programm_Texte[1, 11, 0] = @"Save...";
            Programm_Texte[1, 11, 1] = @"opens a dialog form to save the game" + System.Convert.ToChar(10) +
                                      @"configurations to an animation file.";

            // ------------------------- spanish -----------------------------------------------------

            Programm_Texte[2, 0, 0] = @"&Pausa / Salida";
            // Spanish block of the Programm table. Its short labels keep the ampersand on the
            // first letter for elements 0, 2, 4, 5, 6, 7, 8 and 9.
            Programm_Texte[2, 0, 1] = @"interrupciones o salidas el curso de la aplicación";
            Programm_Texte[2, 1, 0] = @"Llamamientos/s";
            Programm_Texte[2, 1, 1] = @"las vistas el número de las llamamientos de la" + System.Convert.ToChar(10) +
                                      @"aplicación dentro de un segundo (-> ?-Ayuda)";
            // Spanish help for element 1, four lines joined by three line feeds, like German and
            // English.
            Programm_Texte[2, 1, 2] = @"se muestra un valor filtrado de los" + System.Convert.ToChar(10) +
                                      @"aplicación-llamamientos dentro de un segundo." + System.Convert.ToChar(10) +
                                      @"El valor descuida las fluctuaciones si éstos" + System.Convert.ToChar(10) +
                                      @"son más pequeños que 2% del último valor.";
            Programm_Texte[2, 2, 0] = @"&sobre...";
            Programm_Texte[2, 2, 1] = @"las informaciones de los despliegues sobre Perpetuum mobile";
            Programm_Texte[2, 3, 0] = @"Rendimiento modo";
            Programm_Texte[2, 3, 1] = @"La selección a la optimización del gráficos rendimiento (Llamamientos/s)";
            Programm_Texte[2, 4, 0] = @"&Bitmap";
            Programm_Texte[2, 4, 1] = @"las pelotas son el rendimiento al despliegue con un bitmap ancho";
            Programm_Texte[2, 5, 0] = @"&Despliegue";
            Programm_Texte[2, 5, 1] = @"las pelotas son el rendimiento con el individuo pelota bitmaps al despliegue directamente.";
            // '&Copiadora bitmap' takes access key C, which in this block no other Programm label
            // uses.
            Programm_Texte[2, 6, 0] = @"&Copiadora bitmap";
            Programm_Texte[2, 6, 1] = @"Las pelotas son el rendimiento al despliegue con el fondo bitmap (-> ?-Ayuda)";
            Programm_Texte[2, 6, 2] = @"A esto, debe dibujarse el fondo bitmap después de cada rendimiento de nuevo." + System.Convert.ToChar(10) +
                                     @"Sólo por la presente tiene lugar el copiadora rendimiento con las pelotas.";
            Programm_Texte[2, 7, 0] = @"&int-Aritmética";
            Programm_Texte[2, 7, 1] = @"los bitmaps de bolas se calculan más rápido con int aritmética (-> texto de ayuda).";
            Programm_Texte[2, 8, 0] = @"&sincronizada";
            Programm_Texte[2, 8, 1] = @"el gráficos rendimiento el lugar de las tomas sincronizó con la despliegue frecuencia.";
            Programm_Texte[2, 9, 0] = @"&Reacción juego!";
            Programm_Texte[2, 9, 1] = @"iniciar un pequeño juego de la reacción";
            Programm_Texte[2, 10, 0] = @"Cargar...";
            Programm_Texte[2, 10, 1] = @"se abre un formulario de diálogo para restaurar" + System.Convert.ToChar(10) +
                                      @"la configuración del juego de un archivo de animación.";
            Programm_Texte[2, 11, 0] = @"Memorizar...";
            Programm_Texte[2, 11, 1] = @"se abre un formulario de diálogo para memorizar" + System.Convert.ToChar(10) +
                                      @"la configuración del juego a un archivo de animación.";

            // ------------------------- portugiesisch -----------------------------------------------------

            Programm_Texte[3, 0, 0] = @"&Pausa / Começo";
            // Portuguese block of the Programm table, with the same cells assigned as in the other
            // languages.
            Programm_Texte[3, 0, 1] = @"interrompe ou começa o curso da aplicação";
            Programm_Texte[3, 1, 0] = @"Chamadas / s";
            Programm_Texte[3, 1, 1] = @"visões o número das chamadas da aplicação" + System.Convert.ToChar(10) +
                                      @"dentro de um segundo (-> ?-Ajuda)";
            Programm_Texte[3, 1, 2] = @"é mostrado um valor filtrado dos aplicação-" + System.Convert.ToChar(10) +
                                      @"chamada dentro de um segundo." + System.Convert.ToChar(10) +
                                      @"O valor negligencia flutuações se estes" + System.Convert.ToChar(10) +
                                      @"forem menores que 2% do último valor.";
            Programm_Texte[3, 2, 0] = @"&sobre...";
            Programm_Texte[3, 2, 1] = @"informations de exibições sobre Perpetuum mobile";
            Programm_Texte[3, 3, 0] = @"Produção modo";
            Programm_Texte[3, 3, 1] = @"Seleção para o otimização da gráfico produção (Chamadas / s)";
            Programm_Texte[3, 4, 0] = @"&Bitmap";
            Programm_Texte[3, 4, 1] = @"as bolas são produção à exibição com um bitmap largo";
            Programm_Texte[3, 5, 0] = @"&Exibição";
            Programm_Texte[3, 5, 1] = @"as bolas são produção com indivíduo bola bitmaps para a tela diretamente.";
            // 'Bitmap &impressora' places the access key on the second word, on i, while the
            // Spanish and Italian labels of this element put it on the first letter.
            Programm_Texte[3, 6, 0] = @"Bitmap &impressora";
            Programm_Texte[3, 6, 1] = @"As bolas são produção à Exibição com o bitmap de fundo (-> ?-Ajuda)";
            Programm_Texte[3, 6, 2] = @"Para isto, deve ser puxado o fundo bitmap depois de cada produção novamente." + System.Convert.ToChar(10) +
                                      @"Só por este meio acontece a impressora produção com as bolas.";
            Programm_Texte[3, 7, 0] = @"&int-Aritmética";
            Programm_Texte[3, 7, 1] = @"o bola bitmaps é calculado mais rapidamente com int-Arithmetik (-> texto de ajuda).";
            Programm_Texte[3, 8, 0] = @"&sincronizada";
            Programm_Texte[3, 8, 1] = @"a gráfico produção acontece sincronizado com a exibição frequência.";
            Programm_Texte[3, 9, 0] = @"&Reação jogo!";
            Programm_Texte[3, 9, 1] = @"iniciar um pequeno jogo de reação";
            Programm_Texte[3, 10, 0] = @"Carregar...";
            Programm_Texte[3, 10, 1] = @"abre uma forma de diálogo para restabelecer" + System.Convert.ToChar(10) +
                                      @"as configurações do jogo de um arquivo de animação.";
            Programm_Texte[3, 11, 0] = @"Armazenar...";
            Programm_Texte[3, 11, 1] = @"abre uma forma de diálogo para armazenar" + System.Convert.ToChar(10) +
                                      @"as configurações do jogo em um arquivo de animação.";

            // ------------------------- italienisch -----------------------------------------------------

            Programm_Texte[4, 0, 0] = @"&Pausa / Start";
            // Italian block of the Programm table.
            Programm_Texte[4, 0, 1] = @"interruzioni o avvia il corso della Applicazione";
            Programm_Texte[4, 1, 0] = @"Chiamate / s";
            Programm_Texte[4, 1, 1] = @"viste il numero delle chiamate della applicazione" + System.Convert.ToChar(10) +
                                      @"all'interno di un secondo (-> ?-Aiuto)";
            Programm_Texte[4, 1, 2] = @"è mostrato un valore filtrato delle applicazione-" + System.Convert.ToChar(10) +
                                      @"chiamate all'interno di un secondo." + System.Convert.ToChar(10) +
                                      @"Il valore trascura le fluttuazioni se questi sono" + System.Convert.ToChar(10) +
                                      @"più piccoli che 2% dell'ultimo valore.";
            Programm_Texte[4, 2, 0] = @"&circa...";
            Programm_Texte[4, 2, 1] = @"informations delle mostre sulla Perpetuum mobile";
            Programm_Texte[4, 3, 0] = @"Produzione maniera";
            Programm_Texte[4, 3, 1] = @"Selezione all'ottimizzazione della grafica produzione (Chiamate / s)";
            Programm_Texte[4, 4, 0] = @"&Bitmap";
            Programm_Texte[4, 4, 1] = @"le palle sono produzione alla mostra con un bitmap largo";
            Programm_Texte[4, 5, 0] = @"&Mostra";
            Programm_Texte[4, 5, 1] = @"le palle sono produzione con individuo palla-bitmaps alla mostra direttamente.";
            Programm_Texte[4, 6, 0] = @"&Stampante bitmap";
            Programm_Texte[4, 6, 1] = @"Le palle sono produzione alla Mostra con lo sfondo bitmap (-> ?-Aiuto)";
            Programm_Texte[4, 6, 2] = @"A questo, deve essere disegnato lo sfondo bitmap dopo ogni produzione di nuovo." + System.Convert.ToChar(10) +
                                      @"Solamente col presente succede la stampante produzione con le palle.";
            Programm_Texte[4, 7, 0] = @"&int-Aritmetica";
            Programm_Texte[4, 7, 1] = @"il palla bitmaps è calcolato più velocemente con int-Arithmetik (-> testo di aiuto).";
            // 'sincroni&zzata' puts the access key on z in the middle of the word, while the other
            // five languages mark the first letter s of this element.
            Programm_Texte[4, 8, 0] = @"sincroni&zzata";
            Programm_Texte[4, 8, 1] = @"la grafica-produzione ha luogo sincronizzato con la mostra frequenza.";
            Programm_Texte[4, 9, 0] = @"&Reazione gioco!";
            Programm_Texte[4, 9, 1] = @"iniziare un piccola gioco di reazione";
            Programm_Texte[4, 10, 0] = @"Caricare...";
            Programm_Texte[4, 10, 1] = @"apre una finestra di dialogo per ripristinare" + System.Convert.ToChar(10) +
                                      @"le impostazioni di gioco da un file di animazione.";
            Programm_Texte[4, 11, 0] = @"Memorizzare...";
            Programm_Texte[4, 11, 1] = @"apre una finestra di forma per memorizzare" + System.Convert.ToChar(10) +
                                      @"le impostazioni di gioco per un file di animazione.";

            // ------------------------- französisch -----------------------------------------------------

            Programm_Texte[5, 0, 0] = @"&Pause / Départ";
            // French block of the Programm table, the last of this table. After it, only the
            // index-2 cells of elements other than 1 and 6 remain null.
            Programm_Texte[5, 0, 1] = @"interruptions ou débuts le cours de la application";
            Programm_Texte[5, 1, 0] = @"Les appels / s";
            Programm_Texte[5, 1, 1] = @"les vues le nombre des appels de la application" + System.Convert.ToChar(10) +
                                      @"dans une seconde (-> ?-Aide)";
            Programm_Texte[5, 1, 2] = @"il est montré une valeur filtrée de la" + System.Convert.ToChar(10) +
                                      @"application appelle dans une seconde." + System.Convert.ToChar(10) +
                                      @"La valeur néglige des variations si ce sont" + System.Convert.ToChar(10) +
                                      @" plus petits que 2% de la dernière valeur.";
            // '&au sujet de...' is the French about command, with access key a.
            Programm_Texte[5, 2, 0] = @"&au sujet de...";
            Programm_Texte[5, 2, 1] = @"informations des expositions au sujet Perpetuum mobile";
            Programm_Texte[5, 3, 0] = @"Mode de dépense";
            Programm_Texte[5, 3, 1] = @"Sélection à l'optimisation de la production graphique (Les appels / s)";
            Programm_Texte[5, 4, 0] = @"&Bitmap";
            Programm_Texte[5, 4, 1] = @"es balles sont production à l'exposition avec un bitmap général";
            Programm_Texte[5, 5, 0] = @"&Affichage";
            Programm_Texte[5, 5, 1] = @"les balles sont production avec balle bitmaps individuel à l'exposition directement.";
            Programm_Texte[5, 6, 0] = @"&Imprimeur bitmap";
            Programm_Texte[5, 6, 1] = @"Les balles sont production à l'Exposition avec le origine bitmap (-> ?-Aide)";
            Programm_Texte[5, 6, 2] = @"À ceci, doit encore être tiré le origine bitmap après chaque production." + System.Convert.ToChar(10) +
                                      @"Seulement par ceci a lieu l'imprimeur production avec les balles.";
            Programm_Texte[5, 7, 0] = @"&int-Arithmétique";
            Programm_Texte[5, 7, 1] = @"les ball bitmaps sont calculés plus rapidement avec int-Arithmetik (-> texte d'aide).";
            Programm_Texte[5, 8, 0] = @"&synchronisée";
            Programm_Texte[5, 8, 1] = @"la production graphique a lieu synchronisée avec l'affichage fréquence.";
            Programm_Texte[5, 9, 0] = @"&Réaction jeu!";
            Programm_Texte[5, 9, 1] = @"les débuts un petit jeu di réaction";
            Programm_Texte[5, 10, 0] = @"Ramène...";
            Programm_Texte[5, 10, 1] = @"ouvre une forme de dialogue pour restaurer" + System.Convert.ToChar(10) +
                                      @"les paramètres de jeu d'un fichier d'animation.";
            Programm_Texte[5, 11, 0] = @"Sauvegarde...";
            Programm_Texte[5, 11, 1] = @"ouvre une forme de dialogue pour sauvergarde" + System.Convert.ToChar(10) +
                                      @"les paramètres de jeu à un fichier d'animation.";

            // -------------------------------------------------------------------------------------------------------
            //
            // Basis_Texte
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Basis_Texte[0, 0, 0] = @"Bewegung der Bälle";
            // Element 0 titles the movement group. Its long text announces a help text, which
            // German gives in three lines.
            Basis_Texte[0, 0, 1] = @"Einstellungen zum Bewegungsablauf der Bälle (-> Hilfetext)";
            // Help for element 0 gives the shared speed range as 0 to 99 and says the spin
            // controls reach only 12, so, per this text, a value such as 50 must be typed rather
            // than spun. The limits exist here only as text.
            Basis_Texte[0, 0, 2] = @"Geben Sie hier die gemeinsame Geschwindigkeit für alle Bälle ein." + System.Convert.ToChar(10) +
                                   @"Der zulässige Bereich ist von null (Stillstand) bis 99." + System.Convert.ToChar(10) +
                                   @"Mit den Drehfeldern kann nur bis zwölf ausgewählt werden.";
            // Element 1, impulsive, with access key i. Its long text spans three lines joined by
            // two line feeds.
            Basis_Texte[0, 1, 0] = @"&impulsiv";
            Basis_Texte[0, 1, 1] = @"Nach einem Zusammenstoß der Bälle" + System.Convert.ToChar(10) +
                                   @"verändert sich die neue Bewegungs- und" + System.Convert.ToChar(10) +
                                   @"Rotationsgeschwindigkeit impulsiv (-> ?-Hilfe).";
            // Help for element 1: each ball starts at a random 1/10 to 10/10 of the shared speed.
            // With a shared speed of 10, one ball may start at 1 and another at 10. It is a single
            // line without line feeds.
            Basis_Texte[0, 1, 2] = @"Mit einer gedrückten Taste impulsiv wird die Startgeschwindigkeit für jeden Ball zufällig zum 1/10- bis 10/10-fachen der gemeinsamen Geschwindigkeit.";
            // 'Schwer&kraft' takes access key k. Its help points to the Basis 2 page, where
            // Basis2_Texte element 0 describes the factor and points back here, so the two help
            // texts refer to each other.
            Basis_Texte[0, 2, 0] = @"Schwer&kraft";
            Basis_Texte[0, 2, 1] = @"Hierdurch wird die Ballbewegung mit" + System.Convert.ToChar(10) +
                                   @"Schwerkraft ausgeführt (-> ?-Hilfe)";
            Basis_Texte[0, 2, 2] = @"Die Stärke der Schwerkraft wird mit der Editierkontrolle auf der Basis 2-Dialogseite eingestellt.";
            // Element 3 is the dynamic switch. Its long text lists linear, exponential, sine and
            // dancing, which are elements 4, 6, 14 and 5, so the choices of this group are not
            // numbered consecutively and an index cannot be derived from its position in that
            // list.
            Basis_Texte[0, 3, 0] = @"&dynamisch";
            Basis_Texte[0, 3, 1] = @"hierdurch wird die Ballbewegung linear," + System.Convert.ToChar(10) +
                                   @"exponentiell, sinusförmig oder tanzend ausgeführt";
            // The German block marks an absent help text with an empty string rather than null.
            // The Spanish, Portuguese, Italian and French blocks leave the same cells unassigned,
            // so code reading them must treat both empty and null as no help.
            Basis_Texte[0, 3, 2] = @"";
            Basis_Texte[0, 4, 0] = @"&linear";
            Basis_Texte[0, 4, 1] = @"die Ballbewegung ändert sich linear (-> ?-Hilfe)";
            // Linear help: the speed rises to twice the shared speed and falls back to standstill.
            // With a shared speed of 6, the ball ranges from 0 up to 12.
            Basis_Texte[0, 4, 2] = @"die Ballbewegung steigt bis zum doppelten der gemeinsamen Geschwindigkeit linear an und fällt bis zum Stillstand wieder linear ab";
            Basis_Texte[0, 5, 0] = @"&tanzend";
            Basis_Texte[0, 5, 1] = @"die Bälle tanzen nach einem" + System.Convert.ToChar(10) +
                                   @"internen Programm (-> ?-Hilfe)";
            // Dance help: about 120 s per cycle, written '120s' here and as '120 sec.', '120
            // segundos', '120 secondi' or '120 secondes' in the other blocks.
            Basis_Texte[0, 5, 2] = @"Ein Tanz dauert ca. 120s und wiederholt sich ständig";
            Basis_Texte[0, 6, 0] = @"e&xponent.";
            Basis_Texte[0, 6, 1] = @"die Ballbewegung ändert sich" + System.Convert.ToChar(10) +
                                   @"exponentiell (-> ?-Hilfe)";
            // Exponential help: up to 2.24 times the shared speed, so a shared speed of 10 peaks
            // near 22.4. German, Spanish, Portuguese, Italian and French write the factor with a
            // decimal comma and English with a point, so the number is part of the localized text.
            Basis_Texte[0, 6, 2] = @"die Ballbewegung steigt bis zum 2,24fachen der gemeinsamen Geschwindigkeit exponentiell an und fällt fast bis zum Stillstand wieder exponentiell ab";
            // Element 7 titles the listener-position group and element 8 the spectator-position
            // group. Their index-2 cells hold empty strings in German and English and stay null in
            // the other four languages.
            Basis_Texte[0, 7, 0] = @"Zuhörerposition";
            Basis_Texte[0, 7, 1] = @"Ihre Position als Zuhörer ohne" + System.Convert.ToChar(10) +
                                   @"Showablauf (-> Hilfetext)";
            Basis_Texte[0, 7, 2] = @"";
            Basis_Texte[0, 8, 0] = @"Zuschauerposition";
            Basis_Texte[0, 8, 1] = @"Ihre Position als Zuschauer" + System.Convert.ToChar(10) +
                                   @"mit Showablauf (-> Hilfetext)";
            Basis_Texte[0, 8, 2] = @"";
            // Elements 9, 10, 11, 12 and 15 describe viewing positions: screen, room centre,
            // elevator, first ball and room corner. Element 15 comes after element 14 (sine)
            // rather than next to the other positions, so table order does not follow grouping.
            Basis_Texte[0, 9, 0] = @"&Bildschirm";
            Basis_Texte[0, 9, 1] = @"Sie befinden sich vor dem Monitor";
            Basis_Texte[0, 9, 2] = @"";
            Basis_Texte[0, 10, 0] = @"R&aummitte";
            Basis_Texte[0, 10, 1] = @"Sie befinden sich mitten im Raum";
            Basis_Texte[0, 10, 2] = @"";
            // Elevator, element 11. Its long text describes a two-second trip from top to bottom
            // and back. Its help adds that the speed follows the mouse wheel or cursor movement
            // over the game window.
            Basis_Texte[0, 11, 0] = @"&Fahrstuhl";
            Basis_Texte[0, 11, 1] = @"Sie bewegen sich innerhalb von zwei Sekunden im Raum" + System.Convert.ToChar(10) +
                                    @"von oben nach unten und wieder zurück (-> ?-Hilfe)";
            Basis_Texte[0, 11, 2] = @"Die Fahrstuhlgeschwindigkeit kann mit dem Mausrad oder durch eine Bewegung des Cursors über dem Spielfenster verändert werden.";
            Basis_Texte[0, 12, 0] = @"erster &Ball";
            Basis_Texte[0, 12, 1] = @"Sie befinden sich an der Position des" + System.Convert.ToChar(10) +
                                    @"ersten erzeugten 3D-Objektes";
            Basis_Texte[0, 12, 2] = @"";
            // 'S&howablauf' uses access key h. Its long text says pressing it starts the show and
            // switches from listener to spectator position.
            Basis_Texte[0, 13, 0] = @"S&howablauf";
            Basis_Texte[0, 13, 1] = @"Eine gedrückte Taste startet den Showablauflauf." + System.Convert.ToChar(10) +
                                    @"Hierbei wechselt die Zuhörer- zur Zuschauerposition.";
            Basis_Texte[0, 13, 2] = @"";
            // Element 14, sine, with access key n. Its help says the speed rises only up to the
            // shared speed, unlike linear (twice) and exponential (2.24 times).
            Basis_Texte[0, 14, 0] = @"si&nus";
            Basis_Texte[0, 14, 1] = @"die Ballbewegung ändert sich sinusförmig (-> ?-Hilfe)";
            Basis_Texte[0, 14, 2] = @"die Ballbewegung steigt bis zu der gemeinsamen Geschwindigkeit sinusförmig an und fällt bis zum Stillstand wieder sinusförmig ab";
            // '&Raumecke', element 15, with access key R. It is the last Basis_Texte element in
            // the German block.
            Basis_Texte[0, 15, 0] = @"&Raumecke";
            Basis_Texte[0, 15, 1] = @"Sie befinden sich an einer vorderen Ecke des Raums";
            Basis_Texte[0, 15, 2] = @"";
            //
            // ------------------------- english -----------------------------------------------------
            //
            Basis_Texte[1, 0, 0] = @"Movement of the balls";
            Basis_Texte[1, 0, 1] = @"Settings to the movement course of the balls (-> Help text)";
            // Three-line English help. 'allowable area' is the 0 to 99 range, and twelve is the
            // spin-control limit, as in German.
            Basis_Texte[1, 0, 2] = @"Input the common speed for all balls here." + System.Convert.ToChar(10) +
                                   @"The allowable area is from zero (halt) until 99." + System.Convert.ToChar(10) +
                                   @"With the spin buttons, one can select only until twelve";
            Basis_Texte[1, 1, 0] = @"&impulsive";
            Basis_Texte[1, 1, 1] = @"After a collision of the balls changes" + System.Convert.ToChar(10) +
                                   @"the new movement- and rotation" + System.Convert.ToChar(10) +
                                   @"speed impulsively (-> ?-Help)";
            // English help for element 1, one line without line feeds, giving the same 1/10 to
            // 10/10 random range as German.
            Basis_Texte[1, 1, 2] = @"With a pressed button impulsive becomes the commen speed for each single ball randomly the 1/10- until 10/10-times of the common speed.";
            Basis_Texte[1, 2, 0] = @"&Gravity";
            Basis_Texte[1, 2, 1] = @"Hereby, the ball movement is" + System.Convert.ToChar(10) +
                                   @"executed with gravity (-> ?-Help)";
            // Two verbatim literals joined with + and no line feed, so the help text is one line;
            // the split affects only the source layout.
            Basis_Texte[1, 2, 2] = @"The strength of the gravity is put in  with the edit control on the " +
                                   @"Base 2 dialogside.";
            // 'd&ynamical' puts the access key on y, while German uses d for '&dynamisch'.
            Basis_Texte[1, 3, 0] = @"d&ynamical";
            Basis_Texte[1, 3, 1] = @"hereby, the ball movement is performed" + System.Convert.ToChar(10) +
                                   @"linear, exponential, sinusoidal or dancing.";
            Basis_Texte[1, 3, 2] = @"";
            Basis_Texte[1, 4, 0] = @"&linear";
            Basis_Texte[1, 4, 1] = @"The ball movement changes linearly (-> ?-Help)";
            // English linear help: the speed peaks at twice the shared speed, so a shared speed of
            // 8 reaches 16 before dropping to standstill.
            Basis_Texte[1, 4, 2] = @"The ball movement increases linearly up to twice the common speed and then drops linearly to standstill.";
            Basis_Texte[1, 5, 0] = @"&dancing";
            Basis_Texte[1, 5, 1] = @"The balls dance to an" + System.Convert.ToChar(10) +
                                   @"internal program (-> ?-Help)";
            Basis_Texte[1, 5, 2] = @"A dance lasts 120 sec. approximately and recurs constantly";
            Basis_Texte[1, 6, 0] = @"e&xponent.";
            Basis_Texte[1, 6, 1] = @"The ball movement changes" + System.Convert.ToChar(10) +
                                   @"exponentially (-> ?-Help)";
            // English writes the exponential factor as 2.24 with a decimal point, where the other
            // blocks use 2,24.
            Basis_Texte[1, 6, 2] = @"The ball movement increases exponentially up to 2.24 times the common speed and drops exponentially almost to a standstill.";
            Basis_Texte[1, 7, 0] = @"Listener position";
            Basis_Texte[1, 7, 1] = @"Your position as a listener without" + System.Convert.ToChar(10) +
                                   @"show course (-> Help text)";
            Basis_Texte[1, 7, 2] = @"";
            Basis_Texte[1, 8, 0] = @"Spectator position";
            Basis_Texte[1, 8, 1] = @"Your position as a spectator with" + System.Convert.ToChar(10) +
                                   @"show course (-> Help text)";
            Basis_Texte[1, 8, 2] = @"";
            Basis_Texte[1, 9, 0] = @"&Screen";
            Basis_Texte[1, 9, 1] = @"You are before the display";
            Basis_Texte[1, 9, 2] = @"";
            // '&Middle of the room' takes access key M for element 10.
            Basis_Texte[1, 10, 0] = @"&Middle of the room";
            Basis_Texte[1, 10, 1] = @"You are in the middle of the room";
            Basis_Texte[1, 10, 2] = @"";
            // English elevator, element 11, with a two-line long text and a one-line help about
            // the mouse wheel and cursor.
            Basis_Texte[1, 11, 0] = @"&Elevator";
            Basis_Texte[1, 11, 1] = @"You retrogress within two seconds in the room" + System.Convert.ToChar(10) +
                                    @"downward and again from above (-> ?-Help)";
            Basis_Texte[1, 11, 2] = @"The elevator speed can be changed by a movement of the mouse wheel or the cursor over the game window.";
            // 'First &ball', element 12, puts its access key on the second word.
            Basis_Texte[1, 12, 0] = @"First &ball";
            Basis_Texte[1, 12, 1] = @"You are at the position of the first generated 3D-Object";
            Basis_Texte[1, 12, 2] = @"";
            // English show-course text, three lines joined by two line feeds, one line more than
            // the German version.
            Basis_Texte[1, 13, 0] = @"S&how course";
            Basis_Texte[1, 13, 1] = @"A pressed button starts the show course." + System.Convert.ToChar(10) +
                                    @"On this occasion changes the listener-" + System.Convert.ToChar(10) +
                                    @"to the spectator position.";
            Basis_Texte[1, 13, 2] = @"";
            Basis_Texte[1, 14, 0] = @"si&ne";
            Basis_Texte[1, 14, 1] = @"The ball movement changes sine curve-shaped (-> ?-Help)";
            Basis_Texte[1, 14, 2] = @"The ball movement increases sinusoidal up to the common velocity and drops again sinusoidal to a standstill";
            // '&Room corner', element 15, the last English Basis_Texte element; its help cell
            // holds an empty string.
            Basis_Texte[1, 15, 0] = @"&Room corner";
            Basis_Texte[1, 15, 1] = @"You are at a front corner of the room";
            Basis_Texte[1, 15, 2] = @"";
            //
            // ---------------------- spanish -------------------------------------------------------    
            //
            Basis_Texte[2, 0, 0] = @"Movimiento de las pelotas";
            Basis_Texte[2, 0, 1] = @"Ajustes en el movimiento curso de las pelotas (-> texto de ayuda)";
            Basis_Texte[2, 0, 2] = @"Entre la velocidad común para todas las pelotas aquí." + System.Convert.ToChar(10) +
                                   @"El esfera aceptable es del cero (parada) hasta las 99." + System.Convert.ToChar(10) +
                                   @"Con los botones de flecha, uno sólo puede seleccionar hasta las doce.";
            Basis_Texte[2, 1, 0] = @"&impulsivo";
            Basis_Texte[2, 1, 1] = @"Después de una colisión de los cambios de" + System.Convert.ToChar(10) +
                                   @"las pelotas el nuevo movimiento- y rotación" + System.Convert.ToChar(10) +
                                   @"velocidad impulsivamente (-> ?-Ayuda).";
            Basis_Texte[2, 1, 2] = @"Con un botón apretado impulsivo se vuelve la velocidad al azar para cada pelota individual los 1/10 - hasta 10/10-tiempos de la velocidad común.";
            Basis_Texte[2, 2, 0] = @"&Gravedad";
            Basis_Texte[2, 2, 1] = @"Por la presente, el pelota-movimiento se" + System.Convert.ToChar(10) +
                                   @"ejecuta con la gravedad (-> ?-Ayuda).";
            Basis_Texte[2, 2, 2] = @"La fuerza de la gravedad se pone en con el entrada-mando en la Base 2 página de diálogo.";
            Basis_Texte[2, 3, 0] = @"&dinámico";
            Basis_Texte[2, 3, 1] = @"por lo tanto, el movimiento de la pelota es" + System.Convert.ToChar(10) +
                                   @"lineal, exponencial, sinusoidal o bailar.";
            // Element 4, linear. Element 3 just above gets no help cell in this block, while this
            // one does.
            Basis_Texte[2, 4, 0] = @"&lineal";
            Basis_Texte[2, 4, 1] = @"El movimiento de la pelota" + System.Convert.ToChar(10) +
                                   @"cambia linealmente (-> ?-Ayuda)";
            Basis_Texte[2, 4, 2] = @"El movimiento de la bola aumenta linealmente hasta el doble de la velocidad común y luego cae linealmente hasta detenerse.";
            Basis_Texte[2, 5, 0] = @"&bailando";
            Basis_Texte[2, 5, 1] = @"las pelotas bailan a un" + System.Convert.ToChar(10) +
                                   @"programa interior (-> ?-Ayuda)";
            Basis_Texte[2, 5, 2] = @"Un baile dura 120 sec. aproximadamente y constantemente se repite";
            Basis_Texte[2, 6, 0] = @"e&xponenc.";
            Basis_Texte[2, 6, 1] = @"El movimiento de la pelota cambia" + System.Convert.ToChar(10) +
                                   @"exponencialmente (-> ?-Ayuda)";
            // Spanish exponential help writes the factor as 2,24 with a decimal comma.
            Basis_Texte[2, 6, 2] = @"El movimiento de la bola aumenta exponencialmente hasta 2,24 veces la velocidad común y desciende exponencialmente casi hasta detenerse.";
            Basis_Texte[2, 7, 0] = @"Oyente posición";
            Basis_Texte[2, 7, 1] = @"Su posición como un oyente sin el curso" + System.Convert.ToChar(10) +
                                   @"de espectáculo (-> texto de ayuda)";
            Basis_Texte[2, 8, 0] = @"Espectador posición";
            Basis_Texte[2, 8, 1] = @"Su posición como un espectador con el" + System.Convert.ToChar(10) +
                                   @"curso de espectáculo (-> texto de ayuda)";
            // 'P&antalla' puts the access key on a, so it does not share P with 'Primero &pelota'…
            // which uses p on its second word; the two labels take different letters.
            Basis_Texte[2, 9, 0] = @"P&antalla";
            Basis_Texte[2, 9, 1] = @"Usted está antes del criba";
            // 'Espacio me&dio' takes access key d, inside the second word.
            Basis_Texte[2, 10, 0] = @"Espacio me&dio";
            Basis_Texte[2, 10, 1] = @"Usted está en el medio del espacio";
            Basis_Texte[2, 11, 0] = @"&Ascensor";
            Basis_Texte[2, 11, 1] = @"Usted retrocede dentro de dos segundos en el cuarto" + System.Convert.ToChar(10) +
                                    @"descendente y de nuevo de anteriormente (-> ?-Ayuda)";
            Basis_Texte[2, 11, 2] = @"La ascensor velocidad puede cambiarse por un movimiento del rueda del ratón o cursor encima del juego ventana.";
            Basis_Texte[2, 12, 0] = @"Primero &pelota";
            Basis_Texte[2, 12, 1] = @"Usted está en la posición del primer 3D-objeto generado.";
            Basis_Texte[2, 13, 0] = @"&Espectáculo curso";
            Basis_Texte[2, 13, 1] = @"Un botón apretado empieza el espectáculo-curso." + System.Convert.ToChar(10) +
                                    @"En esta ocasión el oyente- cambia al espectador posición.";
            // 'se&no' takes access key n, the same position as German 'si&nus'.
            Basis_Texte[2, 14, 0] = @"se&no";
            Basis_Texte[2, 14, 1] = @"El movimiento de la pelota cambia" + System.Convert.ToChar(10) +
                                    @"sinusoidalmente (-> ?-Ayudo)";
            Basis_Texte[2, 14, 2] = @"El movimiento de la bola aumenta sinusoidalmente hasta la velocidad común y vuelve a caer sinusoidal hasta detenerse.";
            // 'Espacio es&quina' takes access key q inside the second word.
            Basis_Texte[2, 15, 0] = @"Espacio es&quina";
            Basis_Texte[2, 15, 1] = @"Estás en una esquina delantera de la espacio";
            //
            // ------------------------- portugiesisch -----------------------------------------------------
            //
            Basis_Texte[3, 0, 0] = @"Movimento das bolas";
            Basis_Texte[3, 0, 1] = @"Definições para o curso de movimento das bolas (-> texto de ajuda)";
            Basis_Texte[3, 0, 2] = @"Introduza a velocidade comum para todas as bolas aqui." + System.Convert.ToChar(10) +
                                   @"A área permissível é de zero (parada) até as 99." + System.Convert.ToChar(10) +
                                   @"Com os botões de rotação, a pessoa só pode seleccionar até as doze.";
            Basis_Texte[3, 1, 0] = @"&impulsivo";
            Basis_Texte[3, 1, 1] = @"Depois que uma colisão das bolas mude" + System.Convert.ToChar(10) +
                                   @"o novo movimento- e de rotação" + System.Convert.ToChar(10) +
                                   @"velocidade impulsivo (-> ?-Ajuda).";
            Basis_Texte[3, 1, 2] = @"Com um botão apertado impulsivo se torna a velocidade fortuitamente para cada bola individual os 1/10- até 10/10-tempos da velocidade comum.";
            Basis_Texte[3, 2, 0] = @"&Gravidade";
            Basis_Texte[3, 2, 1] = @"Por este meio, o movimento da bola é" + System.Convert.ToChar(10) +
                                   @"executado com gravidade (-> ?-Ajuda).";
            Basis_Texte[3, 2, 2] = @"A força da gravidade é posta dentro com o editar-controle na Base 2 página de diálogo";
            Basis_Texte[3, 3, 0] = @"&dinâmico";
            Basis_Texte[3, 3, 1] = @"ora, o movimento da bola é realizada" + System.Convert.ToChar(10) +
                                   @"linear, exponencial, sinusoidal ou dança.";
            Basis_Texte[3, 4, 0] = @"&linear";
            Basis_Texte[3, 4, 1] = @"O movimento da bola muda" + System.Convert.ToChar(10) +
                                   @"linearmente (-> ?-Ajuda)";
            Basis_Texte[3, 4, 2] = @"O movimento da bola aumenta linearmente até o dobro da velocidade comum e depois cai linearmente até parar.";
            // 'd&ançando' takes access key a, the second letter.
            Basis_Texte[3, 5, 0] = @"d&ançando";
            Basis_Texte[3, 5, 1] = @"as bolas dançam a um" + System.Convert.ToChar(10) +
                                   @"programa interno (-> ?-Ajuda)";
            Basis_Texte[3, 5, 2] = @"Uma dança dura 120 segundos aproximadamente e constantemente ocorre periodicamente";
            Basis_Texte[3, 6, 0] = @"e&xponenc.";
            Basis_Texte[3, 6, 1] = @"O movimento da bola muda" + System.Convert.ToChar(10) +
                                   @"exponencialmente (-> ?-Ajuda)";
            Basis_Texte[3, 6, 2] = @"O movimento da bola aumenta exponencialmente até 2,24 vezes a velocidade comum e cai exponencialmente quase para uma paralisação.";
            Basis_Texte[3, 7, 0] = @"Ouvinte posição";
            Basis_Texte[3, 7, 1] = @"Sua posição como um ouvinte sem" + System.Convert.ToChar(10) +
                                   @"curso de espetáculo (-> texto de ajuda)";
            Basis_Texte[3, 8, 0] = @"Espectador posição";
            Basis_Texte[3, 8, 1] = @"Sua posição como um espectador com" + System.Convert.ToChar(10) +
                                   @"curso de espetáculo (-> texto de ajuda)";
            // '&Tela', element 9, with access key T.
            Basis_Texte[3, 9, 0] = @"&Tela";
            Basis_Texte[3, 9, 1] = @"Você está antes do anteparo";
            Basis_Texte[3, 10, 0] = @"&Meio do espaço";
            Basis_Texte[3, 10, 1] = @"Você está no meio do espacio";
            Basis_Texte[3, 11, 0] = @"&Elevador";
            Basis_Texte[3, 11, 1] = @"Você retrógrada dentro de dois segundos no quarto" + System.Convert.ToChar(10) +
                                    @"descendente e novamente de sobre  (-> ?-Ajuda)";
            Basis_Texte[3, 11, 2] = @"A velocidade do elevador pode ser alterada movendo o cursor sobre a janela do jogo ou usando a roda do mouse.";
            Basis_Texte[3, 12, 0] = @"Primeiro &bola";
            Basis_Texte[3, 12, 1] = @"Você está à posição do primeiro 3D-objecto gerado";
            Basis_Texte[3, 13, 0] = @"E&spetáculo curso";
            Basis_Texte[3, 13, 1] = @"Um botão apertado começa o espectáculo-curso." + System.Convert.ToChar(10) +
                                    @"Nesta ocasião muda o ouvinte- para o espectador posição.";
            Basis_Texte[3, 14, 0] = @"se&no";
            Basis_Texte[3, 14, 1] = @"O movimento da bola muda" + System.Convert.ToChar(10) +
                                    @"sinusoidalmente (-> ?-Ajuda)";
            Basis_Texte[3, 14, 2] = @"O movimento da bola aumenta sinusoidalmente até a velocidade comum e cai de novo sinusoidalmente a paralisação.";
            // 'Es&quina do espaço', element 15, with access key q.
            Basis_Texte[3, 15, 0] = @"Es&quina do espaço";
            Basis_Texte[3, 15, 1] = @"Você está em um canto da frente da sala";
            //
            // ---------------------- italienisch -------------------------------------------------------    
            //
            Basis_Texte[4, 0, 0] = @"Movimento delle palle";
            Basis_Texte[4, 0, 1] = @"Impostazioni per il movimento portate delle palle (-> testo di aiuto)";
            Basis_Texte[4, 0, 2] = @"Immissione dati la velocità comune per tutte le palle qui." + System.Convert.ToChar(10) +
                                   @"L'area ammissibile è da zero (interruzione) fino a 99." + System.Convert.ToChar(10) +
                                   @"Con i pulsanti di regolazione rapida, uno può selezionare solamente fino a dodici.";
            Basis_Texte[4, 1, 0] = @"&impulsivo";
            Basis_Texte[4, 1, 1] = @"Dopo che una collisione delle palle cambia" + System.Convert.ToChar(10) +
                                   @"il nuovo movimento- e la rotazione" + System.Convert.ToChar(10) +
                                   @"velocità impulsivamente (-> ?-Aiuto).";
            Basis_Texte[4, 1, 2] = @"Con un bottone pigiato impulsivo diviene casualmente la velocità per ogni palla individuale i 1/10- fino a 10/10-durate della velocità comune.";
            Basis_Texte[4, 2, 0] = @"&Gravità";
            Basis_Texte[4, 2, 1] = @"Col presente, il palla movimento è" + System.Convert.ToChar(10) +
                                   @"eseguito con gravità (-> ?-Aiuto).";
            Basis_Texte[4, 2, 2] = @"La forza della gravità è messa in col compilare-controllo sulla Base 2 pagina di dialogo.";
            Basis_Texte[4, 3, 0] = @"&dinamico";
            Basis_Texte[4, 3, 1] = @"Con la presente, il movimento della palla avviene" + System.Convert.ToChar(10) +
                                   @"lineare, esponenziale, sinusoidale o ballare.";
            Basis_Texte[4, 4, 0] = @"&lineare";
            Basis_Texte[4, 4, 1] = @"Il movimento della palla" + System.Convert.ToChar(10) +
                                   @"cambia linearmente (-> ?-Aiuto)";
            Basis_Texte[4, 4, 2] = @"Il movimento della palla aumenta linearmente fino al doppio della velocità comune e poi scende linearmente fino all'arresto.";
            Basis_Texte[4, 5, 0] = @"&ballando";
            Basis_Texte[4, 5, 1] = @"le palle ballano ad un programma" + System.Convert.ToChar(10) +
                                   @"interno (-> ?-Aiuto)";
            Basis_Texte[4, 5, 2] = @"Una danza dura 120 secondi approssimativamente e continuamente riva.";
            // 'esp&onenz.' takes access key o, while German, English and French use x in
            // 'e&xponent.' and Spanish and Portuguese use x in 'e&xponenc.'.
            Basis_Texte[4, 6, 0] = @"esp&onenz.";
            Basis_Texte[4, 6, 1] = @"Il movimento della palla cambia" + System.Convert.ToChar(10) +
                                   @"in modo esponenziale (-> ?-Aiuto)";
            Basis_Texte[4, 6, 2] = @"Il movimento della palla aumenta esponenzialmente fino a 2,24 volte la velocità comune e scende esponenzialmente quasi fino a fermarsi.";
            Basis_Texte[4, 7, 0] = @"Ascoltatore posizione";
            Basis_Texte[4, 7, 1] = @"La Sua posizione come un ascoltatore" + System.Convert.ToChar(10) +
                                   @"senza corso di show (-> testo di aiuto)";
            Basis_Texte[4, 8, 0] = @"Spettatore posizione";
            Basis_Texte[4, 8, 1] = @"La Sua posizione come un spettatore" + System.Convert.ToChar(10) +
                                   @"con corso di show (-> testo di aiuto)";
            // 'Sche&rmo' takes access key r inside the word.
            Basis_Texte[4, 9, 0] = @"Sche&rmo";
            Basis_Texte[4, 9, 1] = @"Si trova davanti al paravento";
            Basis_Texte[4, 10, 0] = @"&Medio della spazio";
            Basis_Texte[4, 10, 1] = @"Si trova in mezzo allo spazio";
            Basis_Texte[4, 11, 0] = @"&Ascensore";
            Basis_Texte[4, 11, 1] = @"Lei regredisce all'interno di due secondo nella spazio" + System.Convert.ToChar(10) +
                                    @"discendente e di nuovo da sopra (-> ?-Aiuto).";
            Basis_Texte[4, 11, 2] = @"La velocità dell'ascensore può essere modificata spostando il cursore sulla finestra di gioco o usando la rotellina del mouse.";
            Basis_Texte[4, 12, 0] = @"Prima &palla";
            Basis_Texte[4, 12, 1] = @"Lei è alla posizione della prima 3D-oggetto generata.";
            Basis_Texte[4, 13, 0] = @"S&how corso";
            Basis_Texte[4, 13, 1] = @"Un bottone pigiato avvia la show corso." + System.Convert.ToChar(10) +
                                    @"Su questa occasione l'ascoltatore-" + System.Convert.ToChar(10) +
                                    @"cambia alla spettatore posizio";
            Basis_Texte[4, 14, 0] = @"se&no";
            Basis_Texte[4, 14, 1] = @"Il movimento della palla cambia" + System.Convert.ToChar(10) +
                                    @"sinusoidalmente (-> ?-Aito)";
            Basis_Texte[4, 14, 2] = @"Il movimento della palla aumenta sinusoidalmente fino alla velocità comune e scende di nuovo sinusoidalmente fino all'arresto";
            Basis_Texte[4, 15, 0] = @"An&golo della spacio";
            Basis_Texte[4, 15, 1] = @"Sei in un angolo frontale della spazio";
            //
            // ------------------------- französisch -----------------------------------------------------
            //
            Basis_Texte[5, 0, 0] = @"Mouvement des balles";
            Basis_Texte[5, 0, 1] = @"Réglages au mouvement cours des boules (-> texte d'aide)";
            Basis_Texte[5, 0, 2] = @"Administrez la vitesse commune pour toutes les balles ici." + System.Convert.ToChar(10) +
                                   @"Le domaine admissible est de nul arrêt jusqu'à ce que 99." + System.Convert.ToChar(10) +
                                   @"Avec les boutons de spin, il peut être choisi jusque seulement douze.";
            Basis_Texte[5, 1, 0] = @"&impulsif";
            Basis_Texte[5, 1, 1] = @"Après qu'une collision des balles change" + System.Convert.ToChar(10) +
                                   @"le nouveau mouvement- et rotation" + System.Convert.ToChar(10) +
                                   @"vitesse par impulsion (-> ?-Aide).";
            Basis_Texte[5, 1, 2] = @"Avec une bouton pressé marquée impulsif devient la vitesse pour chaque de la balle individuel par hasard les 1/10 - jusqu'à 10/10 fois de la vitesse commune.";
            Basis_Texte[5, 2, 0] = @"&Gravité";
            Basis_Texte[5, 2, 1] = @"Par ici le mouvement de balle est sorti" + System.Convert.ToChar(10) +
                                   @"avec la gravitation (-> ?-Aide).";
            Basis_Texte[5, 2, 2] = @"La force de la gravité est mise dans avec l'éditez le contrôle sur la Base 2 page de dialogue.";
            Basis_Texte[5, 3, 0] = @"&dynamique";
            Basis_Texte[5, 3, 1] = @"Par la présente, le mouvement de la balle s'effectue" + System.Convert.ToChar(10) +
                                   @"linéaire, exponentielle, sinusoïdale ou dansant.";
            Basis_Texte[5, 4, 0] = @"&linéaire";
            Basis_Texte[5, 4, 1] = @"Le mouvement de la balle" + System.Convert.ToChar(10) +
                                   @"change linéairement (-> ?-Aide)";
            Basis_Texte[5, 4, 2] = @"le mouvement de la balle augmente linéairement jusqu'à deux fois plus vite que la vitesse normale, puis chute linéairement jusqu'à l'arrêt";
            // 'd&anser' takes access key a, like Portuguese 'd&ançando'.
            Basis_Texte[5, 5, 0] = @"d&anser";
            Basis_Texte[5, 5, 1] = @"les balles dansent sur un" + System.Convert.ToChar(10) +
                                   @"programme interne (-> ?-Aide)";
            Basis_Texte[5, 5, 2] = @"Une danse dure 120 secondes et se répète constamment.";
            Basis_Texte[5, 6, 0] = @"e&xponent.";
            Basis_Texte[5, 6, 1] = @"Le mouvement de la balle change" + System.Convert.ToChar(10) +
                                   @"de manière exponentielle (-> ?-Aide)";
            Basis_Texte[5, 6, 2] = @"Le mouvement de la balle augmente de manière exponentielle jusqu'à 2,24 fois la vitesse normale et presque s'immobilise de manière exponentielle.";
            Basis_Texte[5, 7, 0] = @"Auditeur place";
            Basis_Texte[5, 7, 1] = @"Votre place comme un auditeur sans" + System.Convert.ToChar(10) +
                                   @"cours du spectacle (-> texte d'aide).";
            Basis_Texte[5, 8, 0] = @"Spectateur place";
            Basis_Texte[5, 8, 1] = @"Votre place comme un spectateur avec" + System.Convert.ToChar(10) +
                                   @" cours du spectacle (-> texte d'aide).";
            // 'É&cran' puts the access key on c, right after the accented capital.
            Basis_Texte[5, 9, 0] = @"É&cran";
            Basis_Texte[5, 9, 1] = @"Vous trouvez devant le écran";
            Basis_Texte[5, 10, 0] = @"&Milieu de la pièce";
            Basis_Texte[5, 10, 1] = @"Vous trouvez au milieu de la pièce";
            Basis_Texte[5, 11, 0] = @"&Ascenseur";
            Basis_Texte[5, 11, 1] = @"Vous bougez dans de deux secondes dans la pièce" + System.Convert.ToChar(10) +
                                    @"vers le bas et encore d'en haut en arrière (-> ?-Aide).";
            Basis_Texte[5, 11, 2] = @"L'ascenseur vitesse peut être changée par un mouvement du curseur sur la fenêtre de jeu ou en utilisant la molette de la souris.";
            Basis_Texte[5, 12, 0] = @"Premier &balle";
            Basis_Texte[5, 12, 1] = @"Vous trouvez à la position du premier 3D-Objet ont produit.";
            Basis_Texte[5, 13, 0] = @"&Spectacle cours";
            Basis_Texte[5, 13, 1] = @"Un bouton pressé commence le spectacle cours." + System.Convert.ToChar(10) +
                                    @"À cette occasion l'auditeur- change à la spectateur place.";
            Basis_Texte[5, 14, 0] = @"si&nus";
            Basis_Texte[5, 14, 1] = @"Le mouvement de la balle change" + System.Convert.ToChar(10) +
                                    @"de façon sinusoïdale (-> ?-Aide)";
            Basis_Texte[5, 14, 2] = @"Le mouvement de la balle augmente de façon sinusoïdale jusqu'à la vitesse normale et retombe de manière sinusoïdale jusqu'à l'arrêt";
            Basis_Texte[5, 15, 0] = @"&Coin de la espace";
            Basis_Texte[5, 15, 1] = @"Vous êtes dans un coin avant de la pièce";
            //
            // Basis2_Texte
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Basis2_Texte[0, 0, 0] = @"Schwerkraftfaktor";
            Basis2_Texte[0, 0, 1] = @"Bestimmt die Stärke der Schwerkraft (-> ?-Hilfe)";
            Basis2_Texte[0, 0, 2] = @"die Ballbewegung wird nur mit einer gedrückten Taste auf der Basis 1-Dialogseite mit Schwerkraft ausgeführt.";
            Basis2_Texte[0, 1, 0] = @"Spielstand";
            // Elements 1, 2 and 3 (score group, high, current) share one identical long text in
            // every language, so a wording change should be applied to all three cells to keep
            // them consistent.
            Basis2_Texte[0, 1, 1] = @"Bei einem laufenden Reaktionsspiel wird hier die höchste und" + System.Convert.ToChar(10) +
                                    @"die aktuelle Anzahl der Bälle im Raum angezeigt.";
            Basis2_Texte[0, 2, 0] = @"Hoch";
            Basis2_Texte[0, 2, 1] = @"Bei einem laufenden Reaktionsspiel wird hier die höchste und" + System.Convert.ToChar(10) +
                                    @"die aktuelle Anzahl der Bälle im Raum angezeigt.";
            Basis2_Texte[0, 3, 0] = @"aktuell";
            Basis2_Texte[0, 3, 1] = @"Bei einem laufenden Reaktionsspiel wird hier die höchste und" + System.Convert.ToChar(10) +
                                    @"die aktuelle Anzahl der Bälle im Raum angezeigt.";
            // Element 4 titles the arrangement group. Elements 5 to 8 are its choices: random,
            // horizontal, vertical and diagonal. In German each of them has its access key on the
            // first letter.
            Basis2_Texte[0, 4, 0] = @"Ballanordnung";
            Basis2_Texte[0, 4, 1] = @"Hier wird die Startanordnung der Bälle ausgewählt";
            Basis2_Texte[0, 5, 0] = @"&zufällig";
            Basis2_Texte[0, 5, 1] = @"den Bällen wird von unten nach oben eine" + System.Convert.ToChar(10) +
                                    @"zufällige Position im Raum zugewiesen.";
            Basis2_Texte[0, 6, 0] = @"&waagerecht";
            Basis2_Texte[0, 6, 1] = @"die Bälle werden in horizontalen Raumebenen angeordnet";
            Basis2_Texte[0, 7, 0] = @"&senkrecht";
            Basis2_Texte[0, 7, 1] = @"die Bälle werden in vertikalen Raumebenen angeordnet";
            Basis2_Texte[0, 8, 0] = @"&diagonal";
            Basis2_Texte[0, 8, 1] = @"die Bälle werden diagonal im Raum platziert";
            // Element 9 titles the direction group. Its help describes X, Y and Z as the
            // components of a 3D arrow; for example, X=1, Y=0, Z=0 would point along X.
            Basis2_Texte[0, 9, 0] = @"Bewegungsrichtung";
            Basis2_Texte[0, 9, 1] = @"die Eingabefelder X, Y, Z bestimmen die" + System.Convert.ToChar(10) +
                                   @"Bewegungsrichtung der Bälle (-> ?-Hilfe).";
           Basis2_Texte[0, 9, 2] = @"X, Y, Z sind die Raumkoordinaten eines Pfeils (3D-Vektor) in der Größe von X, Y, Z";
            // 'zu&fällig' repeats the word of element 5 but moves the access key to f, so the two
            // random options on this page do not share z.
            Basis2_Texte[0, 10, 0] = @"zu&fällig";
            Basis2_Texte[0, 10, 1] = @"nach der Ballanordnung erhalten die Bälle" + System.Convert.ToChar(10) +
                                     @"eine zufällige Bewegungsrichtung.";
            // Element 11, acceleration sensor, with access key B. Its long text breaks into two
            // lines with a line feed.
            Basis2_Texte[0, 11, 0] = @"&Beschleunigungssensor";
            Basis2_Texte[0, 11, 1] = @"nach der Ballanordnung erhalten die Bälle" + System.Convert.ToChar(10) +
                                     @"die Bewegungsrichtung vom Beschleunigungssensor";
            //
            // ------------------------- english -----------------------------------------------------
            //
            Basis2_Texte[1, 0, 0] = @"Gravity factor";
            Basis2_Texte[1, 0, 1] = @"Fixed the strength of the gravity (-> ?-Help)";
            Basis2_Texte[1, 0, 2] = @"the ball movement is executed with gravity only with a pressed button on the Basis 1 dialog page.";
            Basis2_Texte[1, 1, 0] = @"Game score";
            Basis2_Texte[1, 1, 1] = @"With a current reaction game, the highest and the current" + System.Convert.ToChar(10) +
                                    @"number of the balls in the room is shown here.";
            Basis2_Texte[1, 2, 0] = @"High";
            Basis2_Texte[1, 2, 1] = @"With a current reaction game, the highest and the current" + System.Convert.ToChar(10) +
                                    @"number of the balls in the room is shown here.";
            Basis2_Texte[1, 3, 0] = @"actual";
            Basis2_Texte[1, 3, 1] = @"With a current reaction game, the highest and the current" + System.Convert.ToChar(10) +
                                    @"number of the balls in the room is shown here.";
            Basis2_Texte[1, 4, 0] = @"Ball arrangement";
            Basis2_Texte[1, 4, 1] = @"here, the start order of the balls is selected";
            // '&random' here and 'r&andom' in element 10 take r and a, so the two English random
            // options have distinct access keys.
            Basis2_Texte[1, 5, 0] = @"&random";
            Basis2_Texte[1, 5, 1] = @"the balls were assigned an accidental" + System.Convert.ToChar(10) +
                                    @"position in the room from below upward.";
            Basis2_Texte[1, 6, 0] = @"&horizontal";
            Basis2_Texte[1, 6, 1] = @"the balls become arranged in horizontal room planes";
            Basis2_Texte[1, 7, 0] = @"&vertical";
            Basis2_Texte[1, 7, 1] = @"the balls become arranged in vertical room planes";
            Basis2_Texte[1, 8, 0] = @"&diagonally";
            Basis2_Texte[1, 8, 1] = @"the balls become placed in the room diagonally";
            Basis2_Texte[1, 9, 0] = @"Direction of movement";
            Basis2_Texte[1, 9, 1] = @"the input fields X, Y, Z determine the" + System.Convert.ToChar(10) +
                                    @"movement direction of the balls (-> ?-Help).";
            Basis2_Texte[1, 9, 2] = @"X, Y, Z are the room coordinates of an arrow (3D-vector) in the size of X, Y, Z.";
            Basis2_Texte[1, 10, 0] = @"r&andom";
            Basis2_Texte[1, 10, 1] = @"after the ball arrangement, the balls get" + System.Convert.ToChar(10) +
                                     @"an accidental direction of movement.";
            // 'A&cceleration sensor' takes access key c.
            Basis2_Texte[1, 11, 0] = @"A&cceleration sensor";
            Basis2_Texte[1, 11, 1] = @"after the ball arrangement, the balls get the direction" + System.Convert.ToChar(10) +
                                     @"of motion from the acceleration sensor";
            //
            // ---------------------- spanish -------------------------------------------------------    
            //
            Basis2_Texte[2, 0, 0] = @"Gravedad factor";
            Basis2_Texte[2, 0, 1] = @"Arregló la fuerza de la gravedad (-> ?-Ayuda)";
            Basis2_Texte[2, 0, 2] = @"el movimiento de la pelota sólo se ejecuta con la gravedad con un botón apretado en el página de diálogo basis 1.";
            Basis2_Texte[2, 1, 0] = @"Juego cuenta";
            Basis2_Texte[2, 1, 1] = @"Con un actual reacción juego, se muestran el más alto y" + System.Convert.ToChar(10) +
                                    @"el número actual de las pelotas en el cuarto aquí.";
            Basis2_Texte[2, 2, 0] = @"Alto";
            Basis2_Texte[2, 2, 1] = @"Con un actual reacción juego, se muestran el más alto y" + System.Convert.ToChar(10) +
                                    @"el número actual de las pelotas en el cuarto aquí.";
            Basis2_Texte[2, 3, 0] = @"real";
            Basis2_Texte[2, 3, 1] = @"Con un actual reacción juego, se muestran el más alto y" + System.Convert.ToChar(10) +
                                    @"el número actual de las pelotas en el cuarto aquí.";
            Basis2_Texte[2, 4, 0] = @"Pelota arreglo";
            Basis2_Texte[2, 4, 1] = @"aquí, el salida orden de las pelotas se selecciona";
            // '&fortuito' here and 'for&tuito' in element 10 take f and t.
            Basis2_Texte[2, 5, 0] = @"&fortuito";
            Basis2_Texte[2, 5, 1] = @"las pelotas se asignaron una posición accidental" + System.Convert.ToChar(10) +
                                    @"en el espacio de debajo ascendente.";
            Basis2_Texte[2, 6, 0] = @"&horizontal";
            Basis2_Texte[2, 6, 1] = @"las pelotas se colocan en horizontal espacio nivela";
            Basis2_Texte[2, 7, 0] = @"&vertical";
            Basis2_Texte[2, 7, 1] = @"las pelotas se colocan en vertical espacio nivela";
            Basis2_Texte[2, 8, 0] = @"&diagonalmente";
            Basis2_Texte[2, 8, 1] = @"las pelotas se ponen diagonalmente en el espacio";
            Basis2_Texte[2, 9, 0] = @"Dirección del movimiento";
            Basis2_Texte[2, 9, 1] = @"los campos de entrada X, Y, Z determinan la dirección" + System.Convert.ToChar(10) +
                                    @"de movimiento de las pelotas (-> ?-Ayuda).";
            Basis2_Texte[2, 9, 2] = @"X, Y, Z son las espacio coordenadas de una flecha (3D-vector) en el tamaño de X, Y, Z.";
            Basis2_Texte[2, 10, 0] = @"for&tuito";
            Basis2_Texte[2, 10, 1] = @"después del arreglo de la pelota, las pelotas consiguen" + System.Convert.ToChar(10) +
                                     @"una dirección accidental de movimiento.";
            // '&Sensor de aceleración' takes access key S.
            Basis2_Texte[2, 11, 0] = @"&Sensor de aceleración";
            Basis2_Texte[2, 11, 1] = @"después de la disposición de bola, tiene las bolas" + System.Convert.ToChar(10) +
                                     @"la dirección de movimiento de acelerómetro";
            //
            // ------------------------- portugiesisch -----------------------------------------------------
            //
            Basis2_Texte[3, 0, 0] = @"Gravidade fator";
            Basis2_Texte[3, 0, 1] = @"Fixou a força da gravidade (-> ?-Ajuda)";
            Basis2_Texte[3, 0, 2] = @"o movimento de bola só é executado com gravidade com um botão apertado no página de diálogo Basis 1.";
            Basis2_Texte[3, 1, 0] = @"Jogo contagem";
            Basis2_Texte[3, 1, 1] = @"Com um reação jogo atual, a pessoa mostra o mais" + System.Convert.ToChar(10) +
                                    @"alto e o número atual das bolas aqui no quarto.";
            Basis2_Texte[3, 2, 0] = @"Alto";
            Basis2_Texte[3, 2, 1] = @"Com um reação jogo atual, a pessoa mostra o mais" + System.Convert.ToChar(10) +
                                    @"alto e o número atual das bolas aqui no quarto.";
            Basis2_Texte[3, 3, 0] = @"atual";
            Basis2_Texte[3, 3, 1] = @"Com um reação jogo atual, a pessoa mostra o mais" + System.Convert.ToChar(10) +
                                    @"alto e o número atual das bolas aqui no quarto.";
            Basis2_Texte[3, 4, 0] = @"Bola arranjo";
            Basis2_Texte[3, 4, 1] = @"aqui, o começo ordem das bolas é selecionado";
            Basis2_Texte[3, 5, 0] = @"&fortuito";
            Basis2_Texte[3, 5, 1] = @"as bolas foram nomeadas uma posição" + System.Convert.ToChar(10) +
                                    @"acidental no espaço de abaixo superior.";
            Basis2_Texte[3, 6, 0] = @"&horizontal";
            Basis2_Texte[3, 6, 1] = @"as bolas são organizadas em espaço níveis horizontais";
            Basis2_Texte[3, 7, 0] = @"&vertical";
            Basis2_Texte[3, 7, 1] = @"as bolas são organizadas em espaço níveis verticais";
            Basis2_Texte[3, 8, 0] = @"&diagonalmente";
            Basis2_Texte[3, 8, 1] = @"as bolas são colocadas diagonalmente no espaço";
            Basis2_Texte[3, 9, 0] = @"Direção do movimento";
            Basis2_Texte[3, 9, 1] = @"os campos de introdução X, Y, Z determinam a" + System.Convert.ToChar(10) +
                                    @"direção de movimento das bolas (-> ?-Ajuda).";
            Basis2_Texte[3, 9, 2] = @"X, Y, Z são as espaço coordenadas de uma seta (3D-vetor) no tamanho de X, Y, Z.";
            Basis2_Texte[3, 10, 0] = @"for&tuito";
            Basis2_Texte[3, 10, 1] = @"depois do arranjo de bola, as bolas adquirem" + System.Convert.ToChar(10) +
                                     @"uma direção acidental de movimento.";
            Basis2_Texte[3, 11, 0] = @"&Sensor de aceleração";
            Basis2_Texte[3, 11, 1] = @"após o acordo bola tem as bolas a direção" + System.Convert.ToChar(10) +
                                     @"de movimento de acelerômetro";
            //
            // ---------------------- italienisch -------------------------------------------------------    
            //
            Basis2_Texte[4, 0, 0] = @"Gravità fattore";
            Basis2_Texte[4, 0, 1] = @"Riparò la forza della gravità (-> ?-Aiuto)";
            Basis2_Texte[4, 0, 2] = @"il movimento di palla è eseguito solamente con gravità con un bottone pigiato sulla pagina di dialogo Base 1.";
            Basis2_Texte[4, 1, 0] = @"Situazione di gioco";
            Basis2_Texte[4, 1, 1] = @"Con una reazione gioco corrente, il più alto ed il numero" + System.Convert.ToChar(10) +
                                    @"corrente delle palle nella stanza è mostrato qui.";
            Basis2_Texte[4, 2, 0] = @"Alto";
            Basis2_Texte[4, 2, 1] = @"Con una reazione gioco corrente, il più alto ed il numero" + System.Convert.ToChar(10) +
                                    @"corrente delle palle nella stanza è mostrato qui.";
            Basis2_Texte[4, 3, 0] = @"attuale";
            Basis2_Texte[4, 3, 1] = @"Con una reazione gioco corrente, il più alto ed il numero" + System.Convert.ToChar(10) +
                                    @"corrente delle palle nella stanza è mostrato qui.";
            Basis2_Texte[4, 4, 0] = @"Palla sistemazione";
            Basis2_Texte[4, 4, 1] = @"qui, la cominciare ordine delle palle è selezionata";
            Basis2_Texte[4, 5, 0] = @"&casuale";
            Basis2_Texte[4, 5, 1] = @"le palle furono assegnate una posizione fortuita" + System.Convert.ToChar(10) +
                                    @"nella stanza da sotto diretto verso l'alto";
            Basis2_Texte[4, 6, 0] = @"&orizzontale";
            Basis2_Texte[4, 6, 1] = @"le palle sono sistemate in stanza livelli orizzontali";
            Basis2_Texte[4, 7, 0] = @"&verticale";
            Basis2_Texte[4, 7, 1] = @"le palle sono sistemate in stanza livelli verticali";
            Basis2_Texte[4, 8, 0] = @"&diagonalmente";
            Basis2_Texte[4, 8, 1] = @"le palle sono messe diagonalmente nella stanza";
            Basis2_Texte[4, 9, 0] = @"Direzione del movimento";
            Basis2_Texte[4, 9, 1] = @"i campi di input X, Y Z determina la direzione" + System.Convert.ToChar(10) +
                                    @"di movimento delle palle (-> ?-Aiuto).";
            Basis2_Texte[4, 9, 2] = @"X, Y Z è le spazio-coordinate di una freccia (3D-vettore) nella taglia di X, Y, Z.";
            // 'ca&suale' here against '&casuale' in element 5: s and c.
            Basis2_Texte[4, 10, 0] = @"ca&suale";
            Basis2_Texte[4, 10, 1] = @"dopo la sistemazione di palla, le palle trovano" + System.Convert.ToChar(10) +
                                     @"una direzione fortuita di movimento.";
            Basis2_Texte[4, 11, 0] = @"&Sensore di accelerazione";
            Basis2_Texte[4, 11, 1] = @"dopo il concordato palla prende di palle" + System.Convert.ToChar(10) +
                                     @"la direzione movimento da accelerometro";
            //
            // ------------------------- französisch -----------------------------------------------------
            //
            Basis2_Texte[5, 0, 0] = @"Gravité facteur";
            Basis2_Texte[5, 0, 1] = @"A arrangé la force de la gravité (-> ?-Aide)";
            Basis2_Texte[5, 0, 2] = @"le mouvement de la balle est exécuté avec gravité avec un bouton pressé sur la Base 1 page de dialogue seulement.";
            Basis2_Texte[5, 1, 0] = @"Score de jeu";
            Basis2_Texte[5, 1, 1] = @"Avec un réaction jeu courant, le plus haut et le nombre" + System.Convert.ToChar(10) +
                                    @"courant des balles dans la pièce est montré ici.";
            Basis2_Texte[5, 2, 0] = @"Haut";
            Basis2_Texte[5, 2, 1] = @"Avec un réaction jeu courant, le plus haut et le nombre" + System.Convert.ToChar(10) +
                                    @"courant des balles dans la pièce est montré ici.";
            Basis2_Texte[5, 3, 0] = @"réel";
            Basis2_Texte[5, 3, 1] = @"Avec un réaction jeu courant, le plus haut et le nombre" + System.Convert.ToChar(10) +
                                    @"courant des balles dans la pièce est montré ici.";
            Basis2_Texte[5, 4, 0] = @"Balle arrangement";
            Basis2_Texte[5, 4, 1] = @"ici, le début ordre des balles est sélectionné";
            Basis2_Texte[5, 5, 0] = @"&fortuit";
            Basis2_Texte[5, 5, 1] = @"les balles ont été assignées une place accidentelle" + System.Convert.ToChar(10) +
                                    @"dans la pièce de dessous de bas en haut.";
            Basis2_Texte[5, 6, 0] = @"&horizontal";
            Basis2_Texte[5, 6, 1] = @"les balles sont arrangées dans les niveaux de pièce horizontaux";
            Basis2_Texte[5, 7, 0] = @"&vertical";
            Basis2_Texte[5, 7, 1] = @"les balles sont arrangées dans les niveaux de pièce verticaux";
            Basis2_Texte[5, 8, 0] = @"&diagonalement";
            Basis2_Texte[5, 8, 1] = @"les balles sont placées dans la pièce diagonalement";
            Basis2_Texte[5, 9, 0] = @"La direction du mouvement";
            Basis2_Texte[5, 9, 1] = @"Les champs d'entrée X, Y, Z déterminent la direction" + System.Convert.ToChar(10) +
                                    @"du mouvement des balles (-> ?-Aide).";
            Basis2_Texte[5, 9, 2] = @"X, Y, Z sont les coordonnées de pièce d'une flèche (3D-vecteur) dans la dimension de X, Y, Z.";
            // 'for&tuit' takes t, while element 5 '&fortuit' takes f.
            Basis2_Texte[5, 10, 0] = @"for&tuit";
            Basis2_Texte[5, 10, 1] = @"après l'arrangement de la balle, les balles obtiennent" + System.Convert.ToChar(10) +
                                     @"une direction accidentelle de mouvement.";
            Basis2_Texte[5, 11, 0] = @"&Capteur d'accélération";
            Basis2_Texte[5, 11, 1] = @"après l'arrangement de balle a des balles" + System.Convert.ToChar(10) +
                                     @"la direction de mouvement de l'accéléromètre";
            //
            // Grafik_Texte
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Grafik_Texte[0, 0, 0] = @"Raumgrafik";
            Grafik_Texte[0, 0, 1] = @"bestimmt die Hintergrundgrafik";
            Grafik_Texte[0, 1, 0] = @"3D-Objekte";
            Grafik_Texte[0, 1, 1] = @"bestimmt die Form der Bälle im Raum";
            Grafik_Texte[0, 2, 0] = @"F&ußbälle";                // Dialogelement Fußbälle im Raum
            Grafik_Texte[0, 2, 1] = @"";
            Grafik_Texte[0, 3, 0] = @"Ku&geln";                  // Dialogelement Kugeln im Raum
            Grafik_Texte[0, 3, 1] = @"";
            Grafik_Texte[0, 4, 0] = @"&Handbälle";                  // Dialogelement Handbälle im Raum
            Grafik_Texte[0, 4, 1] = @"";
            // Element 5, ambient light, has no ampersand and so no access key; its long text is
            // one line.
            Grafik_Texte[0, 5, 0] = @"Umgebungslicht";
            Grafik_Texte[0, 5, 1] = @"diese Einstellung bestimmt die Lichtstärke für den Raum";
            // Per its long text, the sensor option applies only where a sensor is present.
            Grafik_Texte[0, 6, 0] = @"&Sensor";
            Grafik_Texte[0, 6, 1] = @"wenn vorhanden, bestimmt ein Sensor die Lichtstärke für den Raum";
            //
            // ------------------------- english -----------------------------------------------------
            //
            Grafik_Texte[1, 0, 0] = @"Room graphic";
            Grafik_Texte[1, 0, 1] = @"determines the background graphic";
            Grafik_Texte[1, 1, 0] = @"3D-Objects";
            Grafik_Texte[1, 1, 1] = @"determines the form of the balls in the room";
            Grafik_Texte[1, 2, 0] = @"&Footballs";             // Dialogelement Fußbälle im Raum
            Grafik_Texte[1, 2, 1] = @"";
            Grafik_Texte[1, 3, 0] = @"&Balls";                  // Dialogelement Kugeln im Raum
            Grafik_Texte[1, 3, 1] = @"";
            Grafik_Texte[1, 4, 0] = @"&Handballs";              // Dialogelement Handbälle im Raum
            Grafik_Texte[1, 4, 1] = @"";
            Grafik_Texte[1, 5, 0] = @"Ambient light";
            Grafik_Texte[1, 5, 1] = @"this setting determines the light intensity for the room";
            Grafik_Texte[1, 6, 0] = @"&Sensor";
            Grafik_Texte[1, 6, 1] = @"if available, a sensor determines the light intensity for the room";
            //
            // ------------------------- spanish -----------------------------------------------------
            //
            Grafik_Texte[2, 0, 0] = @"Espacio gráfico";
            Grafik_Texte[2, 0, 1] = @"determina la gráfico del fondo";
            Grafik_Texte[2, 1, 0] = @"3D-objetos";
            Grafik_Texte[2, 1, 1] = @"determina la forma de las pelotas en el espacio";
            Grafik_Texte[2, 2, 0] = @"&Fútboles";             // Dialogelement Fußbälle im Raum
            Grafik_Texte[2, 2, 1] = @"";
            Grafik_Texte[2, 3, 0] = @"&Bolas";                  // Dialogelement Kugeln im Raum
            Grafik_Texte[2, 3, 1] = @"";
            Grafik_Texte[2, 4, 0] = @"B&alonmano";              // Dialogelement Handbälle im Raum
            Grafik_Texte[2, 4, 1] = @"";
            Grafik_Texte[2, 5, 0] = @"Luz ambiental";
            Grafik_Texte[2, 5, 1] = @"este ajuste determina la intensidad de la luz para el espacio";
            Grafik_Texte[2, 6, 0] = @"&Sensor";
            Grafik_Texte[2, 6, 1] = @"si está disponible, un sensor determina la intensidad de la luz para el espacio";
            //
            // ------------------------- portugiesisch -----------------------------------------------------
            //
            Grafik_Texte[3, 0, 0] = @"Espaço gráfico";
            Grafik_Texte[3, 0, 1] = @"determina a gráfico de fundo";
            Grafik_Texte[3, 1, 0] = @"3D-objetos";
            Grafik_Texte[3, 1, 1] = @"determina a forma das bolas no quarto";
            Grafik_Texte[3, 2, 0] = @"&Futebóis";             // Dialogelement Fußbälle im Raum
            Grafik_Texte[3, 2, 1] = @"";
            Grafik_Texte[3, 3, 0] = @"&Bolas";                  // Dialogelement Kugeln im Raum
            Grafik_Texte[3, 3, 1] = @"";
            Grafik_Texte[3, 4, 0] = @"&Handebol";               // Dialogelement Handbälle im Raum
            Grafik_Texte[3, 4, 1] = @"";
            Grafik_Texte[3, 5, 0] = @"Luz ambiental";
            Grafik_Texte[3, 5, 1] = @"essa configuração determina a intensidade da luz para o espaço";
            Grafik_Texte[3, 6, 0] = @"&Sensor";
            Grafik_Texte[3, 6, 1] = @"se estiver disponível, um sensor para determinar a intensidade de luz para o espaço";
            //
            // ------------------------- italienisch -----------------------------------------------------
            //
            Grafik_Texte[4, 0, 0] = @"Spazio grafico";
            Grafik_Texte[4, 0, 1] = @"determina la sfondo grafico";
            Grafik_Texte[4, 1, 0] = @"3D-oggetti";
            Grafik_Texte[4, 1, 1] = @"determina la forma delle palle nella spacio";
            Grafik_Texte[4, 2, 0] = @"&Calcio";             // Dialogelement Fußbälle im Raum
            Grafik_Texte[4, 2, 1] = @"";
            Grafik_Texte[4, 3, 0] = @"&Palle";                  // Dialogelement Kugeln im Raum
            Grafik_Texte[4, 3, 1] = @"";
            // 'Palla&mano' takes access key m, so it does not share P with '&Palle' in element 3.
            Grafik_Texte[4, 4, 0] = @"Palla&mano";               // Dialogelement Handbälle im Raum
            Grafik_Texte[4, 4, 1] = @"";
            Grafik_Texte[4, 5, 0] = @"Luce ambientale";
            Grafik_Texte[4, 5, 1] = @"Questa impostazione determina l'intensità della luce per lo spazio";
            Grafik_Texte[4, 6, 0] = @"&Sensor";
            Grafik_Texte[4, 6, 1] = @"se disponibile, un sensore determina l'intensità della luce per lo spazio";
            //
            // ------------------------- französisch -----------------------------------------------------
            //
            Grafik_Texte[5, 0, 0] = @"Espace graphique";
            Grafik_Texte[5, 0, 1] = @"détermine le graphique d'arrière-plan";
            Grafik_Texte[5, 1, 0] = @"3D objets";
            Grafik_Texte[5, 1, 1] = @"détermine la forme des balles dans la pièce";
            Grafik_Texte[5, 2, 0] = @"&Footballs";              // Dialogelement Fußbälle im Raum
            Grafik_Texte[5, 2, 1] = @"";
            Grafik_Texte[5, 3, 0] = @"&Boules";                 // Dialogelement Kugeln im Raum
            Grafik_Texte[5, 3, 1] = @"";
            Grafik_Texte[5, 4, 0] = @"&Handballs";               // Dialogelement Handbälle im Raum
            Grafik_Texte[5, 4, 1] = @"";
            Grafik_Texte[5, 5, 0] = @"Lumière ambiante";
            Grafik_Texte[5, 5, 1] = @"ce réglage détermine l'intensité lumineuse de l'espace";
            // The French sensor label 'Capteur' has no ampersand, so unlike the other five blocks
            // it carries no access key.
            Grafik_Texte[5, 6, 0] = @"Capteur";
            Grafik_Texte[5, 6, 1] = @"si disponible, un capteur détermine l'intensité lumineuse de l'espace";
            //
            // Grafik2_Texte
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Grafik2_Texte[0, 0, 0] = @"Ballanzahl";
            Grafik2_Texte[0, 0, 1] = @"bestimmt die Anzahl der Bälle im Raum";
            Grafik2_Texte[0, 1, 0] = @"Ballgröße";
            Grafik2_Texte[0, 1, 1] = @"bestimmt die Größe der Bälle im Raum";
            Grafik2_Texte[0, 2, 0] = @"&variabel";
            Grafik2_Texte[0, 2, 1] = @"bestimmt eine variable Größe der Bälle";
            Grafik2_Texte[0, 3, 0] = @"Raumgröße";
            Grafik2_Texte[0, 3, 1] = @"bestimmt die Größe und Tiefe des Raumes";
            Grafik2_Texte[0, 4, 0] = @"Ballrotation";
            Grafik2_Texte[0, 4, 1] = @"Einstellungen zur Umdrehung der Bälle";
            // 'U / 4 s' is revolutions per four seconds. Per this text, a value of 2 means two
            // turns in 4 s, or half a turn per second.
            Grafik2_Texte[0, 5, 0] = @"U / 4 s";
            Grafik2_Texte[0, 5, 1] = @"bestimmt die Anzahl der Umdrehungen in vier Sekunden";
            // Element 6, per-ball random rotation count, with access key z.
            Grafik2_Texte[0, 6, 0] = @"&zufällig";
            Grafik2_Texte[0, 6, 1] = @"für jeden Ball ist die Anzahl der Umdrehungen zufällig";
            // Element 7 titles the axes group. Elements 8, 9 and 10 are the plain letters X, Y and
            // Z in every language, with no ampersand, so these three labels have no access keys.
            Grafik2_Texte[0, 7, 0] = @"Achsen";
            Grafik2_Texte[0, 7, 1] = @"bestimmt die Drehachsen der Bälle";
            Grafik2_Texte[0, 8, 0] = @"X";
            Grafik2_Texte[0, 8, 1] = @"der Ball rotiert um seine X-Achse";
            Grafik2_Texte[0, 9, 0] = @"Y";
            Grafik2_Texte[0, 9, 1] = @"der Ball rotiert um seine Y-Achse";
            Grafik2_Texte[0, 10, 0] = @"Z";
            Grafik2_Texte[0, 10, 1] = @"der Ball rotiert um seine Z-Achse";
            // '&Formgröße', element 11, takes access key F. Its long text ties the form size to
            // the XY room size.
            Grafik2_Texte[0, 11, 0] = @"&Formgröße";
            Grafik2_Texte[0, 11, 1] = @"die XY-Raumgröße ist die Formgröße";
            // Element 12, '&Raumrotation', has an access key, while element 13 uses the same word
            // without an ampersand as the title of the room-rotation settings. Element 14 gives
            // that rotation's rate.
            Grafik2_Texte[0, 12, 0] = @"&Raumrotation";
            Grafik2_Texte[0, 12, 1] = @"der Showraum rotiert mit den obigen Einstellungen";
            Grafik2_Texte[0, 13, 0] = @"Raumrotation";
            Grafik2_Texte[0, 13, 1] = @"Einstellungen zur Umdrehung des Showraums";
            // 'U / 8 s' is room revolutions per eight seconds. A value of 1 means 360 degrees in 8
            // s, that is 45 degrees per second; a value of 2 gives 90.
            Grafik2_Texte[0, 14, 0] = @"U / 8 s";
            Grafik2_Texte[0, 14, 1] = @"die Anzahl der Raumumdrehungen in acht Sekunden";
            // Element 15 reuses the word of Basis_Texte element 1, '&impulsiv', but here its long
            // text concerns a ball's motion after touching a wall.
            Grafik2_Texte[0, 15, 0] = @"&impulsiv";
            Grafik2_Texte[0, 15, 1] = @"nach einem Wandkontakt bewegt sich der Ball impulsiv weiter";
            //
            // ------------------------- english -----------------------------------------------------
            //
            Grafik2_Texte[1, 0, 0] = @"Ball number";
            Grafik2_Texte[1, 0, 1] = @"determines the number of the balls in the room";
            Grafik2_Texte[1, 1, 0] = @"Ball size";
            Grafik2_Texte[1, 1, 1] = @"determines the size of the balls in the room";
            Grafik2_Texte[1, 2, 0] = @"&variable";
            Grafik2_Texte[1, 2, 1] = @"determines a variable size of the balls";
            Grafik2_Texte[1, 3, 0] = @"Space size";
            Grafik2_Texte[1, 3, 1] = @"determines the size and depth of the space";
            Grafik2_Texte[1, 4, 0] = @"Ball rotation";
            Grafik2_Texte[1, 4, 1] = @"settings to the rotation of the balls";
            // English uses R for rotations where German uses U; the spacing 'R / 4 s' matches the
            // German layout.
            Grafik2_Texte[1, 5, 0] = @"R / 4 s";
            Grafik2_Texte[1, 5, 1] = @"determines the number of the rotations in four seconds";
            // English 'random' has no ampersand, while German '&zufällig' in the same cell has
            // access key z.
            Grafik2_Texte[1, 6, 0] = @"random";
            Grafik2_Texte[1, 6, 1] = @"the number of the rotations is fortuitous for each ball";
            Grafik2_Texte[1, 7, 0] = @"Axis";
            Grafik2_Texte[1, 7, 1] = @"determines the rotation axes of the balls";
            Grafik2_Texte[1, 8, 0] = @"X";
            Grafik2_Texte[1, 8, 1] = @"the ball rotates about its X-axis";
            Grafik2_Texte[1, 9, 0] = @"Y";
            Grafik2_Texte[1, 9, 1] = @"the ball rotates about its Y-axis";
            Grafik2_Texte[1, 10, 0] = @"Z";
            Grafik2_Texte[1, 10, 1] = @"the ball rotates about its Z-axis";
            Grafik2_Texte[1, 11, 0] = @"&Form size";
            Grafik2_Texte[1, 11, 1] = @"the XY space size is the form size";
            Grafik2_Texte[1, 12, 0] = @"&Space rotation";
            Grafik2_Texte[1, 12, 1] = @"the space rotates with the above settings";
            Grafik2_Texte[1, 13, 0] = @"Space rotation";
            Grafik2_Texte[1, 13, 1] = @"settings for the rotation of the show space";
            Grafik2_Texte[1, 14, 0] = @"R / 8 s";
            Grafik2_Texte[1, 14, 1] = @"the number of revolutions of space in eight seconds";
            Grafik2_Texte[1, 15, 0] = @"&impulsive";
            Grafik2_Texte[1, 15, 1] = @"after a wall contact the ball moves impulsively further";
            //
            // ---------------------- spanish -------------------------------------------------------    
            //
            Grafik2_Texte[2, 0, 0] = @"Pelota número";
            Grafik2_Texte[2, 0, 1] = @"determina el número de las pelotas en el espacio";
            Grafik2_Texte[2, 1, 0] = @"Pelota tamaño";
            Grafik2_Texte[2, 1, 1] = @"determina el tamaño de las pelotas en el espacio";
            Grafik2_Texte[2, 2, 0] = @"&variable";
            Grafik2_Texte[2, 2, 1] = @"determina un tamaño inconstante de las pelotas";
            Grafik2_Texte[2, 3, 0] = @"Espacio tamaño";
            Grafik2_Texte[2, 3, 1] = @"Determina el tamaño y la profundidad del espacio";
            Grafik2_Texte[2, 4, 0] = @"Rotación de la bola";
            Grafik2_Texte[2, 4, 1] = @"Las escenas a la rotación de las pelotas";
            Grafik2_Texte[2, 5, 0] = @"R / 4 s";
            Grafik2_Texte[2, 5, 1] = @"determina el número de las rotaciones en cuatro segundos";
            // '&casual', element 6, with access key c.
            Grafik2_Texte[2, 6, 0] = @"&casual";
            Grafik2_Texte[2, 6, 1] = @"el número de las rotaciones es fortuito para cada pelota";
            Grafik2_Texte[2, 7, 0] = @"Ejes";
            Grafik2_Texte[2, 7, 1] = @"determina los hachas de la rotación de las pelotas";
            Grafik2_Texte[2, 8, 0] = @"X";
            Grafik2_Texte[2, 8, 1] = @"la pelota rueda sobre su X-eje";
            Grafik2_Texte[2, 9, 0] = @"Y";
            Grafik2_Texte[2, 9, 1] = @"la pelota rueda sobre su Y-eje";
            Grafik2_Texte[2, 10, 0] = @"Z";
            Grafik2_Texte[2, 10, 1] = @"la pelota rueda sobre su Z-eje";
            Grafik2_Texte[2, 11, 0] = @"&Forma tamaño";
            Grafik2_Texte[2, 11, 1] = @"el tamaño XY del espacio es el tamaño de la forma";
            Grafik2_Texte[2, 12, 0] = @"&Rotación del espacio";
            Grafik2_Texte[2, 12, 1] = @"el espacio gira con la configuración anterior";
            Grafik2_Texte[2, 13, 0] = @"Rotación del espacio";
            Grafik2_Texte[2, 13, 1] = @"Ajustes para la rotación del espectáculo espacio";
            Grafik2_Texte[2, 14, 0] = @"R / 8 s";
            Grafik2_Texte[2, 14, 1] = @"el número de revoluciones del espacio en ocho segundos";
            Grafik2_Texte[2, 15, 0] = @"&impulsiva";
            Grafik2_Texte[2, 15, 1] = @"después de un contacto de pared, la bola se mueve impulsivamente sobre";
            //
            // ------------------------- portugiesisch -----------------------------------------------------
            //
            Grafik2_Texte[3, 0, 0] = @"Bola número";
            Grafik2_Texte[3, 0, 1] = @"determina o número das bolas no quarto";
            Grafik2_Texte[3, 1, 0] = @"Bola tamanho";
            Grafik2_Texte[3, 1, 1] = @"determina o tomanho das bolas no quarto";
            Grafik2_Texte[3, 2, 0] = @"&variável";
            Grafik2_Texte[3, 2, 1] = @"determina um tamanho variável das bolas";
            Grafik2_Texte[3, 3, 0] = @"Espaço tamanho";
            Grafik2_Texte[3, 3, 1] = @"determina o tamanho e a profundidade do espaço";
            Grafik2_Texte[3, 4, 0] = @"Rotação de bola";
            Grafik2_Texte[3, 4, 1] = @"Colocações para a rotação das bolas";
            // The Portuguese rate label is 'R / 4s', with no space before s, unlike the other
            // blocks.
            Grafik2_Texte[3, 5, 0] = @"R / 4s";
            Grafik2_Texte[3, 5, 1] = @"determina o número das rotações em quatro segundos";
            Grafik2_Texte[3, 6, 0] = @"&fortuito";
            Grafik2_Texte[3, 6, 1] = @"o número das rotações é fortuito para cada bola";
            Grafik2_Texte[3, 7, 0] = @"Eixos";
            Grafik2_Texte[3, 7, 1] = @"determina os machados de rotação das bolas";
            Grafik2_Texte[3, 8, 0] = @"X";
            Grafik2_Texte[3, 8, 1] = @"a bola gira sobre seu X-eixo";
            Grafik2_Texte[3, 9, 0] = @"Y";
            Grafik2_Texte[3, 9, 1] = @"a bola gira sobre seu Y-eixo";
            Grafik2_Texte[3, 10, 0] = @"Z";
            Grafik2_Texte[3, 10, 1] = @"a bola gira sobre seu Z-eixo";
            Grafik2_Texte[3, 11, 0] = @"&Forma tamanho";
            Grafik2_Texte[3, 11, 1] = @"o tamanho XY do espaço é o tamanho da forma";
            Grafik2_Texte[3, 12, 0] = @"&Rotação de espaço";
            Grafik2_Texte[3, 12, 1] = @"o espaço gira com as configurações acima";
            Grafik2_Texte[3, 13, 0] = @"Rotação de espaço";
            Grafik2_Texte[3, 13, 1] = @"Definições para rodar o espaço mostra";
            Grafik2_Texte[3, 14, 0] = @"R / 8 s";
            Grafik2_Texte[3, 14, 1] = @"o número de rotações do espaço em oito segundo";
            Grafik2_Texte[3, 15, 0] = @"&impulsiva";
            Grafik2_Texte[3, 15, 1] = @"depois de um contato na parede, a bola se move impulsivamente";
            //
            // ------------------------- italienisch -----------------------------------------------------
            //
            Grafik2_Texte[4, 0, 0] = @"Palla numero";
            Grafik2_Texte[4, 0, 1] = @"determina il numero delle palle nella spazio";
            Grafik2_Texte[4, 1, 0] = @"Palla taglia";
            Grafik2_Texte[4, 1, 1] = @"determina il taglia delle palle nella spazio";
            Grafik2_Texte[4, 2, 0] = @"&variabile";
            Grafik2_Texte[4, 2, 1] = @"determina una taglia variabile delle palle";
            // 'Spazio dimens.' and 'Forma dimens.' in element 11 are abbreviated, while other
            // blocks write the size words in full.
            Grafik2_Texte[4, 3, 0] = @"Spazio dimens.";
            Grafik2_Texte[4, 3, 1] = @"determina la dimensione e la profondità dello spazio";
            Grafik2_Texte[4, 4, 0] = @"Rotazione della palla";
            Grafik2_Texte[4, 4, 1] = @"Collocazioni alla rotazione delle palle";
            Grafik2_Texte[4, 5, 0] = @"R / 4 s";
            Grafik2_Texte[4, 5, 1] = @"determina il numero delle rotazioni nel quattro secondo";
            Grafik2_Texte[4, 6, 0] = @"&casuale";
            Grafik2_Texte[4, 6, 1] = @"il numero delle rotazioni è fortuito per ogni palla";
            Grafik2_Texte[4, 7, 0] = @"Assi";
            Grafik2_Texte[4, 7, 1] = @"certamente gli assi di rotazione delle palle";
            Grafik2_Texte[4, 8, 0] = @"X";
            Grafik2_Texte[4, 8, 1] = @"la palla ruota sul suo X-asse";
            Grafik2_Texte[4, 9, 0] = @"Y";
            Grafik2_Texte[4, 9, 1] = @"la palla ruota sul suo Y-asse";
            Grafik2_Texte[4, 10, 0] = @"Z";
            Grafik2_Texte[4, 10, 1] = @"la palla ruota sul suo Z-asse";
            Grafik2_Texte[4, 11, 0] = @"&Forma dimens.";
            Grafik2_Texte[4, 11, 1] = @"la dimensione XY dello spazio è la dimensione della forma";
            Grafik2_Texte[4, 12, 0] = @"&Rotazione dello spazio";
            Grafik2_Texte[4, 12, 1] = @"lo spazio ruota con le impostazioni di cui sopra";
            Grafik2_Texte[4, 13, 0] = @"Rotazione dello spazio";
            Grafik2_Texte[4, 13, 1] = @"Impostazioni per ruotare lo spazio espositivo";
            Grafik2_Texte[4, 14, 0] = @"R / 8 s";
            Grafik2_Texte[4, 14, 1] = @"il numero di giri di spazio in otto secondi";
            Grafik2_Texte[4, 15, 0] = @"&impulsivo";
            Grafik2_Texte[4, 15, 1] = @"dopo un contatto della parete la palla si muove ulteriormente impulsivamente";
            //
            // ------------------------- französisch -----------------------------------------------------
            //
            Grafik2_Texte[5, 0, 0] = @"Balle nombre";
            Grafik2_Texte[5, 0, 1] = @"détermine le nombre des balles dans la pièce";
            Grafik2_Texte[5, 1, 0] = @"Balle dimension";
            Grafik2_Texte[5, 1, 1] = @"détermine le dimension des balles dans la pièce";
            Grafik2_Texte[5, 2, 0] = @"&variable";
            Grafik2_Texte[5, 2, 1] = @"détermine une dimension variable des balles";
            Grafik2_Texte[5, 3, 0] = @"Taille de l'espace";
            Grafik2_Texte[5, 3, 1] = @"détermine la taille et la profondeur de l'espace";
            Grafik2_Texte[5, 4, 0] = @"Rotation de la balle";
            Grafik2_Texte[5, 4, 1] = @"Cadres à la rotation des balles";
            Grafik2_Texte[5, 5, 0] = @"R / 4 s";
            Grafik2_Texte[5, 5, 1] = @"détermine le nombre des rotations en quatre secondes";
            // The French label 'fortuit' has no ampersand, so it carries no access key.
            Grafik2_Texte[5, 6, 0] = @"fortuit";
            Grafik2_Texte[5, 6, 1] = @"le nombre des rotations est fortuit pour chaque balle";
            Grafik2_Texte[5, 7, 0] = @"Axes";
            Grafik2_Texte[5, 7, 1] = @"détermine les haches de la rotation des balles";
            Grafik2_Texte[5, 8, 0] = @"X";
            Grafik2_Texte[5, 8, 1] = @"la balle tourne au sujet de son X-Axis";
            Grafik2_Texte[5, 9, 0] = @"Y";
            Grafik2_Texte[5, 9, 1] = @"la balle tourne au sujet de son Y-Axis";
            Grafik2_Texte[5, 10, 0] = @"Z";
            Grafik2_Texte[5, 10, 1] = @"la balle tourne au sujet de son Z-Axis";
            Grafik2_Texte[5, 11, 0] = @"Taille de &forme";
            Grafik2_Texte[5, 11, 1] = @"la taille XY de l'espace est la taille de la forme";
            Grafik2_Texte[5, 12, 0] = @"&Rotation d'espace";
            Grafik2_Texte[5, 12, 1] = @"l'espace tourne avec les réglages ci-dessus";
            Grafik2_Texte[5, 13, 0] = @"Rotation d'espace";
            Grafik2_Texte[5, 13, 1] = @"Réglages pour faire tourner l'espace d'exposition";
            Grafik2_Texte[5, 14, 0] = @"R / 8 s";
            Grafik2_Texte[5, 14, 1] = @"le nombre de tours de l'espace en huit secondes";
            Grafik2_Texte[5, 15, 0] = @"&impulsif";
            Grafik2_Texte[5, 15, 1] = @"después de un contacto de pared, la bola se mueve impulsivamente sobre";
            //
            // Klang_Texte
            //
            // ------------------------- deutsch -----------------------------------------------------
            //
            Klang_Texte[0, 0, 0] = @"Klangthema";
            Klang_Texte[0, 0, 1] = @"Auswahl des Klangthemas";
            // '&Raum', the first theme, with access key R.
            Klang_Texte[0, 1, 0] = @"&Raum";
            Klang_Texte[0, 1, 1] = @"dumpfer Raumwandklang";
            Klang_Texte[0, 2, 0] = @"&Tastatur";
            Klang_Texte[0, 2, 1] = @"Bedienung der Tastatur";
            Klang_Texte[0, 3, 0] = @"&Urwald";
            Klang_Texte[0, 3, 1] = @"im Urwald";
            Klang_Texte[0, 4, 0] = @"&Meer im Sturm";
            Klang_Texte[0, 4, 1] = @"im Sturm des Meeres";
            Klang_Texte[0, 5, 0] = @"&Billard";
            Klang_Texte[0, 5, 1] = @"beim Billardspiel";
            Klang_Texte[0, 6, 0] = @"&Psycho";
            Klang_Texte[0, 6, 1] = @"psychologische Aussagen";
            Klang_Texte[0, 7, 0] = @"&Orchester";
            Klang_Texte[0, 7, 1] = @"verschiedene Musikinstrumente";
            Klang_Texte[0, 8, 0] = @"&Klavier";
            Klang_Texte[0, 8, 1] = @"mehrere Klaviertasten";
            Klang_Texte[0, 9, 0] = @"&Geige/Gitarre";
            Klang_Texte[0, 9, 1] = @"Geigen- und Gitarrenklang";
            Klang_Texte[0, 10, 0] = @"&Wald";
            Klang_Texte[0, 10, 1] = @"im Wald";
            // 'Bauern&hof' and 'Glock&en' place their access keys inside the word, on h and e.
            Klang_Texte[0, 11, 0] = @"Bauern&hof";
            Klang_Texte[0, 11, 1] = @"auf dem Bauernhof";
            Klang_Texte[0, 12, 0] = @"Glock&en";
            Klang_Texte[0, 12, 1] = @"Glockengeläut";
            Klang_Texte[0, 13, 0] = @"&Natur";
            Klang_Texte[0, 13, 1] = @"natürliche Klänge";
            // German 'Wilder Westen' has no ampersand; W is already taken by '&Wald' in element
            // 10.
            Klang_Texte[0, 14, 0] = @"Wilder Westen";
            Klang_Texte[0, 14, 1] = @"reitende und schießende Cowboys";
            // 'Klang &aus' puts the access key on the second word, a.
            Klang_Texte[0, 15, 0] = @"Klang &aus";
            Klang_Texte[0, 15, 1] = @"keine Klangausgabe";
            // '&3D-Klang' uses the digit 3 as its access key.
            Klang_Texte[0, 16, 0] = @"&3D-Klang";
            Klang_Texte[0, 16, 1] = @"Raumklang";
            // Element 17 is empty in both variants here and in every other language block.
            Klang_Texte[0, 17, 0] = @"";
            Klang_Texte[0, 17, 1] = @"";
            //
            // ------------------------- english -----------------------------------------------------
            //
            Klang_Texte[1, 0, 0] = @"Sound topic";
            Klang_Texte[1, 0, 1] = @"selecting the sound theme";
            Klang_Texte[1, 1, 0] = @"&Room";
            Klang_Texte[1, 1, 1] = @"dull room wall sound";
            Klang_Texte[1, 2, 0] = @"&Keyboard";
            Klang_Texte[1, 2, 1] = @"operating the keyboard";
            Klang_Texte[1, 3, 0] = @"&Jungle";
            Klang_Texte[1, 3, 1] = @"in the jungle";
            // 'stormy &Sea' puts its access key on the second word, S.
            Klang_Texte[1, 4, 0] = @"stormy &Sea";
            Klang_Texte[1, 4, 1] = @"Storm in the sea";
            Klang_Texte[1, 5, 0] = @"&Billiard";
            Klang_Texte[1, 5, 1] = @"Game of billiards";
            Klang_Texte[1, 6, 0] = @"&Psycho";
            Klang_Texte[1, 6, 1] = @"psychological statements";
            Klang_Texte[1, 7, 0] = @"&Orchestra";
            Klang_Texte[1, 7, 1] = @"various musical instruments";
            Klang_Texte[1, 8, 0] = @"P&iano";
            Klang_Texte[1, 8, 1] = @"several piano keys";
            Klang_Texte[1, 9, 0] = @"&Violin/Guitar";
            Klang_Texte[1, 9, 1] = @"Violin and guitar sound";
            Klang_Texte[1, 10, 0] = @"&Forest";
            Klang_Texte[1, 10, 1] = @"in the forest";
            Klang_Texte[1, 11, 0] = @"F&arm";
            Klang_Texte[1, 11, 1] = @"on a farm";
            Klang_Texte[1, 12, 0] = @"B&ells";
            Klang_Texte[1, 12, 1] = @"ringing of bells";
            Klang_Texte[1, 13, 0] = @"&Nature";
            Klang_Texte[1, 13, 1] = @"natural sounds";
            Klang_Texte[1, 14, 0] = @"&Wild West";
            Klang_Texte[1, 14, 1] = @"riding and shooting cowboys";
            Klang_Texte[1, 15, 0] = @"Sound o&ff";
            Klang_Texte[1, 15, 1] = @"without sound output";
            Klang_Texte[1, 16, 0] = @"&3D-Sound";
            Klang_Texte[1, 16, 1] = @"surround sound";
            Klang_Texte[1, 17, 0] = @"";
            Klang_Texte[1, 17, 1] = @"";
            //
            // ---------------------- spanish -------------------------------------------------------    
            //
            Klang_Texte[2, 0, 0] = @"Tema de sonido";
            Klang_Texte[2, 0, 1] = @"Selección del tema de sonido";
            Klang_Texte[2, 1, 0] = @"&Espacio";
            Klang_Texte[2, 1, 1] = @"sonido pared de la sala sin brillo";
            Klang_Texte[2, 2, 0] = @"&Teclado";
            Klang_Texte[2, 2, 1] = @"Uso del teclado";
            Klang_Texte[2, 3, 0] = @"&Jungla";
            Klang_Texte[2, 3, 1] = @"en la jungla";
            Klang_Texte[2, 4, 0] = @"&Mar en la tormenta";
            Klang_Texte[2, 4, 1] = @"tormentoso mar";
            Klang_Texte[2, 5, 0] = @"&Billar";
            Klang_Texte[2, 5, 1] = @"Juego de billar";
            Klang_Texte[2, 6, 0] = @"&Psycho";
            Klang_Texte[2, 6, 1] = @"estados psicológicos";
            Klang_Texte[2, 7, 0] = @"&Orquesta";
            Klang_Texte[2, 7, 1] = @"varios instrumentos musicales";
            Klang_Texte[2, 8, 0] = @"P&iano";
            Klang_Texte[2, 8, 1] = @"varias teclas de piano";
            // This literal has no @, so \n is the newline escape and the short label spans two
            // lines. In a verbatim @ string the same characters would stay a literal backslash and
            // n.
            Klang_Texte[2, 9, 0] = "&Violín/\nGuitarra";
            Klang_Texte[2, 9, 1] = @"Violín y el sonido de la guitarra";
            Klang_Texte[2, 10, 0] = @"B&osque";
            Klang_Texte[2, 10, 1] = @"en el bosque";
            Klang_Texte[2, 11, 0] = @"&Granja";
            Klang_Texte[2, 11, 1] = @"en una granja";
            Klang_Texte[2, 12, 0] = @"C&ampanas";
            Klang_Texte[2, 12, 1] = @"repique de campanas";
            Klang_Texte[2, 13, 0] = @"&Naturaleza";
            Klang_Texte[2, 13, 1] = @"sonidos naturales";
            Klang_Texte[2, 14, 0] = @"&Salvaje oeste";
            Klang_Texte[2, 14, 1] = @"montando y disparando vaqueros";
            // 'Soni&do parar' takes access key d inside the first word.
            Klang_Texte[2, 15, 0] = @"Soni&do parar";
            Klang_Texte[2, 15, 1] = @"sin salida de sonido";
            Klang_Texte[2, 16, 0] = @"&3D-Sonido";
            Klang_Texte[2, 16, 1] = @"sonido envolvente";
            Klang_Texte[2, 17, 0] = @"";
            Klang_Texte[2, 17, 1] = @"";
            //
            // ------------------------- portugiesisch -----------------------------------------------------
            //
            Klang_Texte[3, 0, 0] = @"Tema de som";
            Klang_Texte[3, 0, 1] = @"Selecionando o tema som";
            Klang_Texte[3, 1, 0] = @"&Espaço";
            Klang_Texte[3, 1, 1] = @"quarto maçante som parede";
            Klang_Texte[3, 2, 0] = @"&Teclado";
            Klang_Texte[3, 2, 1] = @"Operação do teclado";
            Klang_Texte[3, 3, 0] = @"&Selva";
            Klang_Texte[3, 3, 1] = @"na selva";
            Klang_Texte[3, 4, 0] = @"&Mar em tempestade";
            Klang_Texte[3, 4, 1] = @"Tempestade no mar";
            Klang_Texte[3, 5, 0] = @"&Carambola";
            Klang_Texte[3, 5, 1] = @"Jogo de bilhar";
            Klang_Texte[3, 6, 0] = @"&Psicósico";
            Klang_Texte[3, 6, 1] = @"declarações psicológicos";
            Klang_Texte[3, 7, 0] = @"&Orquestra";
            Klang_Texte[3, 7, 1] = @"vários instrumentos musicais";
            Klang_Texte[3, 8, 0] = @"P&iano";
            Klang_Texte[3, 8, 1] = @"várias teclas do piano";
            // Verbatim string with no line break, so the Portuguese label stays on one line,
            // unlike the Spanish, Italian and French labels of this element.
            Klang_Texte[3, 9, 0] = @"&Violino/Violão";
            Klang_Texte[3, 9, 1] = @"Violino e som de guitarra";
            Klang_Texte[3, 10, 0] = @"&Floresta";
            Klang_Texte[3, 10, 1] = @"na floresta";
            Klang_Texte[3, 11, 0] = @"F&azenda";
            Klang_Texte[3, 11, 1] = @"em uma fazenda";
            Klang_Texte[3, 12, 0] = @"&Sinos";
            Klang_Texte[3, 12, 1] = @"toque dos sinos";
            Klang_Texte[3, 13, 0] = @"&Natureza";
            Klang_Texte[3, 13, 1] = @"sons naturais";
            Klang_Texte[3, 14, 0] = @"&Selvagem oeste";
            Klang_Texte[3, 14, 1] = @"montando e atirando em cowboys";
            Klang_Texte[3, 15, 0] = @"Som &fora";
            Klang_Texte[3, 15, 1] = @"sem saída de som";
            Klang_Texte[3, 16, 0] = @"&3D-Som";
            Klang_Texte[3, 16, 1] = @"som surround";
            Klang_Texte[3, 17, 0] = @"";
            Klang_Texte[3, 17, 1] = @"";
            //
            // ------------------------- italienisch -----------------------------------------------------
            //
            Klang_Texte[4, 0, 0] = @"Tema suono";
            Klang_Texte[4, 0, 1] = @"Selezionando il tema del suono";
            Klang_Texte[4, 1, 0] = @"&Spazio";
            Klang_Texte[4, 1, 1] = @"muro del suono sordo stanza";
            Klang_Texte[4, 2, 0] = @"&Tastiera";
            Klang_Texte[4, 2, 1] = @"Utilizzo della tastiera";
            Klang_Texte[4, 3, 0] = @"&Giungla";
            Klang_Texte[4, 3, 1] = @"nella giungla";
            Klang_Texte[4, 4, 0] = @"&Mare in tempesta";
            Klang_Texte[4, 4, 1] = @"Tempesta nel mare";
            Klang_Texte[4, 5, 0] = @"&Biliardo";
            Klang_Texte[4, 5, 1] = @"gioco di biliardo";
            Klang_Texte[4, 6, 0] = @"&Psicopatico";
            Klang_Texte[4, 6, 1] = @"dichiarazioni psicologiche";
            Klang_Texte[4, 7, 0] = @"&Orchestra";
            Klang_Texte[4, 7, 1] = @"vari strumenti musicali";
            Klang_Texte[4, 8, 0] = @"P&ioanoforte";
            Klang_Texte[4, 8, 1] = @"diversi tasti del pianoforte";
            // Non-verbatim literal: \n splits the Italian label into two lines, as in the Spanish
            // block.
            Klang_Texte[4, 9, 0] = "&Violino/\nChitarra";
            Klang_Texte[4, 9, 1] = @"Violino e suono di chitarra";
            Klang_Texte[4, 10, 0] = @"&Foresta";
            Klang_Texte[4, 10, 1] = @"nella foresta";
            Klang_Texte[4, 11, 0] = @"Fa&ttoria";
            Klang_Texte[4, 11, 1] = @"in una fattoria";
            Klang_Texte[4, 12, 0] = @"&Campane";
            Klang_Texte[4, 12, 1] = @"suono delle campane";
            Klang_Texte[4, 13, 0] = @"&Natura";
            Klang_Texte[4, 13, 1] = @"suoni naturali";
            Klang_Texte[4, 14, 0] = @"Selvaggio &West";
            Klang_Texte[4, 14, 1] = @"cavalcando e sparando ai cowboys";
            Klang_Texte[4, 15, 0] = @"Suono &via";
            Klang_Texte[4, 15, 1] = @"senza uscita audio";
            Klang_Texte[4, 16, 0] = @"&3D-Suono";
            Klang_Texte[4, 16, 1] = @"audio surround";
            Klang_Texte[4, 17, 0] = @"";
            Klang_Texte[4, 17, 1] = @"";
            //
            // ------------------------- französisch -----------------------------------------------------
            //
            Klang_Texte[5, 0, 0] = @"Sujet de son";
            Klang_Texte[5, 0, 1] = @"Sélection du thème du son";
            Klang_Texte[5, 1, 0] = @"&Espace";
            Klang_Texte[5, 1, 1] = @"son mur de la salle terne";
            Klang_Texte[5, 2, 0] = @"&Clavier";
            Klang_Texte[5, 2, 1] = @"Utilisation du clavier";
            Klang_Texte[5, 3, 0] = @"&Jungle";
            Klang_Texte[5, 3, 1] = @"dans la jungle";
            Klang_Texte[5, 4, 0] = @"&Mer dans la tempête";
            Klang_Texte[5, 4, 1] = @"Tempête en mer";
            Klang_Texte[5, 5, 0] = @"&Billard";
            Klang_Texte[5, 5, 1] = @"jeu de billard";
            Klang_Texte[5, 6, 0] = @"&Psycho";
            Klang_Texte[5, 6, 1] = @"déclarations psychologiques";
            Klang_Texte[5, 7, 0] = @"&Orchestre";
            Klang_Texte[5, 7, 1] = @"divers instruments de musique";
            Klang_Texte[5, 8, 0] = @"P&iano";
            Klang_Texte[5, 8, 1] = @"plusieurs touches de piano";
            // Non-verbatim literal: \n splits the French label into two lines.
            Klang_Texte[5, 9, 0] = "&Violon/\nGuitare";
            Klang_Texte[5, 9, 1] = @"Violon et son de guitare";
            Klang_Texte[5, 10, 0] = @"&Forêt";
            Klang_Texte[5, 10, 1] = @"dans la forêt";
            Klang_Texte[5, 11, 0] = @"Fe&rme";
            Klang_Texte[5, 11, 1] = @"sur une ferme";
            Klang_Texte[5, 12, 0] = @"C&loches";
            Klang_Texte[5, 12, 1] = @"sonner les cloches";
            Klang_Texte[5, 13, 0] = @"&Nature";
            Klang_Texte[5, 13, 1] = @"sons naturels";
            Klang_Texte[5, 14, 0] = @"&Sauvage ouest";
            Klang_Texte[5, 14, 1] = @"équitation et tir cowboys";
            // 'Son &fermé' takes access key f on the second word.
            Klang_Texte[5, 15, 0] = @"Son &fermé";
            Klang_Texte[5, 15, 1] = @"sans sortie audio";
            Klang_Texte[5, 16, 0] = @"&3D-Son";
            Klang_Texte[5, 16, 1] = @"audio surround";
            // Last assignments of the constructor. After them every table is filled, and the only
            // null cells left are the unassigned help variants of Programm_Texte, Basis_Texte and
            // Basis2_Texte.
            Klang_Texte[5, 17, 0] = @"";
            Klang_Texte[5, 17, 1] = @"";
        }
    }
}
