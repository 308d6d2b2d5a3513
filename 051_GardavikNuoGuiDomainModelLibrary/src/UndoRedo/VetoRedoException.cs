using System;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Defines the redo exception class.
    /// </summary>
	[Serializable]
    public class VetoRedoException : ElementsException 
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VetoRedoException"/> class.
        /// </summary>
		public VetoRedoException()
			: base()
		{
		}
		#endregion
	}
}
