using System;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Defines the undo exception class.
    /// </summary>
	[Serializable]
    public class VetoUndoException : ElementsException 
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VetoUndoException"/> class.
        /// </summary>
		public VetoUndoException()
			: base()
		{
		}
	    #endregion
    }
}
