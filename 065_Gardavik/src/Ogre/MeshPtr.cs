/*
 * Fieldless struct given a fixed 16-byte sequential layout for interop.
 */
using System.Runtime.InteropServices;

namespace Ogre
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct MeshPtr
    {
    }
}
