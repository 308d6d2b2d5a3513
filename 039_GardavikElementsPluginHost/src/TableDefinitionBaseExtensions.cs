using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Provides utility methods for table definitions.
    /// </summary>
    public static class TableDefinitionBaseExtensions
    {
        /// <summary> Gets a value indicating whether the 'AllowEdit' attirbute is set, defaults to false. </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>true if editing is allowed, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetAllowEdit(this TableDefinitionBase definition)
        {
            // Every method in this class checks for null first, because calling GetType on null
            // would fail with a NullReferenceException instead of naming the argument.
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // The attribute is read from the runtime type, so a subclass's own attribute wins over
            // the one on the declared type; this never touches instance state.
            return definition.GetType().GetTableAllowsEdit();
        }

        /// <summary> Gets a value indicating whether to suppress 3D visualization for the given definition. Defaults to false. </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The value of the attribute if available, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetSuppress3DVisualization(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // Like every flag here, the answer is fixed per definition type, so two instances of
            // one class always agree.
            return definition.GetType().GetSuppress3DVisualization();
        }

        /// <summary> Gets a value indicating whether the container columns are suppressed. Defaults to false. </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The value of the attribute if available, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetSuppressContainerColumns(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.GetType().GetSuppressContainerColumns();
        }

        /// <summary>
        /// Gets a value indicating whether to suppress column headers for the given definition. Defaults to false.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The value of the attribute if available, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetSuppressColumnHeaders(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.GetType().GetSuppressColumnHeaders();
        }

        /// <summary>
        /// Gets a value indicating whether to use short column headers for the given definition. Defaults to false.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The value of the attribute if available, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetUseShortColumnHeaders(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.GetType().GetUseShortColumnHeaders();
        }

        /// <summary> Gets a value indicating whether references shall be suppressed for the given definition or not. Defaults to false. </summary>
        /// <param name="definition">The definition.</param>
        /// <returns> The value of the attribute if available, otherwise false. </returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetSuppressReferences(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.GetType().GetSuppressReferences();
        }

        /// <summary> Gets the row style specification. </summary>
        /// <param name="definition">The definition.</param>
        /// <param name="rowStyle">The rowStyle.</param>
        /// <returns>true if value present, false otherwise.</returns>
        public static bool TryGetRowStyle(this TableDefinitionBase definition, out string rowStyle)
        {
            // There is no documented exception on this method, but it throws ArgumentNullException
            // on null like the others.
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // Unlike the boolean getters, this one reports whether the attribute exists; rowStyle
            // is only meaningful when it returns true.
            return definition.GetType().TryGetRowStyle(out rowStyle);
        }

        /// <summary>
        /// Gets the width attribute for the container tag number column.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The width attribute value.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static TypographyWidth GetContainerTagNumberColumnWidth(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // The width comes from the type's attribute; what is returned when no attribute is
            // present is decided by the type extension, not here.
            return definition.GetType().GetContainerTagNumberColumnWidth();
        }

        /// <summary>
        /// Gets the width attribute for the container name column.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The width attribute value.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static TypographyWidth GetContainerNameColumnWidth(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.GetType().GetContainerNameColumnWidth();
        }

        /// <summary>
        /// Gets the width attribute for a table.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The width attribute value.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static TypographyWidth GetTableWidth(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // The table width and the table header width are separate attributes and may differ.
            return definition.GetType().GetTableWidth();
        }

        /// <summary>
        /// Gets the table header width attribute for a table.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The width attribute value.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static TypographyWidth GetTableHeaderWidth(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.GetType().GetTableHeaderWidth();
        }

        /// <summary> Gets a value indicating whether to display a column or property as value list. Defaults to false. </summary>
        /// <param name="definition">The definition.</param>
        /// <returns>The value of the attribute if available, otherwise false.</returns>
        /// <exception cref="ArgumentNullException">definition is null.</exception>
        public static bool GetShowAsValueList(this TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // Applies to the definition type as a whole, not to a single column.
            return definition.GetType().GetShowAsValueList();
        }
    }
}
