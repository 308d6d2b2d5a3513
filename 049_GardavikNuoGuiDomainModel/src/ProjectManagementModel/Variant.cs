/*
 * A named variant that carries a creation date and a last-modified date, each stored in a
 * DomainProperty field.
 */
using System;

using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class Variant : Gardavik.NuoGui.DomainModel.Components.NamedDomainObject
    {
        #region constructor

        public Variant() : base() { }

        /// <summary>
        /// Passes the name on to NamedDomainObject; both dates still come from the field
        /// initializers.
        /// </summary>
        public Variant(string name) : base(name) { }

        #endregion

        #region properties

        /// <summary>
        /// Specifies the date on which the variant is created.
        /// </summary>
        public virtual DateTime CreationDate
        {
            get { return _creationDate.Value; }
            set { _creationDate.Value = value; }
        }

        /// <summary>
        /// Specifies the date on which the variant is last modified.
        /// </summary>
        public virtual DateTime LastModifiedDate
        {
            get { return _lastModifiedDate.Value; }
            set { _lastModifiedDate.Value = value; }
        }

        #endregion

        #region fields

        /// <summary>
        /// DateTime.Now is read when each instance's fields are initialized, so a new variant
        /// starts with both dates at its local creation time. The two reads are separate and can
        /// differ slightly. Nothing shown here updates LastModifiedDate afterwards.
        /// </summary>
        private readonly DomainProperty<System.DateTime> _creationDate = new DomainProperty<System.DateTime>("CreationDate", false, System.DateTime.Now);
        private readonly DomainProperty<System.DateTime> _lastModifiedDate = new DomainProperty<System.DateTime>("LastModifiedDate", false, System.DateTime.Now);

        #endregion
    }
}
