/*
 * A serializable project-level record holding a text and a number.
 */
using System;

namespace Gardavik.Plugin.PluginMock1
{
    [Serializable]
    public class ProjectDataA
    {
        public string Text { get; set; }

        public double Number { get; set; }
    }
}
