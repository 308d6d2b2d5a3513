/*
 * Exception naming a project file that could not be saved, with its message formatted from that
 * name in the current culture, plus a DuringUpgrade flag. Both properties are written to and read
 * back from serialization data so they survive a round trip.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    [Serializable]
    public class ProjectSaveException : ElementsException
    {
        /// <summary>
        /// Leaves ProjectFileName null, DuringUpgrade false and the base default message.
        /// </summary>
        public ProjectSaveException()
        {
        }

        public ProjectSaveException(string projectFileName)
            : base(CreateMessage(projectFileName))
        {
            ProjectFileName = projectFileName;
        }

        public ProjectSaveException(string projectFileName, Exception inner)
            : base(CreateMessage(projectFileName), inner)
        {
            ProjectFileName = projectFileName;
        }

        /// <summary>
        /// The only constructor that sets DuringUpgrade; it takes no inner exception, and every
        /// other constructor leaves the flag false.
        /// </summary>
        public ProjectSaveException(string projectFileName, bool duringUpgrade)
            : base(CreateMessage(projectFileName))
        {
            ProjectFileName = projectFileName;
            DuringUpgrade = duringUpgrade;
        }

        protected ProjectSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ProjectFileName = info.GetString("ProjectFileName");
            DuringUpgrade = info.GetBoolean("DuringUpgrade");
        }

        public string ProjectFileName { get; private set; }

        public bool DuringUpgrade { get; private set; }

        /// <summary>
        /// Base data goes first, then the two properties under the same keys the serialization
        /// constructor reads back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ProjectFileName", ProjectFileName);
            info.AddValue("DuringUpgrade", DuringUpgrade);
        }

        private static string CreateMessage(string projectFileName)
        {
            return string.Format(CultureInfo.CurrentCulture, Resources.ProjectSaveException_Message_ProjectFile, projectFileName);
        }
    }
}
