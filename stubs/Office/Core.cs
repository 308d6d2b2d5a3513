// Stand-in for the Microsoft Office core interop library (no COM or Office here): the shared enums the code names.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse, msoTrue }

    public enum MsoAlignCmd { msoAlignCenters, msoAlignMiddles }

    public enum MsoScaleFrom { msoScaleFromMiddle }
}
