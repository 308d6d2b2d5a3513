using System;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
        /// <summary>
        /// Hosts one module child view at a time, keyed by TypeId, and reuses it while the TypeId
        /// stays the same.
        /// </summary>
        public interface IChildContainerView : IView
        {

            /// <summary>
            /// Presenter communicates IFrameworkItem payload to be shown.
            /// If the item's TypeId is the same as the currently shown child, the child is not re-created.
            /// If not, the present child is disposed and created a new.
            /// </summary>
            /// <param name="payload"></param>
            void ShowChildView(IActivationPayload payload);

            /// <summary>
            /// Presenter asks for the item's TypeId to be shown to established wether it is already present as a child
            /// </summary>
            /// <param name="item"></param>
            /// <returns></returns>
            bool ContainsChildView(IFrameworkItem item);

            /// <summary>
            /// Presenter communicates TypeId of children to be hidden.
            /// If the item's TypeId is the same as the currently present child the child will be disposed.
            /// </summary>
            /// <param name="typeId"></param>
            void HideChildViews(Guid typeId);

            /// <summary>
            /// Presenter communicates all children to be hidden. This would be the case is Module is switched off?
            /// </summary>
            void HideChildViews();

            /// <summary>
            /// don't reuse presenters for all new children 
            /// </summary>
            bool UseNewChildView { get; }

            /// <summary>
            /// Raised when the user selects a module child view in this container.
            /// </summary>
            event EventHandler<ModuleChildViewEventArgs> ModuleChildViewSelected;
        }


}
