using System.Windows.Forms;

namespace WorkParamConfigTool.UI.UserControls
{
    /// <summary>
    /// The tool tip of the material images manager.
    /// </summary>
    public class CustomizedToolTip : ToolTip
    {
    }
}
