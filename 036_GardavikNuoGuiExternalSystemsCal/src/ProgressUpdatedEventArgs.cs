/*
 * Describes one progress update as the chain of ProcessProgress nodes it passed through. The chain
 * runs from the node that raised the update to the outermost node reached, and the class turns
 * that chain into text, a status line and an overall progress value.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    public class ProgressUpdatedEventArgs : EventArgs
    {
        public ProgressUpdatedEventArgs(List<ProcessProgress> processProgressPath)
        {
            ProcessProgressPath = processProgressPath;
        }

        public List<ProcessProgress> ProcessProgressPath { get; private set; }

        public string ProcessProgressPathText
        {
            get
            {
                // Inserting each name at the front reverses the path into outer-to-inner order.
                // Nodes with empty names are skipped, so a path of nodes named C, empty and A
                // gives "A - C".
                StringBuilder progressMessageStringBuilder = new StringBuilder();
                bool isTop = true;
                foreach (ProcessProgress prog in ProcessProgressPath)
                {
                    string name = prog.Name;

                    if (!string.IsNullOrEmpty(name))
                    {
                        if (isTop)
                        {
                            isTop = false;
                        }
                        else
                        {
                            progressMessageStringBuilder.Insert(0, " - ");
                        }

                        progressMessageStringBuilder.Insert(0, prog.Name);
                    }
                }
                return progressMessageStringBuilder.ToString();
            }
        }

        public string Status
        {
            get
            {
                // The first node is where the update started, so its name and status describe that
                // update.
                var subProcessProgress = ProcessProgressPath[0];
                return String.Format("{0} - {1}",
                                     subProcessProgress.Name, subProcessProgress.ProgressStatus);
            }
        }

        public double Progress
        {
            get
            {
                // The last node is the outermost one the update reached, so its progress is the
                // overall progress.
                return ProcessProgressPath[ProcessProgressPath.Count - 1].Progress;
            }
        }
    }
}
