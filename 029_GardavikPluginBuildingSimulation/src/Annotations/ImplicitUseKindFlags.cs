namespace Gardavik.Plugin.BuildingSimulation.Annotations
{
    using System;

    /// <summary>
    /// Specify what is considered to be used implicitly when marked
    /// with <see cref="Gardavik.Plugin.BuildingSimulation.Annotations.MeansImplicitUseAttribute"/> or <see cref="Gardavik.Plugin.BuildingSimulation.Annotations.UsedImplicitlyAttribute"/>.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>Default value, entity is used when it is used directly or any of it's member is used.</summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Entity is used when it is accessed.</summary>
        Access = 1,

        /// <summary>Entity is used when it is assigned.</summary>
        Assign = 2,

        /// <summary>
        /// Entity is used when it is instantiated using one of its implicitly used constructors.
        /// This controls instantiations using object initializers as well when implicitly used constructor without parameters is available.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Entity is used when it is instantiated.
        /// This controls instantiations using object initializers as well even when there is no implicitly used constructor without parameters.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Specify what is considered to be used implicitly when marked
    /// with <see cref="Gardavik.Plugin.BuildingSimulation.Annotations.MeansImplicitUseAttribute"/> or <see cref="Gardavik.Plugin.BuildingSimulation.Annotations.UsedImplicitlyAttribute"/>.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>Default value, same as <see cref="Itself"></see>.</summary>
        Default = Itself,

        /// <summary>Only entity marked with attribute considered used.</summary>
        Itself = 1,

        /// <summary>Members of the marked entity are considered used.</summary>
        Members = 2,

        /// <summary>The marked entity and its members are considered used.</summary>
        WithMembers = Itself | Members,
    }
}
