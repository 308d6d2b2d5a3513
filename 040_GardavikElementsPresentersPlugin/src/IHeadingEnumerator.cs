/*
 * Enumerator over Heading objects, with no members of its own.
 */
using System.Collections.Generic;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IHeadingEnumerator : IEnumerator<Heading>
    {
    }
}
