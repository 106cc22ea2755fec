namespace BelnoVio
{
    /// <summary>
    /// Принадлежности / Типове документи: the nomenclature screen for H_TYPE_DOCS only, the
    /// document types formParametri offers.
    /// </summary>
    public class formTypeDocs : formNomenklatur
    {
        public formTypeDocs() : base("H_TYPE_DOCS")
        {
            this.Text = "Типове документи";
        }
    }
}
