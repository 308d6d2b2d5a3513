/*
 * Declares three severity levels, Ignore, Warning and Error, with implicit values 0, 1 and 2.
 */
namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
    public enum AcImportErrorSeverty
    {
        Ignore,
        Warning,
        Error
    }
}
