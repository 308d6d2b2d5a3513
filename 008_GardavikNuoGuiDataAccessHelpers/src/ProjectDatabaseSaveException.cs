/*
 * Exception carrying the path of a project file that could not be saved, with its message built
 * from that path through a current-culture resource format, the same one ProjectSaveException
 * uses. The path is written to and read back from serialization data under the ProjectFilePath
 * key, so it survives a round trip.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    [Serializable]
    public class ProjectDatabaseSaveException : ElementsException
    {
        /// <summary>
        /// Leaves ProjectFilePath null and keeps the base default message.
        /// </summary>
        public ProjectDatabaseSaveException()
        {
        }

        public ProjectDatabaseSaveException(string projectFilePath)
            : base(CreateMessage(projectFilePath))
        {
            ProjectFilePath = projectFilePath;
        }

        public ProjectDatabaseSaveException(string projectFilePath, Exception inner)
            : base(CreateMessage(projectFilePath), inner)
        {
            ProjectFilePath = projectFilePath;
        }

        protected ProjectDatabaseSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ProjectFilePath = info.GetString("ProjectFilePath");
        }

        public string ProjectFilePath { get; private set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ProjectFilePath", ProjectFilePath);
        }

        private static string CreateMessage(string projectFilePath)
        {
            return string.Format(CultureInfo.CurrentCulture, Resources.ProjectSaveException_Message_ProjectFile, projectFilePath);
        }
    }
}
