/*
 * Builds the chain of update steps that brings a project file from a released version up to the
 * newest one. The ReleasedVersions list is the ordered source for all of it: its minimum and
 * maximum become OldestVersion and CurrentVersion, and each version below the current one gets a
 * step to its successor in the list. Create collects coded steps by reflection and adds
 * script-based steps for the remaining versions, choosing Firebird or SQLite by where the version
 * falls around the backend switch. It then hands all steps, sorted by original version, to
 * ProjectFileUpdater.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public static class ProjectFileUpdaterFactory
    {
        /// <summary>
        /// Static field initializers run in textual order. This list must therefore stay declared
        /// above OldestVersion and CurrentVersion, which read it; placed below them, it would still
        /// be null when they are computed.
        /// </summary>
        private static readonly List<Version> ReleasedVersions = BuildReleasedVersionsList();

        // ReSharper disable once InconsistentNaming
        private static List<Version> BuildReleasedVersionsList()
        {
            return new List<Version>
                       {
                           new Version(0, 2, 1, 0),
                           new Version(0, 3, 0, 1),
                           new Version(0, 3, 1, 0),
                           new Version(0, 3, 2, 0),
                           new Version(0, 3, 4, 0),
                           new Version(0, 3, 5, 0),
                           new Version(0, 3, 6, 0),
                           new Version(0, 9, 0, 0),
                           new Version(0, 9, 0, 1),
                           new Version(0, 9, 0, 3),
                           new Version(0, 9, 2, 0),
                           new Version(0, 9, 7, 0),
                           new Version(0, 9, 10, 0),
                           new Version(0, 9, 17, 1),
                           new Version(0, 9, 18, 2),
                           new Version(0, 9, 19, 2),
                           new Version(0, 9, 20, 1),
                           new Version(0, 9, 20, 3),
                           new Version(0, 9, 20, 5),
                           new Version(0, 9, 28, 0),
                           new Version(0, 9, 30, 0),

                           new Version(0, 9, 31, 0),
                           new Version(0, 9, 31, 1),
                           new Version(0, 9, 31, 2),
                           new Version(0, 9, 31, 3),
                           new Version(0, 9, 31, 4),
                           new Version(0, 9, 31, 5),
                           new Version(0, 9, 31, 6),
                           new Version(0, 9, 31, 7),
                           new Version(0, 9, 31, 8),

                           new Version(0, 9, 32, 0),
                           new Version(0, 9, 34, 0),
                           new Version(0, 9, 36, 0),
                           new Version(0, 9, 37, 0), new Version(0, 9, 37, 1),
                           new Version(0, 9, 37, 2),
                           new Version(0, 9, 37, 3),

                           new Version(1, 0, 0, 1), new Version(1, 0, 0, 2),
                           new Version(1, 0, 0, 3),
                           new Version(1, 0, 0, 4),
                           new Version(1, 0, 0, 5),
                           new Version(1, 0, 0, 6), new Version(1, 0, 0, 7), new Version(1, 0, 0, 8),
                           new Version(1, 0, 0, 9), new Version(1, 0, 0, 10), new Version(1, 0, 0, 11),
                           new Version(1, 0, 0, 12),
                           new Version(1, 0, 0, 13),
                           new Version(1, 0, 0, 14),
                           new Version(1, 0, 0, 15),
                           new Version(1, 0, 0, 16),
                           new Version(1, 0, 0, 17),
                           new Version(1, 0, 0, 18),
                           new Version(1, 0, 0, 19),
                           new Version(1, 0, 0, 20), new Version(1, 0, 0, 21), new Version(1, 0, 0, 22),
                           new Version(1, 0, 0, 23), new Version(1, 0, 0, 24),
                           new Version(1, 0, 0, 25),
                           new Version(1, 0, 0, 26), new Version(1, 0, 0, 27), new Version(1, 0, 0, 28), new Version(1, 0, 0, 29),

                           new Version(1, 0, 1, 0),
                           new Version(1, 0, 1, 1),
                           new Version(1, 0, 1, 2),

                           new Version(1, 3, 0, 1), new Version(1, 3, 0, 2), new Version(1, 3, 0, 3), new Version(1, 3, 0, 4),
                           new Version(1, 3, 0, 5), new Version(1, 3, 0, 6), new Version(1, 3, 0, 7), new Version(1, 3, 0, 8), new Version(1, 3, 0, 9),
                           new Version(1, 3, 0, 10), new Version(1, 3, 0, 11), new Version(1, 3, 0, 12),

                           new Version(1, 4, 0, 1), new Version(1, 4, 0, 2), new Version(1, 4, 0, 3), new Version(1, 4, 0, 4), new Version(1, 4, 0, 5), new Version(1, 4, 0, 6), new Version(1, 4, 0, 7),
                           new Version(1, 4, 0, 8), new Version(1, 4, 0, 9), new Version(1, 4, 0, 10), new Version(1, 4, 0, 11), new Version(1, 4, 0, 12), new Version(1, 4, 0, 13), new Version(1, 4, 0, 14),
                           new Version(1, 4, 0, 15), new Version(1, 4, 0, 16), new Version(1, 4, 0, 17), new Version(1, 4, 0, 18), new Version(1, 4, 0, 19), new Version(1, 4, 0, 20),

                           new Version(1, 5, 0, 1), new Version(1, 5, 0, 2), new Version(1, 5, 0, 3), new Version(1, 5, 0, 4), new Version(1, 5, 0, 5), new Version(1, 5, 0, 6), new Version(1, 5, 0, 7), new Version(1, 5, 0, 8),
                           new Version(1, 5, 0, 9), new Version(1, 5, 0, 10), new Version(1, 5, 0, 11), new Version(1, 5, 0, 12), new Version(1, 5, 0, 13), new Version(1, 5, 0, 14), new Version(1, 5, 0, 15),
                           new Version(1, 5, 0, 16), new Version(1, 5, 0, 17), new Version(1, 5, 0, 18), new Version(1, 5, 0, 19), new Version(1, 5, 0, 20), new Version(1, 5, 0, 21), new Version(1, 5, 0, 22),
                           new Version(1, 5, 0, 23), new Version(1, 5, 0, 24),

                           new Version(1, 6, 0, 1), new Version(1, 6, 0, 2), new Version(1, 6, 0, 3), new Version(1, 6, 0, 4), new Version(1, 6, 0, 5), new Version(1, 6, 0, 6), new Version(1, 6, 0, 7), new Version(1, 6, 0, 8),
                           new Version(1, 6, 0, 9), new Version(1, 6, 0, 10), new Version(1, 6, 0, 11), new Version(1, 6, 0, 12), new Version(1, 6, 0, 13), new Version(1, 6, 0, 14), new Version(1, 6, 0, 15), new Version(1, 6, 0, 16),

                           new Version(1, 6, 0, 100), new Version(1, 6, 0, 101), new Version(1, 6, 0, 102), new Version(1, 6, 0, 103),
                           // There is no version 2.0.0.0
                           new Version(2, 1, 0, 1),
                           new Version(2, 1, 0, 2), new Version(2, 2, 0, 1),
                           // There is no version 2.2.0.2 !!
                           new Version(2, 3, 0, 1), new Version(2, 3, 0, 2), new Version(2, 3, 0, 3), new Version(2, 3, 0, 4), new Version(2, 3, 0, 5),

                           new Version(3, 0, 0, 1),
                           new Version(3, 1, 0, 1), new Version(3, 1, 0, 2), new Version(3, 1, 0, 3), new Version(3, 1, 0, 4), new Version(3, 1, 0, 5),
                           new Version(3, 2, 0, 1), new Version(3, 2, 0, 2), new Version(3, 2, 0, 3), new Version(3, 2, 0, 4), new Version(3, 2, 0, 5), new Version(3, 2, 0, 6), new Version(3, 2, 0, 7),
                           new Version(3, 2, 0, 8), new Version(3, 2, 0, 9), new Version(3, 2, 0, 10), new Version(3, 2, 0, 11), new Version(3, 2, 0, 12), new Version(3, 2, 0, 13),
                           new Version(3, 3, 0, 1), new Version(3, 3, 0, 2), new Version(3, 3, 0, 3), new Version(3, 3, 0, 4), new Version(3, 3, 0, 5), new Version(3, 3, 0, 6), new Version(3, 3, 0, 7),
                           new Version(3, 3, 0, 8), new Version(3, 3, 0, 9), new Version(3, 3, 0, 10),
                           new Version(3, 4, 0, 1), new Version(3, 4, 0, 2), new Version(3, 4, 0, 3), new Version(3, 4, 0, 4), new Version(3, 4, 0, 5), new Version(3, 4, 0, 6), new Version(3, 4, 0, 7), new Version(3, 4, 0, 8),
                           new Version(3, 4, 0, 9), new Version(3, 4, 0, 10), new Version(3, 4, 0, 11), new Version(3, 4, 0, 12), new Version(3, 4, 0, 13), new Version(3, 4, 0, 14), new Version(3, 4, 0, 15),
                           new Version(3, 5, 0, 1), new Version(3, 5, 0, 2), new Version(3, 5, 0, 3), new Version(3, 5, 0, 4), new Version(3, 5, 0, 5), new Version(3, 5, 0, 6), new Version(3, 5, 0, 7),
                           new Version(3, 6, 0, 1), new Version(3, 6, 0, 2), new Version(3, 6, 0, 3), new Version(3, 6, 0, 4), new Version(3, 6, 0, 5), new Version(3, 6, 0, 6), new Version(3, 6, 0, 7), new Version(3, 6, 0, 8),
                           new Version(3, 6, 0, 9), new Version(3, 6, 0, 10), new Version(3, 6, 0, 11), new Version(3, 6, 0, 12), new Version(3, 6, 0, 13), new Version(3, 6, 0, 14), new Version(3, 6, 0, 15),
                           new Version(3, 7, 0, 1), new Version(3, 7, 0, 2), new Version(3, 7, 0, 3), new Version(3, 7, 0, 4),
                           new Version(3, 8, 0, 1), new Version(3, 8, 0, 2),
                           new Version(3, 9, 0, 1), new Version(3, 9, 0, 2), new Version(3, 9, 0, 3), new Version(3, 9, 0, 4),
                           new Version(3, 10, 0, 0), new Version(3, 10, 0, 1), new Version(3, 10, 0, 2), new Version(3, 10, 0, 3), new Version(3, 10, 0, 4), new Version(3, 10, 0, 5), new Version(3, 10, 0, 6), new Version(3, 10, 0, 7), new Version(3, 10, 0, 8), new Version(3, 10, 0, 9),
                           new Version(3, 11, 0, 0), new Version(3, 11, 0, 1), new Version(3, 11, 0, 2), new Version(3, 11, 0, 3), new Version(3, 11, 0, 4), new Version(3, 11, 0, 5), new Version(3, 11, 0, 6), new Version(3, 11, 0, 7),
                           new Version(3, 12, 0, 0), new Version(3, 12, 0, 1), new Version(3, 12, 0, 2), new Version(3, 12, 0, 3), new Version(3, 12, 0, 4), new Version(3, 12, 0, 5), new Version(3, 12, 0, 6), new Version(3, 12, 0, 7), new Version(3, 12, 0, 8), new Version(3, 12, 0, 9)
            };
        }

        internal static readonly Version OldestVersion = ReleasedVersions.Min();
        internal static readonly Version OldestSupportedVersion = new Version(0, 9, 2, 0);

        ///<summary>Denotes the current project file version.
        /// </summary>
        
        public static readonly Version CurrentVersion = ReleasedVersions.Max();

        /// <summary>
        /// The last version that is FB.
        /// </summary>
        internal static readonly Version LastFbVersion = new Version(1, 6, 0, 16);
        /// <summary>
        /// The first version that is SQLite.
        /// </summary>
        internal static readonly Version FirstSqliteVersion = new Version(1, 6, 0, 100);
       
        /// <summary>
        /// Creates a fully configured project file updater instance..
        /// </summary>
        /// <returns></returns>
        /// <remarks><para>Discovers the function update classes in the local <em>assembly</em> automatically or produces (script based) updaters for in between versions.</para></remarks>
        // ReSharper disable once UnusedMember.Global
        public static ProjectFileUpdater Create()
        {
            // Materialised with ToArray so that reflection and constructor calls run once.
            // Otherwise the lazy sequence would be re-enumerated, and fresh instances created, by
            // the All check for every released version and again by Concat.
            var typeBasedUpdateSteps = GatherTypeBasedUpdateSteps().ToArray();
            // This sequence is lazy, so script resources are read and step constructors run only
            // when the ToArray on the next line enumerates it.
            var scriptBasedUpdateSteps = BuildScriptBasedUpdateSteps(typeBasedUpdateSteps);
            return new ProjectFileUpdater(typeBasedUpdateSteps.Concat(scriptBasedUpdateSteps).OrderBy(x => x.Original).ToArray());
        }

        /// <summary>
        /// Scans ProjectFileUpdater's assembly for concrete DbUpdateStepBase types that have a
        /// public parameterless constructor and instantiates each one. Types whose constructors all
        /// take arguments, as FbUpdateStep's and SQLiteUpdateStep's do, get null from
        /// GetConstructor and are dropped. A constructor that throws surfaces as a
        /// TargetInvocationException out of Create.
        /// </summary>
        private static IEnumerable<DbUpdateStepBase> GatherTypeBasedUpdateSteps() // get all not abstract implementations of DbUpdateStepBase with a default constructor
        {
            return typeof(ProjectFileUpdater).Assembly.GetTypes().Where(x => typeof(DbUpdateStepBase).IsAssignableFrom(x) && !x.IsAbstract).Select(x => x.GetConstructor(Type.EmptyTypes)).Where(x => x != null).Select(x => (DbUpdateStepBase)x.Invoke(Array.Empty<object>()));
        }

        /// <summary>
        /// Builds script based update steps for all released versions below the current one that have no coded step.
        /// </summary>
        /// <param name="typeBasedUpdateSteps">The available coded steps.</param>
        /// <returns></returns>
        private static IEnumerable<DbUpdateStepBase> BuildScriptBasedUpdateSteps(IEnumerable<DbUpdateStepBase> typeBasedUpdateSteps)
        {
            return ReleasedVersions.Where(x => (x < CurrentVersion && typeBasedUpdateSteps.All(y => y.Original != x))).Select((originalVersion, index) => CreateScriptBasedUpdateStep(originalVersion));
        }

        // ReSharper disable once CognitiveComplexity
        private static DbUpdateStepBase CreateScriptBasedUpdateStep(Version original)
        {
            var target = ReleasedVersions[ReleasedVersions.IndexOf(original) + 1];
            if (original < LastFbVersion)
                return FbUpdateStep.Create(original, target);
            if (original >= FirstSqliteVersion)
                return SQLiteUpdateStep.Create(original,target);

            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "No script based Type found for version {0} to {1}.", original, target));
        }
    }
}
