using System;

namespace CL3D
{
    /// <summary>
    /// Farbmischung der Zellenfarben (Kontrollkästchen "wahre Farben")
    /// </summary>
    public enum FARBMISCHUNG
    {
        Aus = 0, Ein = 1
    }

    /// <summary>
    /// Sprache der Hilfedateien (BASIS_GLOBALS.Help_Language)
    /// </summary>
    public enum HELP_LANGUAGE
    {
        German = 1, English = 2, Spanish = 3, Portuguese = 4, Italian = 5, French = 6, Other = 7
    }

    /// <summary>
    /// Sprache der Benutzeroberfläche (BASIS_GLOBALS.User_Language)
    /// </summary>
    public enum USER_LANGUAGE
    {
        Deutsch = 1, English = 2, Spanish = 3, Portuguese = 4, Italian = 5, French = 6
    }
}
