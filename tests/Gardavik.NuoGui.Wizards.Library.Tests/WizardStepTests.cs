/*
 * Checks how the wizard base form moves between steps, using NumberStep, whose FormOk follows the
 * validation of one numeric editor. It also checks Validation.ValidateInput on its own. NumberStep
 * records the previous flag of every SaveData call, which shows that the form saves a step when
 * leaving it: false going forward and true going back.
 */
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Gardavik.NuoGui.Wizards.Library.Tests
{
    /// <summary>
    /// A step with one required size, valid above 0, as the wizards' steps check their fields.
    /// </summary>
    public class NumberStep : UctrlWizardStepBase
    {
        public readonly UltraNumericEditor Editor = new UltraNumericEditor { NumericType = NumericType.Double, MaskInput = "nnn.nn" };
        public readonly List<bool> Saves = new List<bool>();

        public NumberStep()
        {
            Controls.Add(Editor);
            // Every value change revalidates the editor with 0 as the bound, and the result goes
            // to FormOk, which decides whether the form may go on.
            Editor.ValueChanged += (sender, e) => FormOk = Validation.ValidateInput(Editor, 0);
        }

        public override void SaveData(bool previous)
        {
            Saves.Add(previous);
        }

        public override void LoadData()
        {
        }
    }

    public class WizardStepTests
    {
        [Fact]
        public void AnEmptyRequiredFieldIsRefusedAndShownRed()
        {
            var editor = new UltraNumericEditor { NumericType = NumericType.Double, Value = null };

            // A null value fails and turns the text red; 2.5 with the longer overload passes and
            // sets the text back to black.
            Assert.False(Validation.ValidateInput(editor, 0));
            Assert.Equal(Color.Red, editor.ForeColor);

            editor.Value = 2.5;
            Assert.True(Validation.ValidateInput(editor, 0, 2.5, false, true));
            Assert.Equal(Color.Black, editor.ForeColor);
        }

        [Fact]
        public void TheWizardGoesOnOnlyFromAValidStepAndPassesOverSkippedSteps()
        {
            var first = new NumberStep();
            var second = new NumberStep();
            using (var form = new WizardBaseForm(null))
            {
                form.AddUserControl(first, "First");
                form.AddUserControl(second, "Second");
                form.AddUserControl(new NumberStep(), "Third");

                // The first step's editor is still empty, so ProceedToNextStep stays on step 1 and
                // nothing is saved.
                form.ProceedToNextStep();
                Assert.Equal(1, form.CurrentStep);
                Assert.False(form.CanFinish);

                first.Editor.Value = 4.0;
                form.ProceedToNextStep();
                Assert.Equal(2, form.CurrentStep);
                Assert.Equal(new[] { false }, first.Saves);

                second.Editor.Value = 1.0;
                Assert.False(form.CanFinish);
                // Skipping step 3 leaves no step to go on to, so the second step, now valid, lets
                // the wizard finish.
                form.SkipStep(3);
                Assert.False(form.CanProceed);
                Assert.True(form.CanFinish);

                // Going back saves the step being left with previous set to true.
                form.ReturnToPreviousStep();
                Assert.Equal(1, form.CurrentStep);
                Assert.Equal(new[] { true }, second.Saves);
            }
        }
    }
}
