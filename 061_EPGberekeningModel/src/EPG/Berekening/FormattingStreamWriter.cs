using System;
using System.IO;

namespace EPG.Berekening
{
    /// <summary>
    /// FormattingStreamWriter is een StreamWriter die bij het schrijven
    /// wordt opgemaakt met een FormatProvider
    /// </summary>
    public class FormattingStreamWriter : StreamWriter
    {
        /// <summary>
        /// This provider is used by Write/WriteLine overloads that take a format, so numbers in the
        /// file follow it and not the thread culture.
        /// </summary>
        private readonly IFormatProvider formatProvider;
        
        /// <summary>
        /// Constructor, initialiseert StreamWriter met path en formatProvider
        /// </summary>
        /// <param name="path">path van bestand</param>
        /// <param name="formatProvider">FormatProvider waarmee te schrijven waarden opgemaakt worden</param>
        public FormattingStreamWriter(string path, IFormatProvider formatProvider) : base(path)
        {
            // base(path) opens the file before the provider is stored, so a bad path throws before
            // this line.
            this.formatProvider = formatProvider;
        }

        /// <summary>
        /// FormatProvider waarmee te schrijven waarden opgemaakt worden
        /// </summary>
        public override IFormatProvider FormatProvider
        {
            get
            {
                return formatProvider;
            }
        }
    }
}
