/*
 * Builds a MIME message by hand from a MailMessage and writes it to disk. It writes the headers
 * and then a multipart/mixed body, with the text as the first part, each attachment as a further
 * base64 part, and the final boundary at the end. ToBase64Lines supplies the line-wrapped base64
 * for every part.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace Gardavik.Elements.Common
{
    public static class MailMessageExtensions
    {
        /// <summary>
        /// Writes the message with its attachments as a MIME (.eml) file, which a mail program opens
        /// for review; unsent marks it as a draft still to be sent. Returns whether the file exists.
        /// </summary>
        public static bool CreateEmlFile(this MailMessage message, string fileName, bool unsent)
        {
            string directory = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directory))
            {
                // Creates any missing folders of the target path; a bare file name has no
                // directory and is written to the current one.
                Directory.CreateDirectory(directory);
            }

            // Part bodies are base64 only, which has no '-', so no body line can start with "--"
            // and be read as a boundary.
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            var builder = new StringBuilder();
            if (message.From != null)
            {
                builder.Append("From: ").Append(message.From).Append("\r\n");
            }

            builder.Append("To: ").Append(message.To).Append("\r\n");
            builder.Append("Subject: ").Append(message.Subject).Append("\r\n");
            if (unsent)
            {
                builder.Append("X-Unsent: 1\r\n");
            }

            builder.Append("MIME-Version: 1.0\r\n");
            builder.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            builder.Append("--").Append(boundary).Append("\r\n");
            builder.Append("Content-Type: ").Append(message.IsBodyHtml ? "text/html" : "text/plain").Append("; charset=utf-8\r\n");
            builder.Append("Content-Transfer-Encoding: base64\r\n\r\n");
            builder.Append(ToBase64Lines(Encoding.UTF8.GetBytes(message.Body ?? string.Empty)));
            foreach (Attachment attachment in message.Attachments)
            {
                byte[] content;
                using (var stream = new MemoryStream())
                {
                    // The stream is rewound before copying, so content already read elsewhere is
                    // still written whole; this requires a seekable stream.
                    attachment.ContentStream.Position = 0;
                    attachment.ContentStream.CopyTo(stream);
                    content = stream.ToArray();
                }

                builder.Append("--").Append(boundary).Append("\r\n");
                builder.Append("Content-Type: ").Append(attachment.ContentType.MediaType).Append("; name=\"").Append(attachment.Name).Append("\"\r\n");
                builder.Append("Content-Transfer-Encoding: base64\r\n");
                builder.Append("Content-Disposition: attachment; filename=\"").Append(attachment.Name).Append("\"\r\n\r\n");
                builder.Append(ToBase64Lines(content));
            }

            builder.Append("--").Append(boundary).Append("--\r\n");
            File.WriteAllText(fileName, builder.ToString(), Encoding.ASCII);
            // Returns true once the write has succeeded; a failed write throws instead of
            // returning false.
            return File.Exists(fileName);
        }

        private static string ToBase64Lines(byte[] bytes)
        {
            string base64 = Convert.ToBase64String(bytes);
            var builder = new StringBuilder();
            // Wraps at 76 characters per line, each line ending in CRLF: 100 bytes give 136
            // characters, written as lines of 76 and 60, and empty input gives an empty string.
            for (int i = 0; i < base64.Length; i += 76)
            {
                builder.Append(base64, i, Math.Min(76, base64.Length - i)).Append("\r\n");
            }

            return builder.ToString();
        }
    }
}
