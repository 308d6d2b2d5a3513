/*
 * Describes a table by its columns, its coupling specification, an optional function that supplies
 * data containers and an optional text for an empty table. The three constructors chain to the
 * last one, so every instance gets an empty Columns collection and stores the optional values
 * unchanged. Validate checks, in this order, the base definition, that a coupling specification
 * exists and is valid, that no member is used by two columns, and then each column against the
 * coupling specification. The first failure throws a GardavikException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using JetBrains.Annotations;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    public abstract class TableDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Null when the table has no container function; TryGetDataContainersFunc then returns
        /// false.
        /// </summary>
        [CanBeNull]
        private readonly Func<DataContainerContext, IEnumerable<DataContainerBase>> _dataContainersFunc;

        /// <summary>
        /// Passed out together with the function and meaningful only when a function is set; the
        /// parameterless constructor leaves it false.
        /// </summary>
        private readonly bool _useContainersFuncSorting;

        [CanBeNull]
        private readonly string _emptyTableText;

        /// <summary>
        /// Read several times during validation, and each read calls the subclass getter again.
        /// </summary>
        public abstract CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Same as passing a null function, no function sorting and no empty-table text.
        /// </summary>
        protected TableDefinitionBase() : this(null, false)
        {}

        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Nested generics cannot be avoided since the table class is used for arbitrary data containers")]
        protected TableDefinitionBase(
            [CanBeNull] Func<DataContainerContext, IEnumerable<DataContainerBase>> dataContainersFunc,
            bool useContainersFuncSorting = false)
            : this(dataContainersFunc, useContainersFuncSorting, null)
        {}

        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Nested generics cannot be avoided since the table class is used for arbitrary data containers")]
        protected TableDefinitionBase(
            [CanBeNull] Func<DataContainerContext, IEnumerable<DataContainerBase>> dataContainersFunc,
            bool useContainersFuncSorting, [CanBeNull] string emptyTableText)
        {
            Columns = new Collection<TableColumn>();
            _dataContainersFunc = dataContainersFunc;
            _useContainersFuncSorting = useContainersFuncSorting;
            _emptyTableText = emptyTableText;
        }

        [NotNull]
        public virtual ICollection<TableColumn> Columns { get; }

        /// <summary>
        /// The sorting flag is written out even when the method returns false because no function
        /// is set.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#",
            Justification = "The out parameters are used for a Try method according to a well known design pattern")]
        public virtual bool TryGetDataContainersFunc(
            out Func<DataContainerContext, IEnumerable<DataContainerBase>> dataContainersFunc,
            out bool useContainersFuncSorting)
        {
            dataContainersFunc = _dataContainersFunc;
            useContainersFuncSorting = _useContainersFuncSorting;
            return dataContainersFunc != null;
        }

        /// <summary>
        /// Returns true for any non-null text, so a caller can tell an unset text apart from one
        /// that was given.
        /// </summary>
        public virtual bool TryGetEmptyTableText(out string emptyTableText)
        {
            emptyTableText = _emptyTableText;
            return emptyTableText != null;
        }

        public override void Validate()
        {
            base.Validate();
            // The coupling check must come before ValidateColumns. A null specification would
            // otherwise reach TableColumn.Validate and throw ArgumentNullException, which the
            // column wrapper does not catch.
            ValidateCouplingSpecification();
            ValidateSinglePresenceOfColumns();
            ValidateColumns();
        }

        private void ValidateCouplingSpecification()
        {
            if (CouplingSpecification == null)
            {
                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.TableDefinitionBase_Validate_CouplingNotSpecified,
                        Caption));
            }

            // Only a GardavikException from the specification is wrapped under the generic
            // coupling message, with the original kept as inner exception; other exception types
            // pass through.
            try
            {
                CouplingSpecification.Validate();
            }
            catch (GardavikException ex)
            {
                throw new GardavikException(Resources.TableDefinitionBase_Validate_CouplingLevelNotValid, ex);
            }
        }

        private void ValidateSinglePresenceOfColumns()
        {
            // Same grouping as for flow items: columns sharing a MemberInfo form one group, and
            // each duplicated member is appended once to the message however many columns repeat
            // it.
            IGrouping<MemberInfo, TableColumn>[] duplicateMemberGroups = (from col in Columns
                                                                          group col by col.MemberInfo
                                                                          into g
                                                                          where g.Count() > 1
                                                                          select g).ToArray();

            if (duplicateMemberGroups.Any())
            {
                var duplicateMemberGroupNames = new StringBuilder();
                foreach (IGrouping<MemberInfo, TableColumn> duplicateMemberGroup in duplicateMemberGroups)
                {
                    duplicateMemberGroupNames.AppendFormat(
                        CultureInfo.CurrentCulture,
                        Resources.Validate_MemberAsString,
                        duplicateMemberGroup.Key.Name);
                }

                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.TableDefinitionBase_Validate_TableContainsDuplicateColumns,
                        Caption,
                        TypeId,
                        duplicateMemberGroupNames));
            }
        }

        private void ValidateColumns()
        {
            foreach (TableColumn tableColumn in Columns)
            {
                try
                {
                    // Each column first checks its data definition against the coupling
                    // specification and then its member. A failure is wrapped with the table
                    // caption and the member name.
                    tableColumn.Validate(CouplingSpecification);
                }
                catch (GardavikException ex)
                {
                    throw new GardavikException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.TableDefinitionBase_Validate_TableColumnNotValid,
                            Caption,
                            tableColumn.MemberName),
                        ex);
                }
            }
        }
    }
}
