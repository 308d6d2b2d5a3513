/*
 * Declares one abstract operation that returns a deep copy of a value.
 */
namespace Gardavik.WinForms.Control
{
    public abstract class CopierBase
    {
        public abstract object DeepCopy(object value);
    }
}
