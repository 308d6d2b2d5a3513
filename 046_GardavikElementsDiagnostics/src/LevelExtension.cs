/*
 * Converts log4net logging levels into the application's ProblemLevel and AttentionLevel through
 * two fixed lookup tables. Both are built once in the static field initializers. A level missing
 * from a table yields Unknown instead of an exception, and a null level throws
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using log4net.Core;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// A extension class for <see cref="Level"/>.
    /// </summary>
    public static class LevelExtension
    {
        /// <summary>
        /// Static fields are initialised in textual order, so both tables exist before any
        /// extension method can run.
        /// </summary>
        private static readonly Dictionary<Level, ProblemLevel> LogLevelWithProblemLevels = CreateLogLevelWithProblemLevels();

        private static Dictionary<Level, ProblemLevel> CreateLogLevelWithProblemLevels()
        {
            // Six severities from Emergency down to Error all collapse to ProblemLevel.Error. Only
            // Warn maps to Warning, and everything from Notice down maps to Info.
            return new Dictionary<Level, ProblemLevel>
                   {
                       { Level.Emergency, ProblemLevel.Error },
                       { Level.Fatal, ProblemLevel.Error },
                       { Level.Alert, ProblemLevel.Error },
                       { Level.Critical, ProblemLevel.Error },
                       { Level.Severe, ProblemLevel.Error },
                       { Level.Error, ProblemLevel.Error },
                       { Level.Warn, ProblemLevel.Warning },
                       { Level.Notice, ProblemLevel.Info },
                       { Level.Info, ProblemLevel.Info },
                       { Level.Debug, ProblemLevel.Info },
                       { Level.Trace, ProblemLevel.Info },
                       { Level.Verbose, ProblemLevel.Info }
                   };
        }

        private static readonly Dictionary<Level, AttentionLevel> LogLevelWithAttentionLevels = CreateLogLevelWithAttentionLevels();

        private static Dictionary<Level, AttentionLevel> CreateLogLevelWithAttentionLevels()
        {
            // Only Emergency and Alert reach AttentionLevel.Alert. Fatal and Critical stay at
            // Notify, and Debug, Trace and Verbose become Diagnose. No level maps to any other
            // attention value.
            return new Dictionary<Level, AttentionLevel>
                   {
                       { Level.Emergency, AttentionLevel.Alert },
                       { Level.Fatal, AttentionLevel.Notify },
                       { Level.Alert, AttentionLevel.Alert },
                       { Level.Critical, AttentionLevel.Notify },
                       { Level.Severe, AttentionLevel.Notify },
                       { Level.Error, AttentionLevel.Notify },
                       { Level.Warn, AttentionLevel.Notify },
                       { Level.Notice, AttentionLevel.Notify },
                       { Level.Info, AttentionLevel.Notify },
                       { Level.Debug, AttentionLevel.Diagnose },
                       { Level.Trace, AttentionLevel.Diagnose },
                       { Level.Verbose, AttentionLevel.Diagnose }
                   };
        }

        /// <summary>
        /// Transform the logging level to the problem level.
        /// </summary>
        /// <param name="level">The logging level.</param>
        /// <exception cref="ArgumentNullException"><paramref name="level"/> is a null reference.</exception>
        public static ProblemLevel ToProblemLevel(this Level level)
        {
            if (level == null)
            {
                throw new ArgumentNullException("level");
            }

            ProblemLevel result;
            // Levels absent from the table, such as Level.Off or a custom level, return
            // ProblemLevel.Unknown.
            if (!LogLevelWithProblemLevels.TryGetValue(level, out result))
                result = ProblemLevel.Unknown;

            return result;
        }

        /// <summary>
        /// Transform the logging level to the attention level.
        /// </summary>
        /// <param name="level">The logging level.</param>
        /// <exception cref="ArgumentNullException"><paramref name="level"/> is a null reference.</exception>
        public static AttentionLevel ToAttentionLevel(this Level level)
        {
            if (level == null)
            {
                throw new ArgumentNullException("level");
            }

            AttentionLevel result;
            // Uses the same fallback as ToProblemLevel: an unlisted level returns
            // AttentionLevel.Unknown.
            if (!LogLevelWithAttentionLevels.TryGetValue(level, out result))
                result = AttentionLevel.Unknown;

            return result;
        }
    }
}
