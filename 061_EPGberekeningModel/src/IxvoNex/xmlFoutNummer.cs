namespace IxvoNex
{
    /// <summary>
    /// Foutnummers van de xml verwerking; fatale fouten van 1 tot en met 19 (systeem) tellen ook bij een geforceerde status, die van de documentinhoud niet.
    /// </summary>
    enum xmlFoutNummer
    {
        onbekend = 1,
        geheugen,
        nullreference,
        nietgevonden,
        rechten,
        parsen,
        geenrootelement = 20,
        elementnietgevonden,
        attribuutnietgevonden,
        geenwaarde,
        elementeenmalig,
        elementmineenmalig,
        elementmeerdaneenmalig
    }
}
