namespace zenraTra { public class BASIS_DIALOG : System.Windows.Forms.Form { public BASIS_DIALOG(BASIS_GLOBALS g){} } }
