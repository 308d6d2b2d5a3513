/*
 * Writes the constructions container, with one child element per entry of a dictionary that maps
 * each construction to its Guid. The dictionary starts empty and is exposed so callers can fill
 * it. Create emits only the entries present when it runs, each through an overridable factory
 * method with a running index.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Gardavik.Plugin.Framework;

    internal class ConstructionsElement
    {
        private readonly DocumentHelper _documentHelper;
        private readonly CalculationProcessBase _calculationProcess;

        public ConstructionsElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess)
        {
            this._documentHelper = documentHelper;
            this._calculationProcess = calculationProcess;
            this.ConstructionDictionary = new Dictionary<ConstructionBase, Guid>();
        }

        /// <summary>
        /// The same dictionary instance is kept for the whole lifetime, so entries added through
        /// this property are seen when Create runs.
        /// </summary>
        public virtual Dictionary<ConstructionBase, Guid> ConstructionDictionary { get; }

        public virtual XElement Create()
        {
            return this.CreateConstructionsElement();
        }

        private XElement CreateConstructionsElement()
        {
            var constructionsXElement = new XElement(
                "Constructies",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());

            var index = 0;
            // Indexes follow the dictionary's enumeration order: 0 for the first entry, 1 for the
            // next, and so on; an empty dictionary gives a container with only index and guid.
            foreach (var entry in this.ConstructionDictionary)
            {
                var constructionElement = this.CreateConstructionElement(entry.Key, entry.Value, index++);
                constructionsXElement.Add(constructionElement.Create());
            }

            return constructionsXElement;
        }

        internal virtual ConstructionElement CreateConstructionElement(ConstructionBase construction, Guid guid, int constructionIndex)
        {
            return new ConstructionElement(this._documentHelper, construction, guid, constructionIndex, this._calculationProcess);
        }
    }
}
