namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Aspects;
	using ComponentModel.DataAnnotations;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using Properties;
	using QuantityTypeModel;

	/// <summary>
	/// Grid aspect type implementation.
	/// </summary>
	/// <seealso cref="Gardavik.NuoGui.DomainModel.Aspects.LibraryItem{Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.DistributionNetData}" />
	[Serializable]
	[TypeName(Name = "DistributionNet", ResourceType = typeof(PublicResources))]
	public class DistributionNet : LibraryItem<DistributionNetData>
	{
		/// <summary>
		/// A group stands for this net when its tag starts with the net's object id; ids of parent groups may follow, separated by ';'.
		/// </summary>
		public virtual bool IsAssociatedToGroup(PluginFrameworkModel.Group group)
		{
			return group?.Tag != null && group.Tag.Split(';')[0] == ObjectId.ToString();
		}
	}
}
