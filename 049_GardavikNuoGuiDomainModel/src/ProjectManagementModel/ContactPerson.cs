/*
 * Holds a contact person's name, department, phone and fax numbers, email, registration and exam
 * numbers and a signature image, each kept in its own domain property wrapper, and turns them to
 * and from XML by hand through IXmlSerializable. WriteXml emits the values as child elements in a
 * fixed order, ending with a Signature element that holds PNG bytes as base-64. ReadXml reads them
 * back in that same order, so the two methods must change together.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class ContactPerson : DomainObject, IXmlSerializable
    {
        private readonly DomainStringProperty _name = new DomainStringProperty("Name");
        private readonly DomainStringProperty _department = new DomainStringProperty("Department");
        private readonly DomainProperty<PhoneNumber> _telephone = new DomainProperty<PhoneNumber>("Telephone", false);
        private readonly DomainProperty<PhoneNumber> _cellPhone = new DomainProperty<PhoneNumber>("CellPhone", false);
        private readonly DomainProperty<PhoneNumber> _fax = new DomainProperty<PhoneNumber>("Fax", false);
        private readonly DomainProperty<EmailAddress> _email = new DomainProperty<EmailAddress>("Email", false);
        private readonly DomainProperty<string> _registrationNumber = new DomainProperty<string>("RegistrationNumber", false);
        private readonly DomainProperty<string> _examNumber = new DomainProperty<string>("ExamNumber", false);
        private readonly DomainProperty<Image> _signature = new DomainProperty<Image>("Signature", false);

        public virtual string Name
        {
            // Null is mapped to an empty string here, so callers and WriteXml see "" for a name
            // that was never set.
            get { return _name.Value ?? string.Empty; }
            set { _name.Value = value; }
        }

        public virtual string Department
        {
            // Same mapping as Name: an unset department reads as an empty string.
            get { return _department.Value ?? string.Empty; }
            set { _department.Value = value; }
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

        public virtual EmailAddress Email
        {
            get { return _email.Value; }
            set { _email.Value = value; }
        }

        public virtual string RegistrationNumber
        {
            get { return _registrationNumber.Value; }
            set { _registrationNumber.Value = value; }
        }

        public virtual string ExamNumber
        {
            get { return _examNumber.Value; }
            set { _examNumber.Value = value; }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public virtual Image Signature
        {
            get { return _signature.Value; }
            set { _signature.Value = value; }
        }

        /// <summary>
        /// IXmlSerializable expects this method to return null; the element layout is defined only
        /// by ReadXml and WriteXml.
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

            // MoveToContent skips any declaration or whitespace; ReadStartElement then consumes
            // the opening tag of the wrapper element so the reader sits on Name.
            reader.MoveToContent();
            reader.ReadStartElement();

            // ReadElementString matches by element name, so the elements must arrive in exactly
            // the order WriteXml writes them; a missing or reordered element throws an
            // XmlException.
            Name = reader.ReadElementString("Name");
            Department = reader.ReadElementString("Department");
            // The strings become PhoneNumber and EmailAddress values through those types' explicit
            // conversions.
            Telephone = (PhoneNumber)reader.ReadElementString("Telephone");
            CellPhone = (PhoneNumber)reader.ReadElementString("CellPhone");
            Fax = (PhoneNumber)reader.ReadElementString("Fax");
            Email = (EmailAddress)reader.ReadElementString("Email");
            RegistrationNumber = reader.ReadElementString("RegistrationNumber");
            ExamNumber = reader.ReadElementString("ExamNumber");

            // The reader now sits on Signature, which WriteXml leaves empty when there is no
            // image, so an empty element means no signature.
            if (!reader.IsEmptyElement)
            {
                // Read base-64 encoded image data.
                using (var buffer = new System.IO.MemoryStream())
                {
                    // The image is decoded in 50-byte chunks; for 120 decoded bytes the loop reads
                    // 50, 50 and 20, then a call returning 0 ends it past the closing tag.
                    var base64 = new byte[50];
                    int read;
                    while ((read = reader.ReadElementContentAsBase64(base64, 0, base64.Length)) > 0)
                    {
                        buffer.Write(base64, 0, read);
                    }

                    // The stream must be rewound to the start, or Image.FromStream would find no
                    // data.
                    buffer.Position = 0;
                    using (var image = Image.FromStream(buffer))
                    {
                        // Copying into a new Bitmap gives an image that no longer needs the
                        // stream, which is disposed when the using blocks end.
                        Signature = new Bitmap(image);
                    }
                }
            }
            else
            {
                // Consumes the empty Signature element so the reader moves on, just as the base-64
                // loop does for a filled one.
                reader.ReadStartElement();
                Signature = null;
            }

            // Consumes the wrapper's end tag so the caller resumes after this object; the check
            // skips it when another element follows or the input has ended.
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

            // No wrapper element is written here; the caller writes it, and ReadXml expects these
            // children in this exact order.
            writer.WriteStartElement("Name");
            writer.WriteString(Name);
            writer.WriteEndElement();
            writer.WriteStartElement("Department");
            writer.WriteString(Department);
            writer.WriteEndElement();
            writer.WriteStartElement("Telephone");
            // The casts turn the phone and email values into strings, using conversions defined by
            // those types.
            writer.WriteString((string)Telephone);
            writer.WriteEndElement();
            writer.WriteStartElement("CellPhone");
            writer.WriteString((string)CellPhone);
            writer.WriteEndElement();
            writer.WriteStartElement("Fax");
            writer.WriteString((string)Fax);
            writer.WriteEndElement();
            writer.WriteStartElement("Email");
            writer.WriteString((string)Email);
            writer.WriteEndElement();
            writer.WriteStartElement("RegistrationNumber");
            writer.WriteString(RegistrationNumber);
            writer.WriteEndElement();
            writer.WriteStartElement("ExamNumber");
            writer.WriteString(ExamNumber);
            writer.WriteEndElement();
            writer.WriteStartElement("Signature");
            if (Signature != null)
            {
                using (var buffer = new System.IO.MemoryStream())
                {
                    // The image is saved as PNG into memory, and those bytes are written as
                    // base-64 text.
                    Signature.Save(buffer, ImageFormat.Png);
                    var bytes = buffer.ToArray();
                    writer.WriteBase64(bytes, 0, bytes.Length);
                }
            }

            // With no image this closes an empty Signature element, which ReadXml reads back as a
            // null signature.
            writer.WriteEndElement();
        }
    }
}
