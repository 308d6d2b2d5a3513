/*
 * Holds one static flag, _Needs_Context, initialized to true.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
