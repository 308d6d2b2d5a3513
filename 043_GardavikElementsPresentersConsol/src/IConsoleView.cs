/*
 * Declares the output the presenter writes messages to, with a severity and an optional attention
 * level.
 */
using System;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.Elements.Presenters.Console
{
    public interface IConsoleView
    {
        void ShowMessage(string message, ProblemLevel problemLevel, AttentionLevel attentionLevel);

        void ShowMessage(string message, ProblemLevel problemLevel);
    }
}
