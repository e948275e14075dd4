/*
 * Builds a static lookup table of menu captions and their longer descriptions in six languages.
 * The constructor is the only code that fills it. The table is indexed by language, then by menu
 * entry, then by the kind of text. Because the array is static, its slots stay null until at least
 * one instance has been constructed. After that, any code can read the texts through the class
 * name without holding an instance.
 */
using System;

namespace CL3D
{
    /// <summary>
    /// Declares the type CLS-compliant. Its public surface, a string array and a parameterless
    /// constructor, uses only CLS types.
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFE3D_MENUE_TEXTE
    {
        /// <summary>
        /// Dimensions are 6 languages by 6 menu entries by 2 texts. Languages run German 0, English
        /// 1, Spanish 2, Portuguese 3, Italian 4, French 5. Text slot 0 is the caption and slot 1
        /// the description, so [1,5,0] is "&amp;End !". Indices outside 0..5, 0..5 and 0..1 throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[,,] CLife3DMenueTexte = new string[6,6, 2];

        /// <summary>
        /// Writes all 72 slots (6 languages × 6 entries × 2 texts). Each further construction
        /// rewrites the same shared strings rather than creating a separate copy.
        /// </summary>
        public CLIFE3D_MENUE_TEXTE()
        {
            // German block at language index 0. Every language block uses the same entry order:
            // cell input, sound output, generation 0, course dialog, representation dialog, exit.
            CLife3DMenueTexte[0, 0, 0] = "&Zelleneingabe";
            // Slot 1 holds the longer explanation for the caption in slot 0 of the same entry.
            // Each caption carries one ampersand before a letter, which menu controls
            // conventionally read as the access-key marker.
            CLife3DMenueTexte[0, 0, 1] = "ermöglicht die Eingabe von Zellen in die Generation";

            CLife3DMenueTexte[0, 1, 0] = "&Klangausgabe";
            CLife3DMenueTexte[0, 1, 1] = "startet die Klangausgabe für die Generation";

            CLife3DMenueTexte[0, 2, 0] = "&Generation 0 eingeben !";
            // Entry 2 pairs its generation 0 caption with a description of clearing every cell
            // from the field.
            CLife3DMenueTexte[0, 2, 1] = "löscht alle auf dem Spielfeld vorhandenen Zellen";

            CLife3DMenueTexte[0, 3, 0] = "&Ablauf...";
            // Captions ending in "..." (entries 3 and 4) are the ones described as opening a
            // dialog window.
            CLife3DMenueTexte[0, 3, 1] = "öffnet das Dialogfenster zum Ablauf der Generationen";

            CLife3DMenueTexte[0, 4, 0] = "&Darstellung...";
            CLife3DMenueTexte[0, 4, 1] = "öffnet das Dialogfenster zur Darstellung der Generationen";

            CLife3DMenueTexte[0, 5, 0] = "&Beenden !";
            CLife3DMenueTexte[0, 5, 1] = "beendet Universum des Lebens Klang";


            // English 

            CLife3DMenueTexte[1, 0, 0] = "Cell &input";
            // English block, language index 1. Reading [1, e, 1] gives the English description of
            // entry e.
            CLife3DMenueTexte[1, 0, 1] = "makes possible the input of cells in the generation";

            CLife3DMenueTexte[1, 1, 0] = "&Sound output";
            CLife3DMenueTexte[1, 1, 1] = "starts the sound output for the generation";

            CLife3DMenueTexte[1, 2, 0] = "&Generation 0 input !";
            CLife3DMenueTexte[1, 2, 1] = "deletes all present cells on the game field";

            CLife3DMenueTexte[1, 3, 0] = "&Course...";
            CLife3DMenueTexte[1, 3, 1] = "opens the dialog-window to the course of the generations";

            CLife3DMenueTexte[1, 4, 0] = "&Representation...";
            CLife3DMenueTexte[1, 4, 1] = "opens the dialog-window to the representation of the generations";

            CLife3DMenueTexte[1, 5, 0] = "&End !";
            CLife3DMenueTexte[1, 5, 1] = "terminates Universe of LIFE Sound";


            // Spanish

            CLife3DMenueTexte[2, 0, 0] = "Célula-&entrada";
            // Spanish block, language index 2, following the same six-entry order.
            CLife3DMenueTexte[2, 0, 1] = "las hechuras posible la entrada de células en la generación";

            CLife3DMenueTexte[2, 1, 0] = "&Sonido-rendimiento";
            CLife3DMenueTexte[2, 1, 1] = "las salidas el sonido-rendimiento para la generación";

            CLife3DMenueTexte[2, 2, 0] = "&Generación 0 entrada !";
            CLife3DMenueTexte[2, 2, 1] = "anula todas las células del presente en el campo juego";

            CLife3DMenueTexte[2, 3, 0] = "&Curso...";
            CLife3DMenueTexte[2, 3, 1] = "abre el diálogo-ventana al curso de las generaciones";

            CLife3DMenueTexte[2, 4, 0] = "&Representación...";
            CLife3DMenueTexte[2, 4, 1] = "abre el diálogo-ventana a la representación de las generaciones";

            CLife3DMenueTexte[2, 5, 0] = "&Extremo !";
            CLife3DMenueTexte[2, 5, 1] = "termina el Universo de VIDA Sonido";



            // Portuguese

            CLife3DMenueTexte[3, 0, 0] = "Cela-&introduzir";
            // Portuguese block, language index 3.
            CLife3DMenueTexte[3, 0, 1] = "torna possível a introduzir de celas na geração";

            CLife3DMenueTexte[3, 1, 0] = "&Som-produção";
            CLife3DMenueTexte[3, 1, 1] = "começos a som-produção da geração";

            CLife3DMenueTexte[3, 2, 0] = "&Geração 0 introduzir !";
            CLife3DMenueTexte[3, 2, 1] = "apaga todas as celas de presente no campo de jogo";

            CLife3DMenueTexte[3, 3, 0] = "&Curso...";
            CLife3DMenueTexte[3, 3, 1] = "abre o dialogar-janela ao curso das gerações";

            CLife3DMenueTexte[3, 4, 0] = "&Representação...";
            CLife3DMenueTexte[3, 4, 1] = "abre o dialogar-janela à representação das gerações";

            CLife3DMenueTexte[3, 5, 0] = "&Fim !";
            CLife3DMenueTexte[3, 5, 1] = "termina de Universo de VIDA Som";




            // Italian

            CLife3DMenueTexte[4, 0, 0] = "Cella-&entrata";
            // Italian block, language index 4.
            CLife3DMenueTexte[4, 0, 1] = "fa possibile l'immissione dati di celle nella generazione";

            CLife3DMenueTexte[4, 1, 0] = "&Suono-produzione";
            CLife3DMenueTexte[4, 1, 1] = "inizi la produzione di suono per la generazione";

            CLife3DMenueTexte[4, 2, 0] = "&Generazione 0 entrata !";
            CLife3DMenueTexte[4, 2, 1] = "cancella tutte le celle di presente sul campo gioco";

            CLife3DMenueTexte[4, 3, 0] = "&Corso...";
            CLife3DMenueTexte[4, 3, 1] = "apre la dialogo-finestra al corso delle generazioni";

            CLife3DMenueTexte[4, 4, 0] = "&Rappresentazione...";
            CLife3DMenueTexte[4, 4, 1] = "apre la dialogo-finestra alla rappresentazione delle generazioni";

            CLife3DMenueTexte[4, 5, 0] = "&Fine !";
            CLife3DMenueTexte[4, 5, 1] = "termina Universo della Vita Suono";




            // French

            CLife3DMenueTexte[5, 0, 0] = "Donnée de &cellule";
            // French block, language index 5. Here the ampersand sits on a later word, so entries
            // 0 and 1 get c and s as their marked letters.
            CLife3DMenueTexte[5, 0, 1] = "fait possible l'entrée de cellules dans la génération";

            CLife3DMenueTexte[5, 1, 0] = "Dépense de &son";
            CLife3DMenueTexte[5, 1, 1] = "démarre la sortie du son pour la génération";

            CLife3DMenueTexte[5, 2, 0] = "&Génération 0 entrée!";
            CLife3DMenueTexte[5, 2, 1] = "efface toutes les cellules du présent sur le champ de jeu";

            CLife3DMenueTexte[5, 3, 0] = "&Déroulement...";
            CLife3DMenueTexte[5, 3, 1] = "ouvre la dialogue fenêtre au cours des générations";

            CLife3DMenueTexte[5, 4, 0] = "&Représentation...";
            CLife3DMenueTexte[5, 4, 1] = "ouvre la dialogue fenêtre à la représentation des générations";

            CLife3DMenueTexte[5, 5, 0] = "&Fin !";
            // The last assignment fills [5,5,1], completing the table.
            CLife3DMenueTexte[5, 5, 1] = "termine le Univers de VIE Son";

        }
    }
}
