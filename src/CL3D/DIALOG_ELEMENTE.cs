using System.Drawing;
using System.Windows.Forms;

namespace CL3D
{
	/// <summary>Anlegen der Steuerelemente für die Designer-Teile der CL3D-Dialoge.</summary>
	internal static class DIALOG_ELEMENTE
	{
		// legt ein Steuerelement an und fügt es dem Elternelement hinzu
		internal static T Neu<T>(Control Eltern, int X, int Y, int Breite, int Hoehe) where T : Control, new()
		{
			T c = new T();
			c.Location = new Point(X, Y);
			c.Size = new Size(Breite, Hoehe);
			Eltern.Controls.Add(c);
			return c;
		}

		// Rahmen der Dialoge: feste Größe, die Seiten oben, OK/Abbrechen/Hilfe unten; gibt das Seitenelement zurück
		internal static TabControl Rahmen(Form Dialog, string Text, out Button OK, out Button Abbrechen, out Button Hilfe)
		{
			Dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			Dialog.MaximizeBox = Dialog.MinimizeBox = false;
			Dialog.HelpButton = true;
			Dialog.ShowInTaskbar = false;
			Dialog.StartPosition = FormStartPosition.CenterParent;
			Dialog.ClientSize = new Size(416, 352);
			Dialog.Name = Dialog.GetType().Name;
			Dialog.Text = Text;
			TabControl Seiten = Neu<TabControl>(Dialog, 8, 8, 400, 300);
			OK = Neu<Button>(Dialog, 152, 316, 80, 26); OK.Text = "OK";
			Abbrechen = Neu<Button>(Dialog, 240, 316, 80, 26); Abbrechen.Text = "Abbrechen";
			Hilfe = Neu<Button>(Dialog, 328, 316, 80, 26); Hilfe.Text = "Hilfe";
			Dialog.AcceptButton = OK;
			Dialog.CancelButton = Abbrechen;
			return Seiten;
		}

		internal static VScrollBar Rollbalken(Control Eltern, int X, int Y, int Min, int Max)
		{
			VScrollBar sb = Neu<VScrollBar>(Eltern, X, Y, 17, 22);
			sb.Minimum = Min; sb.Maximum = Max; sb.SmallChange = 1; sb.LargeChange = 1;
			return sb;
		}
	}
}
