/*
 * Pulls items from the shared item enumerator only when the current item's bytes run out, so each
 * item is serialized just in time for the Read that needs it. Position counts the bytes delivered
 * so far. Seeking, writing and length are unsupported, and disposing releases the item enumerator.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Gardavik.IO
{
    /// <summary>
    /// A read-only, forward-only stream whose bytes come from serializing the items of a sequence
    /// one after the other, as they are read.
    /// </summary>
    internal sealed class EnumerableStream<T> : Stream
    {
        private readonly IEnumerator<T> _items;
        private readonly Func<T, IEnumerable<byte>> _serialize;
        /// <summary>
        /// Null until the first Read; afterwards it holds the byte enumerator of the item being
        /// copied.
        /// </summary>
        private IEnumerator<byte> _bytes;
        private long _position;

        public EnumerableStream(IEnumerable<T> source, Func<T, IEnumerable<byte>> serialize)
        {
            _items = source.GetEnumerator();
            _serialize = serialize;
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => _position;
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Fills up to count bytes and returns fewer only when the sequence is exhausted, with 0
        /// meaning end of stream. Example: items serializing to 3 and 2 bytes, read with count 4,
        /// give 4, then 1, then 0.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = 0;
            while (read < count)
            {
                if (_bytes == null || !_bytes.MoveNext())
                {
                    if (!_items.MoveNext())
                        break;
                    _bytes = _serialize(_items.Current).GetEnumerator();
                    // Restarts the loop so the new enumerator is advanced before Current is read;
                    // an item that serializes to no bytes is skipped this way.
                    continue;
                }
                buffer[offset + read++] = _bytes.Current;
            }
            _position += read;
            return read;
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _items.Dispose();
            base.Dispose(disposing);
        }
    }
}
