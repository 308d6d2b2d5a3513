// Stand-in for the OgreCAD 3D view's log message levels (a renderer, which can't be had).
namespace OgreCAD
{
    public enum LogMessageType
    {
        LogMessageTypeInfo,
        LogMessageTypeWarning,
        LogMessageTypeCritical
    }
}
