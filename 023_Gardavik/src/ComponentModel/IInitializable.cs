/*
 * Declares a single asynchronous initialization step that callers await.
 */
using System.Threading.Tasks;

namespace Gardavik.ComponentModel
{
    public interface IInitializable
    {
        Task Initialize();
    }
}
