using System;

// ReSharper disable InconsistentNaming

namespace Gardavik.NuoGui.Presenters.Library.Annotations
{
    /// <summary>
    /// Condition an annotated assertion method checks about its argument; the numeric values must
    /// stay stable for tools that read them.
    /// </summary>
    public enum AssertionConditionType
    {
        IS_TRUE = 0,

        IS_FALSE = 1,

        IS_NULL = 2,

        IS_NOT_NULL = 3
    }

    /// <summary>
    /// Flags describing how a member uses a collection; values combine bitwise.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,

        Read = 1,

        ModifyExistingContent = 2,

        /// <summary>
        /// UpdatedContent is 6, that is ModifyExistingContent (2) plus bit 4, so it implies
        /// modifying existing content.
        /// </summary>
        UpdatedContent = 6
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Selects default permitted usage. It allows both access and assignment or instantiation.
        /// This is the default value.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Selects access by the annotated element.
        /// </summary>
        Access = 1,

        /// <summary>
        /// Selects assignment to the annotated element.
        /// </summary>
        Assign = 2,

        /// <summary>
        /// Selects instantiation with a fixed constructor signature.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Selects instantiation for types without default .ctor with variable signature,
        /// e.g. factory methods.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }

    /// <summary>
    /// Flags choosing which parts of an annotated type count as implicitly used.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default equals Itself, so by default the members are not included.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// Selects the entity itself.
        /// </summary>
        Itself = 1,

        /// <summary>
        /// Members alone leaves the entity out; WithMembers combines both bits into 3.
        /// </summary>
        Members = 2,

        /// <summary>
        /// Selects the entity itself with its members.
        /// </summary>
        WithMembers = Itself | Members
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
