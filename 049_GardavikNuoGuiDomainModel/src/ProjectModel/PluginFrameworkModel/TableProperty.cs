/*
 * One entry of TableConfiguration.Properties. It refers to a data definition by id and to a
 * property by name, and carries a sort number and a color scheme that starts as RedGreen. It only
 * holds values: nothing here checks that sort numbers are unique or that the property name exists.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [System.Serializable]
    public class TableProperty : DomainObject
    {
        private readonly DomainProperty<System.Guid> _dataDefinitionId = new DomainProperty<System.Guid>("DataDefinitionId", false);
        private readonly DomainStringProperty _propertyNameProperty = new DomainStringProperty("PropertyName");
        /// <summary>
        /// A double, so an entry can be placed between two others, for example 1.5 between 1 and 2,
        /// without renumbering.
        /// </summary>
        private readonly DomainProperty<double> _sortNumber = new DomainProperty<double>("SortNumber", false);
        private readonly DomainProperty<ColorScheme> _colorScheme = new DomainProperty<ColorScheme>("ColorScheme", false, ColorScheme.RedGreen);

        public virtual System.Guid DataDefinitionId
        {
            get => _dataDefinitionId.Value;
            set => _dataDefinitionId.Value = value;
        }

        public virtual string PropertyName
        {
            get => _propertyNameProperty.Value;
            set => _propertyNameProperty.Value = value;
        }

        public virtual double SortNumber
        {
            get => _sortNumber.Value;
            set => _sortNumber.Value = value;
        }

        public virtual ColorScheme ColorScheme
        {
            get => _colorScheme.Value;
            set => _colorScheme.Value = value;
        }
    }
}
