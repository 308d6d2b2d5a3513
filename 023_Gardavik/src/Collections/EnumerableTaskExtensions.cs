/*
 * Turns a sequence of tasks into their results in completion order, blocking the enumerating
 * thread on each one. Nothing runs until iteration begins. The source is then materialized, and
 * each pass waits for any remaining task, yields its result and removes it. A faulted task
 * rethrows its exception and ends the enumeration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

namespace Gardavik.Collections
{
    public static class EnumerableTaskExtensions
    {
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "TaskEnumerableExtensions")]
        public static IEnumerable<TResult> AsSequential<TResult>(this IEnumerable<Task<TResult>> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            ICollection<Task<TResult>> taskList = source.ToList();


            if (taskList.Count == 0)
            {
                yield break;
            }

            taskList = taskList.IsReadOnly ? taskList.ToList() : taskList;

            do
            {
                var finishedTask = Task.WhenAny(taskList).GetAwaiter().GetResult();
                yield return finishedTask.GetAwaiter().GetResult();
                taskList.Remove(finishedTask);
            } while (taskList.Any());
        }
    }
}
