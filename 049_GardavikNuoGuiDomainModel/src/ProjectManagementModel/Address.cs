/*
 * A postal address whose nine values each sit in their own DomainProperty field, with the public
 * properties reading and writing through Value. It also implements IXmlSerializable by hand.
 * WriteXml emits seven child elements, Street through Country, and ReadXml expects them back in
 * that same order. The caller owns the wrapping element: Company.WriteXml writes it around this
 * content, and ReadXml steps into it and back out again. BuildingId and ResidenceId are not part
 * of this XML form.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class Address : DomainObject, IXmlSerializable
    {
        #region fields
        /// <summary>
        /// Each field holds one value under the property name passed to it, and the matching public
        /// property reads and writes its Value.
        /// </summary>
        private readonly DomainStringProperty _street = new DomainStringProperty("Street");
        private readonly DomainStringProperty _number = new DomainStringProperty("Number");
        private readonly DomainStringProperty _postfix = new DomainStringProperty("Postfix");
        private readonly DomainProperty<PostalCode> _postalCode = new DomainProperty<PostalCode>("PostalCode", false);
        private readonly DomainStringProperty _city = new DomainStringProperty("City");
        private readonly DomainStringProperty _provinceCountyState = new DomainStringProperty("ProvinceCountyState");
        private readonly DomainStringProperty _country = new DomainStringProperty("Country");
        private readonly DomainStringProperty _buildingId = new DomainStringProperty("BuildingId");
        private readonly DomainStringProperty _residenceId = new DomainStringProperty("ResidenceId");
        #endregion

        #region properties
        public virtual string Street
        {
            get { return _street.Value; }
            set { _street.Value = value; }
        }

        public virtual string Number
        {
            get { return _number.Value; }
            set { _number.Value = value; }
        }

        public virtual string Postfix
        {
            get { return _postfix.Value; }
            set { _postfix.Value = value; }
        }

        public virtual PostalCode PostalCode
        {
            get { return _postalCode.Value; }
            set { _postalCode.Value = value; }
        }

        public virtual string City
        {
            get { return _city.Value; }
            set { _city.Value = value; }
        }

        public virtual string ProvinceCountyState
        {
            get { return _provinceCountyState.Value; }
            set { _provinceCountyState.Value = value; }
        }

        public virtual string Country
        {
            get { return _country.Value; }
            set { _country.Value = value; }
        }

        public virtual string BuildingId
        {
            get { return _buildingId.Value; }
            set { _buildingId.Value = value; }
        }

        public virtual string ResidenceId
        {
            get { return _residenceId.Value; }
            set { _residenceId.Value = value; }
        }

        #endregion

        #region IXmlSerializable implementation
        /// <summary>
        /// Returning null is what IXmlSerializable expects when no schema is supplied, so the
        /// element layout is defined only by ReadXml and WriteXml.
        /// </summary>
        public virtual XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // MoveToContent skips whitespace and declarations so that ReadStartElement lands on
            // the wrapping element, for example PostalAddress, and consumes it, leaving the reader
            // on the first child.
            reader.MoveToContent();
            reader.ReadStartElement();

            // ReadElementString checks the element name, so these calls must follow the order
            // WriteXml uses; a missing or reordered element throws XmlException.
            Street = reader.ReadElementString("Street");
            Number = reader.ReadElementString("Number");
            Postfix = reader.ReadElementString("Postfix");
            // The element text becomes a PostalCode through the type's explicit conversion from
            // string, the reverse of the string cast in WriteXml.
            PostalCode = (PostalCode)reader.ReadElementString("PostalCode");
            City = reader.ReadElementString("City");
            ProvinceCountyState = reader.ReadElementString("ProvinceCountyState");
            Country = reader.ReadElementString("Country");

            // After Country the reader normally sits on the wrapper's end tag, which is consumed
            // here so the caller continues with the next sibling, such as VisitAddress after
            // PostalAddress.
            if (!reader.IsStartElement() && !reader.EOF)
            {
                reader.ReadEndElement();
            }
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // No element for the address itself is opened here; the caller must open and close it,
            // matching the ReadStartElement and ReadEndElement in ReadXml.
            writer.WriteStartElement("Street");
            writer.WriteString(Street);
            writer.WriteEndElement();

            writer.WriteStartElement("Number");
            writer.WriteString(Number);
            writer.WriteEndElement();

            writer.WriteStartElement("Postfix");
            writer.WriteString(Postfix);
            writer.WriteEndElement();

            writer.WriteStartElement("PostalCode");
            writer.WriteString((string)PostalCode);
            writer.WriteEndElement();

            writer.WriteStartElement("City");
            writer.WriteString(City);
            writer.WriteEndElement();

            writer.WriteStartElement("ProvinceCountyState");
            writer.WriteString(ProvinceCountyState);
            writer.WriteEndElement();

            writer.WriteStartElement("Country");
            writer.WriteString(Country);
            writer.WriteEndElement();
        }
        #endregion
    }
}
