/*
 * Builds dotted property paths with bracketed indexes through chained Add calls, e.g.
 * Add("Rooms").Add(2).Add("Name") gives Rooms[2].Name.
 */
using System;
using System.Text;
using Gardavik.NuoGui.DomainModel.Library.Properties;

namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    public class PropertyPathBuilder
    {
        private readonly StringBuilder _propertyPathBuilder = new StringBuilder();
        /// <summary>
        /// Passing NoIndex writes empty brackets, as in Rooms[]; any index below it throws.
        /// </summary>
        public const int NoIndex = -1;

        public PropertyPathBuilder Add(int index)
        {
            if (index < NoIndex)
                throw new ArgumentOutOfRangeException("index", index, Resources.PropertyPathBuilder_Add_ArgumentOutOfRangeException);

            _propertyPathBuilder.Append('[');
            // An index of 0 or more is written inside the brackets; no dot ever precedes a
            // bracket.
            if (index >= 0)
                _propertyPathBuilder.Append(index);
            _propertyPathBuilder.Append(']');

            return this;
        }

        public PropertyPathBuilder Add(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException(Resources.ValueIsEmpty_ArgumentException, "propertyName");

            // A dot goes before every name except text that starts the path, so an index followed
            // by a name gives [0].Name.
            if (_propertyPathBuilder.Length > 0)
                _propertyPathBuilder.Append('.');
            _propertyPathBuilder.Append(propertyName);

            return this;
        }

        public string PropertyPath => _propertyPathBuilder.ToString();

        public override string ToString()
        {
            return PropertyPath;
        }
    }
}
