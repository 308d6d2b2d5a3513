/*
 * Maintains a default template within a template collection. When a template is added and the
 * collection holds exactly one item, that template becomes the default. When the default template
 * is removed, the first template left in the collection takes over. Init and Reset do nothing, so
 * existing flags stay as they are.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.Elements.Operations
{
    internal class TemplateItemCollectionObserverHandler<TTemplate> : ICollectionObserverHandler<TTemplate>
        where TTemplate : ITemplateItem
    {
        private readonly IAssociationCollection<TTemplate> _templates;

        public TemplateItemCollectionObserverHandler(IAssociationCollection<TTemplate> templates)
        {
            _templates = templates;
        }

        public void Init(IEnumerable<TTemplate> initialItems)
        {
        }

        public void Add(IEnumerable<TTemplate> newItems)
        {
            foreach (var template in newItems)
            {
                Add(template);
            }
        }

        public void Remove(IEnumerable<TTemplate> oldItems)
        {
            foreach (var template in oldItems)
            {
                Remove(template);
            }
        }

        public void Reset(IEnumerable<TTemplate> newItems)
        {
        }

        private void Add(TTemplate template)
        {
            // The count is read from the watched collection; when a second template is already
            // present, the added template's flag is left unchanged.
            if (_templates.Count == 1)
            {
                template.IsDefaultTemplate = true;
            }
        }

        private void Remove(TTemplate template)
        {
            if (template.IsDefaultTemplate)
            {
                template.IsDefaultTemplate = false;
                // FirstOrDefault gives null for an empty collection, in which case no template is
                // left as default.
                var firstTemplate = _templates.FirstOrDefault();
                if (firstTemplate != null)
                {
                    firstTemplate.IsDefaultTemplate = true;
                }
            }
        }
    }
}
