/*
 * Company details are kept in DomainProperty fields: two addresses, a contact person, phone
 * numbers, a registration number, email, website and a logo image. A hand-written XML form is
 * layered on top of NamedDomainObject's own. WriteXml calls the base first and then writes each
 * value as a named element. ReadXml calls the base first and reads the same elements back in the
 * same fixed order, so the two methods must change together. Nested objects go inside wrapper
 * elements named after the property, and the logo travels as PNG bytes in Base64.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Helpers;
using System.Drawing.Imaging;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class Company : NamedDomainObject
    {
        #region properties

        public virtual Address PostalAddress
        {
            get { return _postalAddress.Value; }
            set { _postalAddress.Value = value; }
        }

        public virtual Address VisitAddress
        {
            get { return _visitAdress.Value; }
            set { _visitAdress.Value = value; }
        }

        public virtual PhoneNumber Telephone
        {
            get { return _telephone.Value; }
            set { _telephone.Value = value; }
        }

        public virtual PhoneNumber CellPhone
        {
            get { return _cellPhone.Value; }
            set { _cellPhone.Value = value; }
        }

        public virtual PhoneNumber Fax
        {
            get { return _fax.Value; }
            set { _fax.Value = value; }
        }

        public virtual string ChamberOfCommerceNumber
        {
            get { return _chamberOfCommerceNumber.Value; }
            set { _chamberOfCommerceNumber.Value = value; }
        }

        public virtual EmailAddress Email
        {
            get { return _email.Value; }
            set { _email.Value = value; }
        }

        public virtual Url WebSite
        {
            get { return _webSite.Value; }
            set { _webSite.Value = value; }
        }

        public virtual ContactPerson ContactPerson
        {
            get { return _contactPerson.Value; }
            set { _contactPerson.Value = value; }
        }

        public virtual Image CompanyLogo
        {
            get { return _companyLogo.Value; }
            set { _companyLogo.Value = value; }
        }

        #endregion

        public override void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // The base part comes first in both directions, so its elements come before
            // PostalAddress in the stream.
            base.ReadXml(reader);

            // Fresh Address objects are created before reading, and each Address.ReadXml consumes
            // the wrapper element that WriteXml wrote around it, PostalAddress first, then
            // VisitAddress.
            PostalAddress = new Address();
            PostalAddress.ReadXml(reader);

            VisitAddress = new Address();
            VisitAddress.ReadXml(reader);

            ContactPerson = new ContactPerson();
            ContactPerson.ReadXml(reader);

            // These elements are read by name in WriteXml's order and turned into PhoneNumber,
            // EmailAddress or Url through explicit conversions from string.
            Telephone = (PhoneNumber)reader.ReadElementString("Telephone");
            CellPhone = (PhoneNumber)reader.ReadElementString("CellPhone");
            Fax = (PhoneNumber)reader.ReadElementString("Fax");
            ChamberOfCommerceNumber = reader.ReadElementString("ChamberOfCommerceNumber");
            Email = (EmailAddress)reader.ReadElementString("Email");
            WebSite = (Url)reader.ReadElementString("WebSite");

            // The reader is now on the CompanyLogo element. When there is no logo, WriteXml gives
            // that element no content, and the writer emits it as an empty element.
            if (!reader.IsEmptyElement)
            {
                using (var memoryStream = new MemoryStream())
                {
                    // The Base64 text is decoded in chunks of up to 50 bytes. For example, a
                    // 120-byte PNG arrives as reads of 50, 50 and 20, then a read of 0 ends the
                    // loop, leaving the reader past the CompanyLogo end tag.
                    var buffer = new byte[50];
                    while (true)
                    {
                        var bytesRead = reader.ReadElementContentAsBase64(buffer, 0, buffer.Length);
                        if (bytesRead == 0)
                        {
                            break;
                        }
                        memoryStream.Write(buffer, 0, bytesRead);
                    }

                    // The image is copied into a new Bitmap before the stream is disposed, because
                    // an Image built from a stream needs that stream for its whole lifetime.
                    memoryStream.Position = 0;
                    using (var image = Image.FromStream(memoryStream))
                    {
                        CompanyLogo = new Bitmap(image);
                    }
                }
            }
            else
            {
                // ReadStartElement consumes an empty element whole, leaving the reader at the same
                // point the Base64 branch does.
                reader.ReadStartElement();
                CompanyLogo = null;
            }

            // Consumes the company's closing tag when the reader stops on it, so an enclosing
            // reader carries on after this company.
            if (!reader.IsStartElement() && !reader.EOF)
            {
                reader.ReadEndElement();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            base.WriteXml(writer);

            // Address.WriteXml writes only child elements, so the wrapper is written here; a null
            // address leaves the wrapper empty.
            writer.WriteStartElement("PostalAddress");
            if (PostalAddress != null)
            {
                PostalAddress.WriteXml(writer);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("VisitAddress");
            if (VisitAddress != null)
            {
                VisitAddress.WriteXml(writer);
            }
            writer.WriteEndElement();

            // ContactPerson goes in the third slot, matching where ReadXml calls
            // ContactPerson.ReadXml.
            writer.WriteStartElement("ContactPerson");
            if (ContactPerson != null)
            {
                ContactPerson.WriteXml(writer);
            }
            writer.WriteEndElement();

            // Values are cast to string for writing, the reverse of the conversions ReadXml
            // applies.
            writer.WriteStartElement("Telephone");
            writer.WriteString((string)Telephone);
            writer.WriteEndElement();

            writer.WriteStartElement("CellPhone");
            writer.WriteString((string)CellPhone);
            writer.WriteEndElement();

            writer.WriteStartElement("Fax");
            writer.WriteString((string)Fax);
            writer.WriteEndElement();

            writer.WriteStartElement("ChamberOfCommerceNumber");
            writer.WriteString(ChamberOfCommerceNumber);
            writer.WriteEndElement();

            writer.WriteStartElement("Email");
            writer.WriteString((string)Email);
            writer.WriteEndElement();

            writer.WriteStartElement("WebSite");
            writer.WriteString((string)WebSite);
            writer.WriteEndElement();

            writer.WriteStartElement("CompanyLogo");

            if (CompanyLogo != null)
            {
                using (var memoryStream = new MemoryStream())
                {
                    // The logo is stored as PNG whatever format it was loaded from, then written
                    // as Base64 inside the CompanyLogo element.
                    CompanyLogo.Save(memoryStream, ImageFormat.Png);
                    var data = memoryStream.ToArray();
                    writer.WriteBase64(data, 0, data.Length);
                }
            }

            writer.WriteEndElement();
        }

        #region fields

        /// <summary>
        /// Each field stores one value under the property name given here, and the public
        /// properties read and write its Value; _visitAdress backs VisitAddress.
        /// </summary>
        private readonly DomainProperty<Address> _postalAddress = new DomainProperty<Address>("PostalAddress", true);
        private readonly DomainProperty<Address> _visitAdress = new DomainProperty<Address>("VisitAddress", true);
        private readonly DomainProperty<PhoneNumber> _telephone = new DomainProperty<PhoneNumber>("Telephone", false);
        private readonly DomainProperty<PhoneNumber> _cellPhone = new DomainProperty<PhoneNumber>("CellPhone", false);
        private readonly DomainProperty<PhoneNumber> _fax = new DomainProperty<PhoneNumber>("Fax", false);
        private readonly DomainProperty<string> _chamberOfCommerceNumber = new DomainProperty<string>("ChamberOfCommerceNumber", false);
        private readonly DomainProperty<EmailAddress> _email = new DomainProperty<EmailAddress>("Email", false);
        private readonly DomainProperty<Url> _webSite = new DomainProperty<Url>("WebSite", false);
        private readonly DomainProperty<ContactPerson> _contactPerson = new DomainProperty<ContactPerson>("ContactPerson", true);
        private readonly DomainProperty<Image> _companyLogo = new DomainProperty<Image>("CompanyLogo", false);

        #endregion
    }
}
