/*
 * Creates the blinds combination that matches the runtime type of a glazing.
 */
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public abstract class GlazingWithBlindsEx : GlazingEx
    {
        /// <summary>
        /// Any other GlazingEx subtype, including a climate window, a glazing already combined with
        /// blinds, or null, throws DomainModelException.
        /// </summary>
        public static GlazingWithBlindsEx CombinedGlazingWithBlinds(GlazingEx glazing, BlindsEx blinds)
        {
            GlazingWithBlindsEx newGlazingWithBlinds;

            // test for the type of glazing

            // test for double glazing
            if (glazing is DoubleGlazingEx)
            {
                newGlazingWithBlinds = new DoubleGlazingWithBlindsEx(glazing as DoubleGlazingEx, blinds);
            }
                // test for single glazing
            else if (glazing is SingleGlazingEx)
            {
                newGlazingWithBlinds = new SingleGlazingWithBlindsEx(glazing as SingleGlazingEx, blinds);
            }
            else
            {
                throw new DomainModelException("Cannot combine an unknown glazing type with blinds");
            }

            return newGlazingWithBlinds;
        }

        protected GlazingWithBlindsEx()
        {
        }
    }
}
