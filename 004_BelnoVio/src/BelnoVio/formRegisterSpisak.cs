namespace BelnoVio
{
    /// <summary>
    /// Справка - пренощували гости: every guest who stayed overnight in the current hotel in a
    /// period, listed and printed as formRegister lists the foreigners.
    /// </summary>
    public class formRegisterSpisak : formRegister
    {
        public formRegisterSpisak() : base(false)
        {
        }
    }
}
