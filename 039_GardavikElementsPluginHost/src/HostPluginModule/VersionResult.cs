/*
 * Holds a calculation version string as a serializable result whose one property is shown with a
 * resource caption, and as "---" when null.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.ComponentModel.DataAnnotations;

	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;
	using Gardavik.Plugin.Host;

	/// <summary>
	/// <see cref="VersionResult"/> class
	/// </summary>
	[Serializable]
	public class VersionResult
	{
		/// <summary>
		/// Saved when the object is serialized, because the class is marked serializable and this
		/// field is not excluded.
		/// </summary>
		private string _calculationVersion;

		#region Properties

		/// <summary>
		/// Gets the versions of the calculation
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "CalculationVersionCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual string CalculationVersion
		{
			get { return _calculationVersion; }
			// The value is stored unchanged, with no check, so null is allowed and displays as
			// "---".
			set { _calculationVersion = value; }
		}

		#endregion
	}
}
