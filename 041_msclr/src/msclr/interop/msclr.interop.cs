/*
 * A common empty base for the marshaling helpers, with a static flag initialized to true.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

#nullable disable
namespace msclr.interop
{
  internal class context_node_base
  {
    public context_node_base()
    {
    }

    public static bool _Needs_Context = true;
  }
}
