/*
 * Extension methods over IEnumerable<T> for chunking, searching, joining into text, filtering,
 * hashing and running a callback per item, either directly or as tasks. Each public method checks
 * its arguments for null first. In the iterator methods (Partition, DistinctBy) that check runs
 * only when enumeration starts; the others throw at call time. UnorderedCollectionComparer reuses
 * the element hash defined here, sorting the items first so the result ignores order. The bounded
 * ForEachAsync overloads all lead into the one that takes a timeout, where a semaphore limits how
 * many item tasks run at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Gardavik.IO;
using Gardavik.Text;

namespace Gardavik.Collections
{
    public static class EnumerableExtensionT
    {
        /// <summary>
        /// Only the null checks happen here; how the bytes are produced and read is up to
        /// EnumerableStream, which is built from the source and the per-item serializer.
        /// </summary>
        public static Stream AsStream<T>(this IEnumerable<T> source, Func<T, IEnumerable<byte>> serialize)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (serialize == null)
            {
                throw new ArgumentNullException(nameof(serialize));
            }

            return new EnumerableStream<T>(source, serialize);
        }

        /// <summary>
        /// Splits the source into arrays of maxSize items, with a shorter last array. Example: 5
        /// items with maxSize 2 give [a,b], [c,d], [e]; 4 items give exactly two arrays and no
        /// empty trailing one; an empty source yields nothing. Because this is an iterator, the
        /// null check fires on the first MoveNext, not when Partition is called.
        /// </summary>
        [SuppressMessage("Design", "CA1062")]
        public static IEnumerable<T[]> Partition<T>(this IEnumerable<T> source, int maxSize)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            var index = 0;
            T[] items = null;

            foreach (var item in source)
            {
                // A new array is allocated for each chunk because items is set to null after every
                // yield, so callers can keep earlier chunks without them being overwritten.
                items ??= new T[maxSize];
                items[index] = item;
                index++;

                if (index == maxSize)
                {
                    yield return items;
                    items = null;
                    index = 0;
                }
            }

            // items is non-null only when a partial chunk is pending. Array.Resize trims it to the
            // number of slots actually filled, for example index 1 for the lone [e].
            if (items != null)
            {
                Array.Resize(ref items, index);
                yield return items;
            }
        }

        /// <summary>
        /// Linear scan that returns the zero-based position of the first match, or -1.
        /// Object.Equals treats two nulls as equal, so a null item finds the first null element;
        /// value types are boxed for the comparison.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static Int32 IndexOf<T>(this IEnumerable<T> source, T item)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            var index = 0;
            foreach (var candidate in source)
            {
                if (Object.Equals(candidate, item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static Boolean IsEmpty<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // An ICollection<T> answers from Count without enumerating. Anything else is probed
            // with one MoveNext, so a lazy sequence produces at most one element, and the using
            // block disposes the enumerator.
            if (source is ICollection<T> collection)
            {
                return collection.Count == 0;
            }

            using (var enumerator = source.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// Joins the items through AppendItems, which decides how each item is formatted.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static String ConcatToString<T>(this IEnumerable<T> enumerable)
        {
            if (enumerable == null)
            {
                throw new ArgumentNullException(nameof(enumerable));
            }

            return new StringBuilder().AppendItems(enumerable).ToString();
        }

        /// <summary>
        /// Passes itemSeparator on to AppendItems, which decides how it is placed between items.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static String ConcatToString<T>(this IEnumerable<T> enumerable, String itemSeparator)
        {
            if (enumerable == null)
            {
                throw new ArgumentNullException(nameof(enumerable));
            }

            var stringBuilder = new StringBuilder();
            stringBuilder.AppendItems(enumerable, itemSeparator);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Lazily yields the first item seen for each key and drops later items whose key was
        /// already seen, using TKey's default equality. For example, items with keys 1, 2, 1 yield
        /// the first two items only. As this is an iterator, the argument checks run at first
        /// enumeration.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (keySelector == null)
            {
                throw new ArgumentNullException(nameof(keySelector));
            }

            var seenKeys = new HashSet<TKey>();
            foreach (var item in source)
            {
                if (seenKeys.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Removes every element equal to exception1 through Enumerable.Except, which also drops
        /// duplicates within source, so [a,a,b] except b gives [a]. Cast&lt;T&gt; is lazy, so an
        /// exception1 that is not a T throws InvalidCastException only when the result is
        /// enumerated.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static IEnumerable<T> Except<T, TEx1>(this IEnumerable<T> source, TEx1 exception1)
            where T : TEx1
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (exception1 == null)
            {
                throw new ArgumentNullException(nameof(exception1));
            }

            var exceptions = new[] { exception1 }.Cast<T>();
            return source.Except(exceptions);
        }

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static IEnumerable<T> Except<T, TEx1, TEx2>(this IEnumerable<T> source, TEx1 exception1, TEx2 exception2)
            where T : TEx1, TEx2
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (exception1 == null)
            {
                throw new ArgumentNullException(nameof(exception1));
            }

            if (exception2 == null)
            {
                throw new ArgumentNullException(nameof(exception2));
            }

            // Both values are boxed into an object array so that Cast<T> can handle the two
            // different parameter types as one sequence.
            var exceptions = new object[] { exception1, exception2 }.Cast<T>();
            return source.Except(exceptions);
        }

        /// <summary>
        /// Same set semantics as the other Except overloads; an empty params array still reduces
        /// source to its distinct elements.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static IEnumerable<T> Except<T, TExcept>(this IEnumerable<T> source, params TExcept[] exceptions)
            where T : TExcept
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (exceptions == null)
            {
                throw new ArgumentNullException(nameof(exceptions));
            }

            return source.Except(exceptions.Cast<T>());
        }

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Order-sensitive fold: the running value is multiplied by 397 and XORed with each
        /// non-null item's hash. Items hashing to 1 then 2 give 0*397^1 = 1, then 1*397^2 = 399.
        /// Null items are skipped, so [null, x] and [x] hash alike, and an empty sequence gives 0.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static Int32 GetElementsHashCode<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            return source.Aggregate(0, (hashCode, item) => item is null ? hashCode : hashCode * 397 ^ item.GetHashCode());
        }

        /// <summary>
        /// Same fold, but each hash comes from comparer.GetHashCode, so the result agrees with that
        /// comparer's notion of equality.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static Int32 GetElementsHashCode<T>(this IEnumerable<T> source, IEqualityComparer<T> comparer)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (comparer == null)
            {
                throw new ArgumentNullException(nameof(comparer));
            }

            return source.Aggregate(0, (hashCode, item) => item is null ? hashCode : hashCode * 397 ^ comparer.GetHashCode(item));
        }

        /// <summary>
        /// Passes each item together with its zero-based position, counted in enumeration order.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static void ForEach<T>(this IEnumerable<T> source, Action<T, Int32> action)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            var index = 0;
            foreach (var item in source)
            {
                action(item, index);
                index++;
            }
        }

        /// <summary>
        /// Starts every item's task in enumeration order without waiting between them, so all of
        /// them run concurrently. The returned task completes when all have finished and faults if
        /// any do. An exception that asyncAction throws synchronously escapes this call directly,
        /// while the tasks already started keep running.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> asyncAction)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (asyncAction == null)
            {
                throw new ArgumentNullException(nameof(asyncAction));
            }

            var tasks = new List<Task>();
            foreach (var item in source)
            {
                var task = asyncAction(item);
                tasks.Add(task);
            }
            return Task.WhenAll(tasks);
        }

        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, CancellationToken, Task> asyncAction, CancellationToken cancellationToken)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (asyncAction == null)
            {
                throw new ArgumentNullException(nameof(asyncAction));
            }

            var tasks = new List<Task>();
            foreach (var item in source)
            {
                // Cancellation only stops further items from starting. Tasks already started still
                // receive the token themselves and are still awaited by WhenAll.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                var task = asyncAction(item, cancellationToken);
                tasks.Add(task);
            }

            return Task.WhenAll(tasks);
        }

        /// <summary>
        /// Forwards Timeout.Infinite, which becomes a -1 ms TimeSpan that SemaphoreSlim.WaitAsync
        /// treats as waiting without limit.
        /// </summary>
        public static Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> asyncAction, Int32 degreeOfParallelism)
        {
            return source.ForEachAsync(asyncAction, degreeOfParallelism, Timeout.Infinite, CancellationToken.None);
        }

        public static Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> asyncAction, Int32 degreeOfParallelism, CancellationToken cancellationToken)
        {
            return source.ForEachAsync(asyncAction, degreeOfParallelism, Timeout.Infinite, cancellationToken);
        }

        /// <summary>
        /// Runs asyncAction for each item with at most degreeOfParallelism tasks in flight.
        /// Example: with degree 2 and items A, B, C, A and B start at once and C waits for a slot
        /// until one of them finishes. The argument checks run synchronously; the enumeration
        /// itself runs on the thread pool through Task.Run.
        /// </summary>
        [SuppressMessage("ReSharper", "PossiblyMistakenUseOfCancellationToken", Justification = "CancellationToken in inner loop is passed through to loop")]
        public static Task ForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> asyncAction, Int32 degreeOfParallelism,
                                           Int32 timeoutMilliseconds, CancellationToken cancellationToken = default)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (asyncAction == null)
            {
                throw new ArgumentNullException(nameof(asyncAction));
            }

            if (degreeOfParallelism <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(degreeOfParallelism));
            }

            var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

            return Task.Run(async () =>
            {
                using (var semaphore = new SemaphoreSlim(degreeOfParallelism, degreeOfParallelism))
                {
                    var tasks = new List<Task>();
                    foreach (var item in source)
                    {
                        // Each item must first take a semaphore slot. If no slot frees up within
                        // the timeout, the whole operation fails with TimeoutException; cancelling
                        // the token ends the wait with OperationCanceledException.
                        if (!await semaphore.WaitAsync(timeout, cancellationToken).ConfigureAwait(false))
                        {
                            throw new TimeoutException();
                        }

                        // The continuation releases the slot once the item's task finishes,
                        // whatever its outcome. It returns that task, so Unwrap passes its
                        // completion or fault through to WhenAll.
                        var task = asyncAction(item).ContinueWith(t => { semaphore.Release(); return t; }, cancellationToken).Unwrap();
                        tasks.Add(task);
                    }

                    // Awaiting all tasks inside the using block keeps the semaphore alive until
                    // the last continuation has released it.
                    await Task.WhenAll(tasks).ConfigureAwait(false);
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Wraps the sequence in a DisposableEnumerable; that type decides what disposal covers.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "IEnumerableExtension")]
        public static DisposableEnumerable<T> AsDisposable<T>(this IEnumerable<T> enumerable)
            where T : IDisposable
        {
            if (enumerable == null)
            {
                throw new ArgumentNullException(nameof(enumerable));
            }

            return new DisposableEnumerable<T>(enumerable);
        }

        /// <summary>
        /// Lazily clones each element with ICloneable.Clone and casts the clone back to T. Every
        /// enumeration produces fresh clones, and a Clone that returns something other than a T
        /// fails with InvalidCastException during enumeration.
        /// </summary>
        public static IEnumerable<T> Clone<T>(this IEnumerable<T> source)
            where T : ICloneable
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            return source.Select(x => x.Clone()).Cast<T>();
        }
    }
}
