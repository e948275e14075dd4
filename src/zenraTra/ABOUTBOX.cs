/*
 * Provides the shared info dialog, with a logo on the left and a bold product name and read-only
 * description on the right. UEBERDIALOG fills the name from BASIS_TEXTE for the given language and
 * exposes the description box so the caller can set its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Info-Dialog der Programme: Logo, Produktname und Beschreibung.
    /// </summary>
    [CLSCompliant(true)]
    public class ABOUTBOX : Form
    {
        public Label labelProductName;
        public PictureBox logoPictureBox;
        public TextBox textBoxDescription;
        private Button okButton;

        public ABOUTBOX()
        {
            logoPictureBox = new PictureBox { Location = new Point(12, 12), Size = new Size(160, 240), SizeMode = PictureBoxSizeMode.Zoom };
            // The bold font is built from the form's own font.
            labelProductName = new Label { Location = new Point(184, 12), Size = new Size(300, 20), Font = new Font(Font, FontStyle.Bold) };
            textBoxDescription = new TextBox { Location = new Point(184, 40), Size = new Size(300, 180), Multiline = true, ReadOnly = true,
                                               ScrollBars = ScrollBars.Vertical, TabStop = false };
            okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(409, 229), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { logoPictureBox, labelProductName, textBoxDescription, okButton });
            // The single OK button serves both Enter and Esc, and its DialogResult closes a modal
            // dialog.
            AcceptButton = CancelButton = okButton;
            ClientSize = new Size(496, 264);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>
    /// "über..." des Basisprogramms: derselbe Dialog mit dem Beschreibungstext.
    /// </summary>
    [CLSCompliant(true)]
    public class UEBERDIALOG : ABOUTBOX
    {
        public UEBERDIALOG(int User_Language)
        {
            // User_Language is one-based. For example, language 2 reads row 1, and column 0 holds
            // the product name.
            labelProductName.Text = BASIS_TEXTE.BasisTexte[User_Language - 1, 0];
        }

        /// <summary>
        /// Exposes the protected description box so callers such as the settings dialog can set its
        /// text.
        /// </summary>
        public TextBox Ueber_TextBox => textBoxDescription;
    }
}
