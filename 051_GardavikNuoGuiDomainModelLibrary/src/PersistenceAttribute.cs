/*
 * Attribute for a class or property with one fixed Persist flag; subclasses inherit it, and at
 * most one is allowed per target.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class PersistenceAttribute : Attribute
	{
		private readonly bool _persist;

		public PersistenceAttribute(bool persist)
		{
			this._persist = persist;
		}

		public bool Persist
		{
			get { return this._persist; }
		}
	}
}
