using System.Windows.Forms;

namespace BravovioCustomDocuments
{
    /// <summary>
    /// Принадлежности / Документи: picks a template folder and template, then opens the designer.
    /// </summary>
    public class formGeneratorDoc : Form
    {
    }
}
