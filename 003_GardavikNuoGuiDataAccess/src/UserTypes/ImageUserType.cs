using System;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.Type;

namespace Gardavik.NuoGui.DataAccess.UserTypes
{
    /// <summary>
    /// Class represents an image user type.
    /// </summary>
    public class ImageUserType : ImmutableUserType
    {
        /// <summary>
        /// Retrieve an instance of the mapped class from a ADO.NET resultset.
        /// </summary>
        /// <param name="rs">The reader.</param>
        /// <param name="names">The names.</param>
        /// <param name="session">The session.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>
        /// Retrieve an instance
        /// </returns>
        public override object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            var buffer = NHibernateUtil.Binary.NullSafeGet(rs, names, session) as byte[];
            // NULL and zero-length blobs both read as no image.
            if (buffer != null && buffer.Any())
            {
                Stream input = new MemoryStream(buffer);
                {
                    // The stream is rewound before decoding.
                    input.Position = 0;

                    // GDI+ may keep reading from the stream for the image's lifetime, so this
                    // stream is left open and lives as long as the image.
                    var data = Image.FromStream(input);
                    input.Flush();

                    return data;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Write an instance of the mapped class to a prepared statement.
        /// </summary>
        /// <param name="cmd">The db command.</param>
        /// <param name="value">The value.</param>
        /// <param name="index">The index.</param>
        /// <param name="session">The session.</param>
        public override void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
            {
                // A null image is written as DB NULL.
                NHibernateUtil.Binary.NullSafeSet(cmd, null, index, session);
            }
            else
            {
                using (Stream memoryStream = new MemoryStream())
                {
                    ((Image)value).Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    // GetBuffer returns the whole internal buffer, which may be longer than the
                    // written PNG data, so trailing zero bytes can be stored.
                    NHibernateUtil.Binary.NullSafeSet(cmd, ((MemoryStream)memoryStream).GetBuffer(), index, session);
                }
            }
        }

        /// <summary>
        /// Gets an array of CLR Types that value or instances of this type can be cast to.
        /// </summary>
        /// <value>
        /// The returned type.
        /// </value>
        public override Type ReturnedType
        {
            get
            {
                return typeof(Image);
            }
        }

        /// <summary>
        /// Gets an array of <see cref="SqlType"/>'s that map this UserType to native types.
        /// </summary>
        /// <value>
        /// The SQL types.
        /// </value>
        public override SqlType[] SqlTypes
        {
            get
            {
                return new[] { new SqlType(System.Data.DbType.Binary) };
            }
        }
    }
}
