/*
 * Names the kinds a parameter can take, with UnSet meaning none chosen.
 */
namespace WorkParamConfigTool.UI.UserControls
{
    public enum ParameterTypeEnum
    {
        NumericRange,
        NumericEnum,
        Textual,
        UnSet
    }
}
