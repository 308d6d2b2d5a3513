/*
 * Walks one domain object's property values in two passes that reach into its related objects. The
 * property list is fetched from DomainPropertyInfo on first use and cached for the loader's
 * lifetime, so both passes see the same properties. The composition pass calls
 * LoadPropertiesWithCompositionRelation on each composition-valued object or collection item; the
 * non-composition pass visits every property, calling LoadPropertiesWithNonCompositionRelation on
 * composition children and only GetHashCode on other referenced objects. Collections are
 * recognised only when a property's declared type is IAssociationCollection<>.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    public class DomainTreeLoader
    {
        #region Construction and Destruction
        public DomainTreeLoader(DomainObject domainObject)
        {
            _domainObject = domainObject;
        }

        #endregion

        #region Private

        private readonly DomainObject _domainObject;
        /// <summary>
        /// Null until DomainPropertyFieldsValues is first read; properties the object gains
        /// afterwards are not picked up.
        /// </summary>
        private List<IDomainProperty> _domainPropertyFieldsValues;

        #endregion

        #region Protected

        protected List<IDomainProperty> DomainPropertyFieldsValues
        {
            get
            {
                if (_domainPropertyFieldsValues == null)
                {
                    IEnumerable<IDomainProperty> domainPropertyFields = DomainPropertyInfo.GetDomainPropertyValues(_domainObject);
                    _domainPropertyFieldsValues = domainPropertyFields.ToList();
                }
                return _domainPropertyFieldsValues;
            }
        }

        #endregion

        #region Public

        public virtual void LoadPropertiesWithCompositionRelation()
        {
            foreach (IDomainProperty domainProperty in DomainPropertyFieldsValues.Where(x => x.IsCompositionRelation))
            {
                LoadPropertiesWithCompositionRelation(domainProperty);
            }
        }

        public virtual void LoadPropertiesWithNonCompositionRelation()
        {
            DomainPropertyFieldsValues.ForEach(LoadPropertiesWithNonCompositionRelation);
        }

        private void LoadPropertiesWithCompositionRelation(IDomainProperty domainProperty)
        {
            var domainObject = domainProperty.Value as DomainObject;
            // Static object.Equals serves as a null test here, so a null value or a value of
            // another type falls through to the collection check.
            if (!Equals(domainObject, null))
            {
                domainObject.LoadPropertiesWithCompositionRelation();
                return;
            }

            // Only a declared type built from IAssociationCollection<> itself counts; a property
            // typed as a concrete list class is skipped.
            if (!domainProperty.ValueType.IsGenericType || domainProperty.ValueType.GetGenericTypeDefinition() != typeof(IAssociationCollection<>))
                return;

            // Every item must be a DomainObject, or Cast throws while the items are enumerated.
            var domainObjects = ((System.Collections.IEnumerable)domainProperty.Value).Cast<DomainObject>();
            LoadItemPropertiesWithCompositionRelation(domainObjects);
        }

        public void LoadItemPropertiesWithCompositionRelation<T>(IEnumerable<T> domainObjects) where T : DomainObject
        {
            foreach (T t in domainObjects)
            {
                t.LoadPropertiesWithCompositionRelation();
            }
        }

        private static void LoadPropertiesWithNonCompositionRelation(IDomainProperty domainProperty)
        {
            var domainObject = domainProperty.Value as DomainObject;
            if (!Equals(domainObject, null))
            {
                if (domainProperty.IsCompositionRelation)
                {
                    domainObject.LoadPropertiesWithNonCompositionRelation();
                }
                else
                {
                    // The hash is discarded, so this line has an effect only through what
                    // GetHashCode does on that object; its properties are not walked further.
                    domainObject.GetHashCode();
                }
                return;
            }

            if (domainProperty.ValueType.IsGenericType && domainProperty.ValueType.GetGenericTypeDefinition() == typeof(IAssociationCollection<>))
            {
                LoadItemPropertiesWithNonCompositionRelation(domainProperty);
            }
        }

        private static void LoadItemPropertiesWithNonCompositionRelation(IDomainProperty collectionProperty)
        {
            if (!collectionProperty.ValueType.IsGenericType ||
                collectionProperty.ValueType.GetGenericTypeDefinition() != typeof(IAssociationCollection<>))
            {
                // Reached only when the declared type is not IAssociationCollection<>; the sole
                // caller checks this first.
                throw new System.ArgumentException(string.Format("value is not of type {0}", typeof(IAssociationCollection<>)), "collectionProperty");
            }

            var collection = ((System.Collections.IEnumerable)collectionProperty.Value).Cast<DomainObject>();
            foreach (var t in collection)
            {
                // The collection property's own composition flag decides for every item whether to
                // descend or just call GetHashCode.
                if (collectionProperty.IsCompositionRelation)
                {
                    t.LoadPropertiesWithNonCompositionRelation();
                }
                else
                {
                    t.GetHashCode();
                }
            }
        }

        #endregion
    }
}
