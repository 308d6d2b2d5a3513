using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A generic ResultDefinition that implements ResultDefinitionBase
	/// </summary>
	/// <typeparam name="TData">Derived IResultData type for this ResultDefinition</typeparam>
	public abstract class ResultDefinition<TData> : ResultDefinitionBase
    {
        /// <inheritdoc cref="IResultDefinition.CreateData"/>
        public new TData CreateData()
        {
            // Results may not be created by the Host
            throw new InvalidOperationException("Creation of results by the host is not allowed");
        }

        /// <inheritdoc cref="DataDefinitionBase.CreateDataInternal"/>
        protected internal override Object CreateDataInternal()
        {
            // Results may not be created by the Host
            throw new InvalidOperationException("Creation of results by the host is not allowed");
        }

        /// <inheritdoc cref="DataDefinitionBase.DataType"/>
        public override Type DataType { get { return typeof (TData); } }
    }
}
