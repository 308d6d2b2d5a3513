using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.Elements.Views.Plugin
{
    partial class FlowVisualizationControl
    {
        private IContainer components;

        [GeneratedCode("Component Designer", "x.x.x.x")]
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // FlowVisualizationControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FlowVisualizationControl";
            Size = new Size(708, 541);
            ResumeLayout(false);
        }
    }
}
