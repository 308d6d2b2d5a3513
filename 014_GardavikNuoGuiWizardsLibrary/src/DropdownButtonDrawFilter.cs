namespace Gardavik.NuoGui.Wizards.Library
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.XPThemes;
    using Gardavik.NuoGui.Wizards.Library.Properties;

    /// <summary>
    /// SplitButton draw filter used to change the look of the 
    /// SplitButtonDropDownUIElement when the element is flat.
    /// </summary>
    internal class DropdownButtonDrawFilter : IUIElementDrawFilter
    {
        #region IUIElementDrawFilter Members

        /// <summary>
        /// Only the main and drop-down parts of a split button are filtered, and only before their
        /// back color is drawn; all other elements keep default drawing.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is SplitButtonUIElement || drawParams.Element is SplitButtonDropDownUIElement)
            {
                return DrawPhase.BeforeDrawBackColor;
            }

            return DrawPhase.None;
        }

        /// <summary>
        /// Repaints a split button part as a toolbar button while it is neither dropped down nor
        /// under the mouse.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (DrawPhase.BeforeDrawBackColor == drawPhase)
            {
                var element = drawParams.Element as ButtonUIElementBase;
                if (element != null)
                {
                    // The control can be something other than an UltraDropDownButton, in which
                    // case nothing is drawn here.
                    var button = drawParams.ControlElement.Control as UltraDropDownButton;
                    UIElementButtonState state = element.ButtonState;

                    if (button != null)
                    {
                        bool flat = button.Style == SplitButtonDisplayStyle.Flat;
                        if (!button.IsDroppedDown && !element.IsMouseOver)
                        {
                            var draw = true;

                            // a flat button is only really drawn in certain UI states. 
                            // They are if the owning control is hot, focused, has a drop down up, 
                            // has a toolbar baseElement with a drop down up, 
                            // or has TabState active. We simulate the owner being hot here 
                            // if neither the Main or Drop Down ButtonElement is moused down, 
                            // and if we're a "flat" state.
                            if (flat)
                            {
                                // get the opposite ButtonElement to check the mouse state of it too.
                                var oppositeElement =
                                    drawParams.Element.Parent.GetDescendant(drawParams.Element is SplitButtonUIElement
                                        ? typeof(SplitButtonDropDownUIElement)
                                        : typeof(SplitButtonUIElement)) as ButtonUIElementBase;

                                // Without a sibling part the state is left unchanged and the part
                                // is still drawn.
                                if (oppositeElement != null)
                                {
                                    if (!element.IsMouseDown && !oppositeElement.IsMouseDown)
                                    {
                                        // Marking the part hot makes a flat button show its
                                        // outline even though the owning control is not really
                                        // hot.
                                        state |= UIElementButtonState.Hot;
                                    }
                                    else
                                    {
                                        // While either part is pressed, default drawing is left to
                                        // show the pressed look.
                                        draw = false;
                                    }
                                }
                            }

                            if (draw)
                            {
                                // The second argument draws the border for every non-flat part,
                                // but for a flat button only on the drop-down part.
                                ToolBar.DrawToolbarButton(
                                    flat,
                                    !flat || drawParams.Element is SplitButtonDropDownUIElement,
                                    state,
                                    ref drawParams,
                                    drawParams.Element.Rect,
                                    drawParams.InvalidRect);
                                return true;
                            }
                        }
                    }
                }
            }

            // Returning false lets the default back color drawing run after this one as well.
            return false;
        }

        #endregion
    }
}
