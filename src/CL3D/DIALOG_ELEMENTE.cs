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

		internal static VScrollBar Rollbalken(Control Eltern, int X, int Y, int Min, int Max)
		{
			VScrollBar sb = Neu<VScrollBar>(Eltern, X, Y, 17, 22);
			sb.Minimum = Min; sb.Maximum = Max; sb.SmallChange = 1; sb.LargeChange = 1;
			return sb;
		}
	}
}
