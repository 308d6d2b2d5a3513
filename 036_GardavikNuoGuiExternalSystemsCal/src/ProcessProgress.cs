/*
 * Models progress as a tree. Leaf nodes hold a value in 0..1, and a node with sub-processes
 * derives its progress by weighting each child's progress by that child's share of the relative
 * lengths. Setting progress on a parent spreads the value over the children in order, filling
 * earlier segments first. Each node subscribes to its children's ProgressUpdated, so an update
 * raised by a leaf bubbles upward, and every ancestor appends itself to the event's path. Relative
 * lengths are normalized to sum to one: right away after construction or a change, and only on the
 * next read or set after Append.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    [PublicAPI]
    public class ProcessProgress
    {
        /// <summary>
        /// Tolerance used by HasFinished, so a weighted sum that lands a hair under 1 still counts
        /// as finished.
        /// </summary>
        private const double Small = 0.0001;

        public ProcessProgress(string name)
        {
            Init(name);
        }

        /// <summary>
        /// Shared by the constructor and Reset. It replaces the child and length lists, which is
        /// how Reset turns a parent back into a leaf, and it leaves _progress untouched.
        /// </summary>
        private void Init(string name)
        {
            Name = name;
            SubProcessProgresses = new List<ProcessProgress>();
            RelativeSubProcessLengths = new List<double>();
            _isNormalized = false;
        }

        public ProcessProgress(string name, ProcessProgress[] subProcesses,
                               double[] relativeSubProcessesLengths)
            : this(name)
        {
            if (subProcesses == null || relativeSubProcessesLengths == null)
            {
                throw new CalculationEngineException("Arrays in ProcessProgress cannot be null", this);
            }
            if (subProcesses.Length != relativeSubProcessesLengths.Length)
            {
                throw new CalculationEngineException("Unequal lengths of the arrays in ProcessProgress", this);
            }

            // Subscribing to each child is what makes the child's updates bubble up through this
            // node.
            for (int i = 0; i < subProcesses.Length; i++)
            {
                SubProcessProgresses.Add(subProcesses[i]);
                subProcesses[i].ProgressUpdated += ProcessProgress_ProgressUpdated;

                RelativeSubProcessLengths.Add(relativeSubProcessesLengths[i]);
            }

            NormalizeRelativeLengths();
        }

        /// <summary>
        /// Copies the child's path instead of changing it, then appends this node, so the path runs
        /// from the originating node to the outermost one. This node's own status is cleared, which
        /// leaves the first node in the path as the holder of the status.
        /// </summary>
        private void ProcessProgress_ProgressUpdated(object sender, ProgressUpdatedEventArgs e)
        {
            var newEvent = e.ProcessProgressPath.ToList();
            newEvent.Add(this);
            ProgressStatus = "";
            OnProgressUpdated(new ProgressUpdatedEventArgs(newEvent));
        }

        public string Name { get; private set; }

        public List<ProcessProgress> SubProcessProgresses { get; private set; }

        public List<double> RelativeSubProcessLengths { get; private set; }

        /// <summary>
        /// Marks the lengths as unnormalized; the next read or set of Progress normalizes them.
        /// </summary>
        public void Append(ProcessProgress subProcessProgress, double relativeLength)
        {
            SubProcessProgresses.Add(subProcessProgress);
            subProcessProgress.ProgressUpdated += ProcessProgress_ProgressUpdated;

            RelativeSubProcessLengths.Add(relativeLength);
            _isNormalized = false;
        }

        /// <summary>
        /// Divides each length by the total; for example, 1 and 3 become 0.25 and 0.75. If the
        /// total is zero or negative, the lengths stay unchanged and the normalized flag is not
        /// set.
        /// </summary>
        private void NormalizeRelativeLengths()
        {
            if (SubProcessProgresses.Count > 0)
            {
                double totalLength = RelativeSubProcessLengths.Sum();
                if (totalLength > 0)
                {
                    for (int i = 0; i < NumSubProcesses; i++)
                    {
                        RelativeSubProcessLengths[i] = RelativeSubProcessLengths[i]/totalLength;
                    }
                    _isNormalized = true;
                }
            }
        }

        public void ChangeRelativeLengths(double[] relativeSubProcessesLengths)
        {
            if (NumSubProcesses != relativeSubProcessesLengths.Length)
            {
                throw new CalculationEngineException("Unequal lengths of the arrays in ProcessProgress", this);
            }

            for (int i = 0; i < NumSubProcesses; i++)
            {
                RelativeSubProcessLengths[i] = relativeSubProcessesLengths[i];
            }

            NormalizeRelativeLengths();
        }

        public void ChangeRelativeLength(int processIndex, double relativeSubProcessesLength)
        {
            // An index equal to or greater than the number of sub-processes throws a
            // CalculationEngineException.
            if (processIndex >= NumSubProcesses)
            {
                throw new CalculationEngineException("Process index is beyond ProcessProgress", this);
            }

            RelativeSubProcessLengths[processIndex] = relativeSubProcessesLength;
            NormalizeRelativeLengths();
        }

        /// <summary>
        /// For a parent, reading recomputes the value from the children and caches it in _progress;
        /// for a leaf it returns the stored value. The setter is private, so callers go through
        /// UpdateProgress.
        /// </summary>
        public double Progress
        {
            get
            {
                if (HasSubProcesses)
                {
                    _progress = DetermineProgressFromSubProcesses();
                }
                return _progress;
            }
            private set { SetProgress(value, true); }
        }

        /// <summary>
        /// Values outside 0..1 are ignored. Only a leaf stores the value and raises
        /// ProgressUpdated; a parent pushes the value down to its children instead.
        /// </summary>
        private void SetProgress(double progress, bool withUpdateNotification)
        {
            if (progress >= 0 && progress <= 1)
            {
                if (HasSubProcesses)
                {
                    SetProgressInSubProcesses(progress);
                }
                else
                {
                    _progress = progress;
                    var newEventArgs =
                        new List<ProcessProgress>();
                    newEventArgs.Add(this);
                    if (withUpdateNotification)
                    {
                        OnProgressUpdated(new ProgressUpdatedEventArgs(newEventArgs));
                    }
                }
            }
        }

        private void SetProgressInSubProcesses(double progress)
        {
            if (!_isNormalized)
            {
                NormalizeRelativeLengths();
            }

            // Walks the segments in order. With lengths 0.25 and 0.75 and progress 0.5, the first
            // child is set to 1 silently. The second child's segment starts at 0.25, so it gets
            // (0.5-0.25)/0.75 ≈ 0.33 through the notifying setter.
            double lowerBoundInSubProcess = 0;
            for (int i = 0; i < NumSubProcesses; i++)
            {
                ProcessProgress subProc = SubProcessProgresses[i];
                double subLength = RelativeSubProcessLengths[i];
                if (progress > lowerBoundInSubProcess + subLength)
                {
                    // Segments that are fully done or not yet reached are set without
                    // notification, so events come only from children whose segment contains the
                    // value.
                    subProc.SetProgress(1.0, false);
                }
                else if (progress < lowerBoundInSubProcess)
                {
                    subProc.SetProgress(0.0, false);
                }
                else
                {
                    subProc.Progress = (progress - lowerBoundInSubProcess)/subLength;
                }

                lowerBoundInSubProcess += subLength;
            }
        }

        public event EventHandler<ProgressUpdatedEventArgs> ProgressUpdated;

        protected virtual void OnProgressUpdated(ProgressUpdatedEventArgs e)
        {
            EventHandler<ProgressUpdatedEventArgs> handler = ProgressUpdated;
            if (handler != null) handler(this, e);
        }

        public string ProgressStatus { get; set; }

        /// <summary>
        /// Status is set before progress, so the leaf's event already carries it.
        /// </summary>
        public void UpdateProgress(double progress, string status)
        {
            ProgressStatus = status;
            Progress = progress;
        }

        public void UpdateProgress(double progress)
        {
            UpdateProgress(progress, "");
        }

        private double DetermineProgressFromSubProcesses()
        {
            if (!_isNormalized)
            {
                NormalizeRelativeLengths();
            }
            // Weighted sum of the children's progress; with normalized lengths and children in
            // 0..1, the result also stays in 0..1.
            double totalProgress = 0;
            for (int i = 0; i < NumSubProcesses; i++)
            {
                totalProgress +=
                    RelativeSubProcessLengths[i]*SubProcessProgresses[i].Progress;
            }
            return totalProgress;
        }

        public int NumSubProcesses
        {
            get { return SubProcessProgresses.Count; }
        }

        public bool HasSubProcesses
        {
            get { return NumSubProcesses > 0; }
        }

        public bool HasFinished
        {
            get { return Progress >= 1.0 - Small; }
        }

        /// <summary>
        /// Resets the whole subtree. A leaf goes to 0 with status "Reset" and raises an event. With
        /// removeSubProcesses, a parent also unsubscribes from its children and, through Init,
        /// drops them and becomes a leaf at 0; otherwise its progress follows its reset children.
        /// </summary>
        public void Reset(bool removeSubProcesses)
        {
            if (HasSubProcesses)
            {
                foreach (var subProc in SubProcessProgresses)
                {
                    subProc.Reset(removeSubProcesses);
                    if (removeSubProcesses)
                    {
                        subProc.ProgressUpdated -= ProcessProgress_ProgressUpdated;
                    }
                }
                if (removeSubProcesses)
                {
                    Init(Name);
                    _progress = 0;
                }
            }
            else
            {
                UpdateProgress(0, "Reset");
            }
        }

        private double _progress;

        private bool _isNormalized;
    }
}
