using System;

namespace zenraTra
{
    /// <summary>
    /// Basisweite Vorgaben (mit using static eingebunden).
    /// </summary>
    [CLSCompliant(true)]
    public static class BASIS_DEFAULTS
    {
    }
}
