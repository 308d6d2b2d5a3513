using System;
using System.Drawing;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The definition for a tool.
    /// </summary>
    public class ToolDefinition : IEquatable<ToolDefinition>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolDefinition"/> class.
        /// </summary>
        public ToolDefinition()
        {
            // Each parameterless instance gets a new GUID string, so two such tools are never
            // equal even with identical captions and handlers.
            this.Key = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolDefinition"/> class using the specified <paramref name="key" />.
        /// </summary>
        /// <param name="key">The key.</param>
        internal ToolDefinition(string key)
        {
            // The key is taken unchanged and may be null. Equality and hashing below tolerate a
            // null key.
            this.Key = key;
        }

        /// <summary>
        /// Gets the key of this instance.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Gets or sets the caption of the tool. Will be visible as the caption of the menu item or of the toolbar button.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the image of the tool. Will be visible as the image of the menu item or of the toolbar button.
        /// Make sure to always specify an image for a toolbar button tool. Pass <c>null</c> to use the tool without image
        /// (e.g. a menu item with the check style).
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the tool is initially visible. Pass <c>True</c> to show the tool,
        /// <c>False</c> to hide the tool from the user interface.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the tool is initially enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this tools is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the type of the tool.
        /// </summary>
        public ToolType ToolType { get; set; }

        /// <summary>
        /// Gets or sets the placements of the tool.
        /// </summary>
        public ToolPlacements Placements { get; set; }

        /// <summary>
        /// Gets or sets the owner key of this tool.
        /// </summary>
        public string OwnerKey { get; set; }

        /// <summary>
        /// Gets or sets the event handler to be called when the tool is clicked by the end user. The event handler will
        /// be called in the main thread.
        /// </summary>
        public EventHandler<EventArgs> ToolClickEventHandler { get; set; }

        /// <inheritdoc />
        public bool Equals(ToolDefinition other)
        {
            // Equality depends only on Key, using ordinal string comparison. Caption, image,
            // visibility and handler are ignored. Two definitions with the same key count as the
            // same tool.
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return string.Equals(Key, other.Key);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact runtime type match is required, so a derived tool never equals a base
            // ToolDefinition with the same key through this overload. The typed overload above
            // does not check the type.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ToolDefinition) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // A null key hashes to 0, matching two null keys comparing equal.
            return Key?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Implements the equality operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(ToolDefinition left, ToolDefinition right)
        {
            // Uses object.Equals, which handles nulls and then calls the override, so two null
            // operands compare equal.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the inequality operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(ToolDefinition left, ToolDefinition right)
        {
            return !Equals(left, right);
        }
    }
}
