/*
 * Table column that ties a member to a data definition and carries a sort number. It validates
 * itself against the table's coupling specification before running the inherited member checks.
 */
using System;
using System.Reflection;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    public class TableColumn : VisualizationItem
    {
        public TableColumn(DataDefinitionBase dataDefinition, MemberInfo memberInfo, double sortNumber = 0)
            : base(dataDefinition, memberInfo)
        {
            SortNumber = sortNumber;
        }

        public double SortNumber { get; private set; }

        public virtual void Validate(CouplingSpecification couplingSpecification)
        {
            if (couplingSpecification == null)
            {
                throw new ArgumentNullException("couplingSpecification");
            }

            // A coupling mismatch is reported before any member check, so a column that fails both
            // shows only the mismatch.
            if (!couplingSpecification.IsUsable(DataDefinition))
            {
                throw new GardavikException(Resources.TableColumn_Validate_DataDefinitionMismatch);
            }

            Validate();
        }
    }
}
