namespace WelsaTix
{
    /// <summary>
    /// The period a report asks for: none, dates (@d, @d1 as DATE) or dates with time (TIMESTAMP).
    /// The hotel program names the same kinds paramsStandard and paramsPrinter.
    /// </summary>
    public enum TypeParams
    {
        prNone,
        prDate,
        prDateTime,
        paramsStandard = prDate,
        paramsPrinter = prDateTime
    }
}
