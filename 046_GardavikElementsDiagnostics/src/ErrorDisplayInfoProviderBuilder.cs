/*
 * Builds the fixed catalogue of diagnostic event descriptions from which an
 * ErrorDisplayInfoProvider is created. Build empties the builder's single list, then AddAllItems
 * runs a long table of Add calls. Each call gives one ErrorKey its problem level, facility area
 * and attention level, and a few also get a relative help link. Add rejects a key already in the
 * list or a problem level of Unknown, fills in a default attention level when Unknown is passed,
 * derives a six-digit event name from the key's numeric value and appends a new ErrorDisplayInfo.
 * The finished list, in table order, is handed to the provider's constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Holds the catalogue in a private list that lives as long as the builder, so one instance can
    /// be asked to Build more than once, and each call starts that list from empty. List&lt;T&gt;
    /// is not synchronized, so two Build calls running at the same time on one instance would clear
    /// and fill the same list together and could trip the duplicate check or interleave entries.
    /// </summary>
    public class ErrorDisplayInfoProviderBuilder
    {
        /// <summary>
        /// Working list filled by Add and passed on by Build. Entries stay in the order they were
        /// added. Add scans this list for an equal Id before every append, which keeps each key to
        /// at most one entry.
        /// </summary>
        private readonly List<ErrorDisplayInfo> _knownErrors = new List<ErrorDisplayInfo>();
        /// <summary>
        /// The same Type object is handed to every ErrorDisplayInfo together with that entry's
        /// generated Event name. This builder never reads it itself; it only forwards it, so
        /// changing it changes what every entry receives.
        /// </summary>
        private readonly Type _resourceType = typeof (KnownErrors);

        /// <summary>
        /// Returns a provider over the complete table. If Add throws for a duplicate key, an
        /// Unknown problem level or a help link the Uri constructor refuses, the exception leaves
        /// Build and no provider is returned. In that case the list keeps whatever rows were added
        /// before the failing one until the next Build clears it.
        /// </summary>
        public ErrorDisplayInfoProvider Build()
        {
            // Clearing first matters: without it, a second Build on the same builder would reach
            // the first row again, find Event000001 already present and throw the duplicate-key
            // exception before adding anything.
            _knownErrors.Clear();
            // Fills the list synchronously; by the time this returns, every row of the table has
            // passed the checks in Add.
            AddAllItems();

            // Passes the _knownErrors field itself, not a new list built here.
            return new ErrorDisplayInfoProvider(_knownErrors);
        }

        /// <summary>
        /// Short names for the enum members used in the table below, so each row reads as key,
        /// problem level, area, attention level. As constants they are equal to the members they
        /// name, so writing FacilityArea.Project in a row instead of Project means the same.
        /// </summary>
        private const FacilityArea General = FacilityArea.General;
        private const FacilityArea Project = FacilityArea.Project;
        private const FacilityArea HeatLossCalculation = FacilityArea.HeatLossCalculation;
        private const FacilityArea CoolingNeedCalculation = FacilityArea.CoolingNeedCalculation;
        private const FacilityArea BuildingSimulation = FacilityArea.BuildingSimulation;
        private const FacilityArea GeometryGui = FacilityArea.GeometryGui;
        
        /// <summary>
        /// Problem levels used by the table. ProblemLevel also has an Unknown member, which Add
        /// refuses outright; it has no alias here.
        /// </summary>
        private const ProblemLevel Info = ProblemLevel.Info;
        private const ProblemLevel Warning = ProblemLevel.Warning;
        private const ProblemLevel Error = ProblemLevel.Error;

        /// <summary>
        /// Attention levels used by the table. Every row below passes one of these four explicitly.
        /// AttentionLevel.Unknown, which Add would replace with a default, has no alias and no row
        /// passes it, so the default mapping is only reached if such a row is written.
        /// </summary>
        private const AttentionLevel Diagnose = AttentionLevel.Diagnose;
        private const AttentionLevel Log = AttentionLevel.Log;
        private const AttentionLevel Notify = AttentionLevel.Notify;
        private const AttentionLevel Alert = AttentionLevel.Alert;

        /// <summary>
        /// Registers each known event, one Add per key, in rising key order. A key may appear only
        /// once; a second row for an existing key makes Build throw at that row. Gaps in the
        /// numbering, such as Event000005 or Event000010 to Event000012, are keys that get no entry
        /// from this builder. Problem level and attention level are chosen independently, so pairs
        /// such as Info with Alert or Warning with Log are allowed and appear below.
        /// </summary>
        private void AddAllItems()
        {
            // Each row reads: key, problem level, facility area, attention level, then an optional
            // help link. This first row is Info at Log, which is also the level
            // GetDefaultAttentionLevel would pick for Info.
            Add(ErrorKey.Event000001, Info, Project, Log);
            Add(ErrorKey.Event000002, Error, Project, Notify);
            // Event000003 is the first row filed under General; the area comes only from the
            // argument, so neighbouring keys can belong to different areas.
            Add(ErrorKey.Event000003, Error, General, Notify);
            Add(ErrorKey.Event000004, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000006, Error, General, Notify);
            Add(ErrorKey.Event000007, Error, General, Notify);
            // Event000008 is the first row at Alert, and it is a Warning, not an Error: the
            // attention level does not rise or fall with the problem level.
            Add(ErrorKey.Event000008, Warning, General, Alert);
            Add(ErrorKey.Event000009, Error, General, Notify);
            // Event000013 and Event000014 follow Event000009 directly in the table, so keys 10 to
            // 12 have no row.
            Add(ErrorKey.Event000013, Warning, Project, Notify);
            Add(ErrorKey.Event000014, Warning, Project, Notify);
            // First rows with a help link. The text is stored as a relative Uri, so the leading
            // slash and the part after '#' are kept as written. Text the Uri constructor cannot
            // accept here would throw and stop the whole Build. Event000015 also uses Alert, while
            // the next two rows with links use Notify.
            Add(ErrorKey.Event000015, Error, General, Alert, "/Documents/errors.general.htm#errors.general.000015.htm");
            Add(ErrorKey.Event000016, Error, General, Notify, "/Documents/errors.general.htm#errors.general.000016.htm");
            Add(ErrorKey.Event000017, Error, General, Notify, "/Documents/errors.general.htm#errors.general.000017.htm");
            // Start of a long HeatLossCalculation run up to Event000122. In it, every Error and
            // Warning row uses Notify and every Info row uses Log, which is what
            // GetDefaultAttentionLevel would choose, although each row still passes its level
            // explicitly.
            Add(ErrorKey.Event000018, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000019, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000020, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000021, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000022, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000023, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000024, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000025, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000026, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000027, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000028, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000029, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000030, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000031, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000032, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000033, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000034, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000035, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000036, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000037, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000038, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000039, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000040, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000041, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000042, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000043, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000044, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000045, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000046, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000047, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000048, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000049, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000050, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000051, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000052, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000053, Error, HeatLossCalculation, Notify);
            // Event000054 is the first Info row in the heat-loss run; like the other Info rows up
            // to Event000122, it stays at Log, so it is recorded at a lower attention than the
            // Errors and Warnings around it.
            Add(ErrorKey.Event000054, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000055, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000056, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000057, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000058, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000059, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000060, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000061, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000062, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000063, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000064, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000065, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000066, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000067, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000068, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000069, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000070, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000071, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000072, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000073, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000074, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000075, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000076, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000077, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000078, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000079, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000080, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000081, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000082, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000083, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000084, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000085, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000086, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000087, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000088, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000089, Error, HeatLossCalculation, Notify);
            // Three consecutive Warnings, Event000090 to Event000092, all at Notify, the same
            // attention as the neighbouring Errors.
            Add(ErrorKey.Event000090, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000091, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000092, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000093, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000094, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000095, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000096, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000097, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000098, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000099, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000100, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000101, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000102, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000103, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000104, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000105, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000106, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000107, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000108, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000109, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000110, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000111, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000112, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000113, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000114, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000115, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000116, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000117, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000118, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000119, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000120, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000121, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000122, Warning, HeatLossCalculation, Notify);
            // Numbering jumps from Event000122 to Event000126. This row pairs Info with Diagnose
            // and a help link under errors.hl.htm; up to here, every heat-loss row has been at Log
            // or Notify.
            Add(ErrorKey.Event000126, Info, HeatLossCalculation, Diagnose, "/Documents/errors.hl.htm#errors.hl.000126.htm");
            Add(ErrorKey.Event000127, Info, HeatLossCalculation, Log);
            // A Warning with a help link in the same document as Event000126; the part after '#'
            // differs per row, so each entry points at its own anchor.
            Add(ErrorKey.Event000128, Warning, HeatLossCalculation, Notify, "/Documents/errors.hl.htm#errors.hl.000128.htm");
            Add(ErrorKey.Event000129, Info, HeatLossCalculation, Log);                    
            Add(ErrorKey.Event000130, Warning, HeatLossCalculation, Notify);                
            Add(ErrorKey.Event000131, Warning, HeatLossCalculation, Notify);                
            Add(ErrorKey.Event000132, Warning, HeatLossCalculation, Notify);                
            Add(ErrorKey.Event000133, Info, HeatLossCalculation, Log);                    
            // Info at Log with a link: a link can be attached at any attention level, including
            // the quiet ones.
            Add(ErrorKey.Event000134, Info, HeatLossCalculation, Log, "/Documents/errors.hl.htm#errors.hl.000134.htm");                    
            Add(ErrorKey.Event000135, Warning, HeatLossCalculation, Notify);                
            Add(ErrorKey.Event000136, Warning, HeatLossCalculation, Notify);                
            Add(ErrorKey.Event000137, Warning, HeatLossCalculation, Notify);                
            Add(ErrorKey.Event000138, Info, HeatLossCalculation, Log);                    
            Add(ErrorKey.Event000139, Error, HeatLossCalculation, Notify);                
            // Event000140 has no row. This Error carries a link, as do Event000128 and Event000134
            // above it, while most heat-loss rows have none.
            Add(ErrorKey.Event000141, Error, HeatLossCalculation, Notify, "/Documents/errors.hl.htm#errors.hl.000141.htm");                
            // Like Event000126, an Info row at Diagnose with its own anchor in errors.hl.htm.
            // Event000143 and Event000144 have no row before the next entry.
            Add(ErrorKey.Event000142, Info, HeatLossCalculation, Diagnose, "/Documents/errors.hl.htm#errors.hl.000142.htm");
            // Back to heat-loss Errors at Notify without links, continuing to Event000177 with a
            // few skipped keys such as Event000155 and Event000163.
            Add(ErrorKey.Event000145, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000146, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000147, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000148, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000149, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000150, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000151, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000152, Error, HeatLossCalculation, Notify);
            // Event000153 is filed under General although every row around it is
            // HeatLossCalculation; the area comes only from this argument, not from the key's
            // position in the table.
            Add(ErrorKey.Event000153, Error, General, Notify);
            Add(ErrorKey.Event000154, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000156, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000157, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000158, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000159, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000160, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000161, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000162, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000164, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000165, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000166, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000167, Error, HeatLossCalculation, Notify);
            // Event000168 is a Warning in a run of Errors; both use Notify, so only the problem
            // level tells them apart.
            Add(ErrorKey.Event000168, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000169, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000170, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000171, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000172, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000173, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000174, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000175, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000176, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000177, Error, HeatLossCalculation, Notify);
            // Event000178 has no row. These two Info rows use Diagnose without a link; a link is
            // optional and independent of the attention level.
            Add(ErrorKey.Event000179, Info, HeatLossCalculation, Diagnose);
            Add(ErrorKey.Event000180, Info, HeatLossCalculation, Diagnose);
            // Warning paired with Log, unlike the Notify that GetDefaultAttentionLevel would give
            // a Warning. Explicit levels are stored exactly as passed; only Unknown is ever
            // replaced.
            Add(ErrorKey.Event000181, Warning, HeatLossCalculation, Log);
            // Event000182 and Event000183 have no row. From here to Event000196 the rows are
            // heat-loss Warnings at Notify, apart from the Info at Log for Event000185.
            Add(ErrorKey.Event000184, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000185, Info, HeatLossCalculation, Log);
            Add(ErrorKey.Event000186, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000188, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000190, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000191, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000192, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000193, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000194, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000195, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000196, Warning, HeatLossCalculation, Notify);

            // Project rows resume after Event000197, which has no row. The two Info rows stay at
            // Log, the Warnings use Notify, and Event000202 raises a Project Error to Alert.
            Add(ErrorKey.Event000198, Info, Project, Log);
            Add(ErrorKey.Event000199, Info, Project, Log);
            Add(ErrorKey.Event000200, Warning, Project, Notify);
            Add(ErrorKey.Event000201, Warning, Project, Notify);
            Add(ErrorKey.Event000202, Error, Project, Alert);
            // Event000203 is a General Warning placed among Project rows; position in the table
            // has no effect on the stored area.
            Add(ErrorKey.Event000203, Warning, General, Notify);

            // First BuildingSimulation row in the table; it stands alone between the Project block
            // and the GeometryGui block.
            Add(ErrorKey.Event000205, Warning, BuildingSimulation, Notify);

            // Six consecutive GeometryGui Warnings, Event000206 to Event000211, all at Notify;
            // these are the first rows with that area.
            Add(ErrorKey.Event000206, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000207, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000208, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000209, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000210, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000211, Warning, GeometryGui, Notify);
            // Mixed block in which the area changes from row to row, so each row has to be read on
            // its own. Many Project rows from Event000215 to Event000226 use Alert, for Warnings
            // as well as Errors; Event000217 has no row.
            Add(ErrorKey.Event000212, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000213, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000214, Warning, General, Notify);
            Add(ErrorKey.Event000215, Error, Project, Alert);
            Add(ErrorKey.Event000216, Warning, Project, Alert);
            Add(ErrorKey.Event000218, Error, Project, Notify);
            Add(ErrorKey.Event000219, Error, Project, Alert);
            Add(ErrorKey.Event000220, Warning, Project, Notify);
            Add(ErrorKey.Event000221, Error, Project, Alert);
            Add(ErrorKey.Event000222, Error, Project, Alert);
            Add(ErrorKey.Event000223, Warning, Project, Alert);
            Add(ErrorKey.Event000224, Error, Project, Alert);
            Add(ErrorKey.Event000225, Warning, Project, Alert);
            Add(ErrorKey.Event000226, Warning, Project, Alert);                
            // Event000227 and Event000228 return to Notify after the run of Alert rows above,
            // though they are still Project Errors.
            Add(ErrorKey.Event000227, Error, Project, Notify);
            Add(ErrorKey.Event000228, Error, Project, Notify);
            Add(ErrorKey.Event000229, Warning, General, Notify);

            // Five Info Project rows that use three different attention levels: Log for
            // Event000230 and Event000234, Notify for Event000231 and Event000232, and Diagnose
            // for Event000233.
            Add(ErrorKey.Event000230, Info, Project, Log);
            Add(ErrorKey.Event000231, Info, Project, Notify);
            Add(ErrorKey.Event000232, Info, Project, Notify);
            Add(ErrorKey.Event000233, Info, Project, Diagnose);
            Add(ErrorKey.Event000234, Info, Project, Log);

            // Event000235 is an Error and Event000236 an Info, both at Notify, so Notify is not
            // reserved for Warnings and Errors.
            Add(ErrorKey.Event000235, Error, Project ,Notify);
            Add(ErrorKey.Event000236, Info, Project ,Notify);

            // A single HeatLossCalculation Error between Project rows.
            Add(ErrorKey.Event000237, Error, HeatLossCalculation, Notify);

            // Project block from Event000238 on; Warnings and Errors are mixed here, all at
            // Notify.
            Add(ErrorKey.Event000238, Warning, Project ,Notify);
            Add(ErrorKey.Event000239, Warning, Project, Notify);
            Add(ErrorKey.Event000240, Warning, Project, Notify);
            Add(ErrorKey.Event000241, Warning, Project, Notify);
            Add(ErrorKey.Event000242, Warning, Project, Notify);
            Add(ErrorKey.Event000243, Warning, Project, Notify);
            Add(ErrorKey.Event000244, Warning, Project, Notify);
            Add(ErrorKey.Event000245, Error, Project, Notify);
            Add(ErrorKey.Event000246, Error, Project, Notify);
            Add(ErrorKey.Event000247, Error, Project, Notify);
            Add(ErrorKey.Event000248, Warning, Project, Notify);
            Add(ErrorKey.Event000249, Warning, Project, Notify);
            Add(ErrorKey.Event000250, Warning, Project, Notify);
            Add(ErrorKey.Event000251, Warning, Project, Notify);
            Add(ErrorKey.Event000252, Error, Project, Notify);
            Add(ErrorKey.Event000253, Warning, Project, Notify);
            Add(ErrorKey.Event000254, Warning, Project, Notify);
            Add(ErrorKey.Event000255, Warning, Project, Notify);
            Add(ErrorKey.Event000256, Warning, Project, Notify);
            // Event000257 is a GeometryGui Warning inside the Project block.
            Add(ErrorKey.Event000257, Warning, GeometryGui, Notify);
            // From Event000258 to Event000346 every row is a Project Error at Notify. The keys
            // skip several numbers, for instance Event000276, Event000278, Event000279 and
            // Event000294 to Event000302, which have no row.
            Add(ErrorKey.Event000258, Error, Project, Notify);
            Add(ErrorKey.Event000259, Error, Project, Notify);
            Add(ErrorKey.Event000260, Error, Project, Notify);
            Add(ErrorKey.Event000261, Error, Project, Notify);
            Add(ErrorKey.Event000262, Error, Project, Notify);
            Add(ErrorKey.Event000263, Error, Project, Notify);
            Add(ErrorKey.Event000264, Error, Project, Notify);
            Add(ErrorKey.Event000265, Error, Project, Notify);
            Add(ErrorKey.Event000266, Error, Project, Notify);
            Add(ErrorKey.Event000267, Error, Project, Notify);
            Add(ErrorKey.Event000268, Error, Project, Notify);
            Add(ErrorKey.Event000269, Error, Project, Notify);
            Add(ErrorKey.Event000270, Error, Project, Notify);
            Add(ErrorKey.Event000271, Error, Project, Notify);
            Add(ErrorKey.Event000272, Error, Project, Notify);
            Add(ErrorKey.Event000273, Error, Project, Notify);
            Add(ErrorKey.Event000274, Error, Project, Notify);
            Add(ErrorKey.Event000275, Error, Project, Notify);
            Add(ErrorKey.Event000277, Error, Project, Notify);
            Add(ErrorKey.Event000280, Error, Project, Notify);
            Add(ErrorKey.Event000281, Error, Project, Notify);
            Add(ErrorKey.Event000282, Error, Project, Notify);
            Add(ErrorKey.Event000283, Error, Project, Notify);
            Add(ErrorKey.Event000285, Error, Project, Notify);
            Add(ErrorKey.Event000286, Error, Project, Notify);
            Add(ErrorKey.Event000287, Error, Project, Notify);
            Add(ErrorKey.Event000288, Error, Project, Notify);
            Add(ErrorKey.Event000289, Error, Project, Notify);
            Add(ErrorKey.Event000290, Error, Project, Notify);
            Add(ErrorKey.Event000291, Error, Project, Notify);
            Add(ErrorKey.Event000293, Error, Project, Notify);
            // The run continues after the gap from Event000293 to Event000303 with the same area,
            // levels and no links.
            Add(ErrorKey.Event000303, Error, Project, Notify);
            Add(ErrorKey.Event000304, Error, Project, Notify);
            Add(ErrorKey.Event000305, Error, Project, Notify);
            Add(ErrorKey.Event000306, Error, Project, Notify);
            Add(ErrorKey.Event000307, Error, Project, Notify);
            Add(ErrorKey.Event000308, Error, Project, Notify);
            Add(ErrorKey.Event000309, Error, Project, Notify);
            Add(ErrorKey.Event000310, Error, Project, Notify);
            Add(ErrorKey.Event000311, Error, Project, Notify);
            Add(ErrorKey.Event000312, Error, Project, Notify);
            Add(ErrorKey.Event000313, Error, Project, Notify);
            Add(ErrorKey.Event000314, Error, Project, Notify);
            Add(ErrorKey.Event000315, Error, Project, Notify);
            Add(ErrorKey.Event000316, Error, Project, Notify);
            Add(ErrorKey.Event000317, Error, Project, Notify);
            Add(ErrorKey.Event000318, Error, Project, Notify);
            Add(ErrorKey.Event000319, Error, Project, Notify);
            Add(ErrorKey.Event000320, Error, Project, Notify);
            Add(ErrorKey.Event000321, Error, Project, Notify);
            Add(ErrorKey.Event000322, Error, Project, Notify);
            Add(ErrorKey.Event000323, Error, Project, Notify);
            Add(ErrorKey.Event000324, Error, Project, Notify);
            Add(ErrorKey.Event000325, Error, Project, Notify);
            Add(ErrorKey.Event000326, Error, Project, Notify);
            Add(ErrorKey.Event000327, Error, Project, Notify);
            Add(ErrorKey.Event000328, Error, Project, Notify);
            Add(ErrorKey.Event000329, Error, Project, Notify);
            Add(ErrorKey.Event000330, Error, Project, Notify);
            // Event000331 has no row; the run resumes at Event000332 and later skips Event000337
            // and Event000344.
            Add(ErrorKey.Event000332, Error, Project, Notify);
            Add(ErrorKey.Event000333, Error, Project, Notify);
            Add(ErrorKey.Event000334, Error, Project, Notify);
            Add(ErrorKey.Event000335, Error, Project, Notify);
            Add(ErrorKey.Event000336, Error, Project, Notify);
            Add(ErrorKey.Event000338, Error, Project, Notify);
            Add(ErrorKey.Event000339, Error, Project, Notify);
            Add(ErrorKey.Event000340, Error, Project, Notify);
            Add(ErrorKey.Event000341, Error, Project, Notify);
            Add(ErrorKey.Event000342, Error, Project, Notify);
            Add(ErrorKey.Event000343, Error, Project, Notify);
            Add(ErrorKey.Event000345, Error, Project, Notify);
            Add(ErrorKey.Event000346, Error, Project, Notify);
            
            // Ten Project Warnings, Event000347 to Event000356, all at Notify.
            Add(ErrorKey.Event000347, Warning, Project, Notify);
            Add(ErrorKey.Event000348, Warning, Project, Notify);
            Add(ErrorKey.Event000349, Warning, Project, Notify);
            Add(ErrorKey.Event000350, Warning, Project, Notify);
            Add(ErrorKey.Event000351, Warning, Project, Notify);
            Add(ErrorKey.Event000352, Warning, Project, Notify);
            Add(ErrorKey.Event000353, Warning, Project, Notify);
            Add(ErrorKey.Event000354, Warning, Project, Notify);
            Add(ErrorKey.Event000355, Warning, Project, Notify);
            Add(ErrorKey.Event000356, Warning, Project, Notify);

            // ProblemLevel.Error is written out in full; it is the same value as the Error alias,
            // so these rows behave exactly like the others.
            Add(ErrorKey.Event000357, ProblemLevel.Error, Project, Notify);
            Add(ErrorKey.Event000358, ProblemLevel.Error, Project, Notify);

            // Event000359 has no row. This GeometryGui block mixes Warnings and Errors at Notify,
            // and Event000367 and Event000368 raise two Errors to Alert.
            Add(ErrorKey.Event000360, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000361, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000362, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000363, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000364, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000365, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000366, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000367, Error, GeometryGui, Alert);
            Add(ErrorKey.Event000368, Error, GeometryGui, Alert);

            // Info at Alert: the attention level is not derived from the problem level, so a
            // low-severity event can still ask for the strongest attention. Event000387 repeats
            // the same pairing.
            Add(ErrorKey.Event000369, Info, GeometryGui, Alert);
            Add(ErrorKey.Event000370, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000371, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000372, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000373, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000374, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000375, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000376, Warning, GeometryGui, Notify);

            // Numbering jumps from Event000376 to Event000386; the keys in between have no row.
            Add(ErrorKey.Event000386, Error, GeometryGui, Notify);
            Add(ErrorKey.Event000387, Info, GeometryGui, Alert);
            Add(ErrorKey.Event000388, Warning, GeometryGui, Notify);
            // BuildingSimulation and Project rows alternate from here, each with its own area and
            // level.
            Add(ErrorKey.Event000389, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000390, Warning, Project, Notify);
            Add(ErrorKey.Event000391, Error, Project, Notify);
            Add(ErrorKey.Event000392, Warning, Project, Notify);
            Add(ErrorKey.Event000393, Warning, BuildingSimulation, Notify);
            // Three Project Warnings at Alert share one help link. Links need not be unique; each
            // entry gets its own Uri object built from the same text.
            Add(ErrorKey.Event000394, Warning, Project, Alert, "/Documents/voorkeuren.bestandlocaties.htm");
            Add(ErrorKey.Event000395, Warning, Project, Alert, "/Documents/voorkeuren.bestandlocaties.htm");
            Add(ErrorKey.Event000396, Warning, Project, Alert, "/Documents/voorkeuren.bestandlocaties.htm");
            Add(ErrorKey.Event000397, Warning, GeometryGui, Notify);
            // Event000398 is a Project Error and Event000399 a General Error, both at Alert.
            Add(ErrorKey.Event000398, Error, Project, Alert);
            Add(ErrorKey.Event000399, Error, General, Alert);
            Add(ErrorKey.Event000400, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000401, Warning, BuildingSimulation, Notify);
            // Info rows in this part, such as Event000402, Event000413 and Event000416, use Notify
            // rather than the Log default.
            Add(ErrorKey.Event000402, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000403, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000404, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000405, Error, BuildingSimulation, Notify);
            // Event000406 and Event000407 have no row; the BuildingSimulation Errors continue with
            // Event000408.
            Add(ErrorKey.Event000408, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000409, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000410, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000411, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000412, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000413, Info, Project, Notify);
            Add(ErrorKey.Event000414, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000415, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000416, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000417, Error, Project, Alert);
            Add(ErrorKey.Event000418, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000419, Error, Project, Notify);
            Add(ErrorKey.Event000420, Error, BuildingSimulation, Notify);
            // Event000421 has no row. Two General Info rows at Notify close this block.
            Add(ErrorKey.Event000422, Info, General, Notify);
            Add(ErrorKey.Event000423, Info, General, Notify);
            
            // Event000424 has no row. The rows from here to Event000455 spell out ProblemLevel in
            // full; the values are the same as the aliases, so only the text differs.
            Add(ErrorKey.Event000425, ProblemLevel.Error, General, Alert);
            Add(ErrorKey.Event000426, ProblemLevel.Error, General, Alert);
            Add(ErrorKey.Event000427, ProblemLevel.Warning, Project, Notify);
            Add(ErrorKey.Event000428, ProblemLevel.Error, Project, Notify);
            Add(ErrorKey.Event000429, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000430, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000431, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000432, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000433, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000434, ProblemLevel.Error, BuildingSimulation, Notify);
            // An Info row at Log among BuildingSimulation Errors at Notify; Event000453 below is
            // the same kind of row.
            Add(ErrorKey.Event000435, ProblemLevel.Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000436, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000437, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000438, ProblemLevel.Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000439, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000440, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000441, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000442, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000443, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000444, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000445, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000446, ProblemLevel.Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000447, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000448, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000449, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000450, ProblemLevel.Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000451, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000452, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000453, ProblemLevel.Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000454, ProblemLevel.Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000455, ProblemLevel.Warning, BuildingSimulation, Notify);
            // Long BuildingSimulation run ending at Event000581. Errors use Notify throughout,
            // Info rows use Log, and Warnings use Notify except Event000482, Event000503 and
            // Event000504, which stay at Log.
            Add(ErrorKey.Event000456, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000457, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000458, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000459, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000460, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000461, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000462, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000463, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000464, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000465, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000466, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000467, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000468, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000469, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000470, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000471, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000472, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000473, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000474, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000475, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000476, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000477, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000478, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000479, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000480, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000481, Warning, BuildingSimulation, Notify);
            // Warning at Log in the simulation run: stored as passed, even though an Unknown
            // attention level would have produced Notify.
            Add(ErrorKey.Event000482, Warning, BuildingSimulation, Log);
            Add(ErrorKey.Event000483, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000484, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000485, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000486, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000487, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000488, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000489, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000490, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000491, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000492, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000493, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000494, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000495, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000496, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000497, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000498, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000499, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000500, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000501, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000502, Error, BuildingSimulation, Notify);
            // Two more Warnings at Log, Event000503 and Event000504, directly before a group of
            // Errors at Notify.
            Add(ErrorKey.Event000503, Warning, BuildingSimulation, Log);
            Add(ErrorKey.Event000504, Warning, BuildingSimulation, Log);
            Add(ErrorKey.Event000505, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000506, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000507, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000508, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000509, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000510, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000511, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000512, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000513, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000514, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000515, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000516, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000517, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000518, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000519, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000520, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000521, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000522, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000523, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000524, Info, BuildingSimulation, Log);
            // Event000525 has no row; the run continues with Errors at Notify.
            Add(ErrorKey.Event000526, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000527, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000528, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000529, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000530, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000531, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000532, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000533, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000534, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000535, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000536, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000537, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000538, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000539, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000540, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000541, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000542, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000543, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000544, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000545, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000546, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000547, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000548, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000549, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000550, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000551, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000552, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000553, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000554, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000555, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000556, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000557, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000558, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000559, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000560, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000561, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000562, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000563, Error, BuildingSimulation, Notify);
            // Info at Log in the middle of the simulation Errors, the last Info row in the table
            // that uses Log.
            Add(ErrorKey.Event000564, Info, BuildingSimulation, Log);
            Add(ErrorKey.Event000565, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000566, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000567, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000568, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000569, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000570, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000571, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000572, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000573, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000574, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000575, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000576, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000577, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000578, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000579, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000580, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000581, Error, BuildingSimulation, Notify);

            // GeometryGui and Project rows interrupt the BuildingSimulation keys before they
            // resume with Event000584. Event000583 is Info at Notify, and from here to the end no
            // Info row uses Log.
            Add(ErrorKey.Event000582, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000583, Info, Project, Notify);

            Add(ErrorKey.Event000584, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000585, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000586, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000587, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000588, Error, BuildingSimulation, Notify);
            
            // Event000589 to Event000592 continue the simulation rows; Event000593 has no row.
            Add(ErrorKey.Event000589, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000590, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000591, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000592, Error, BuildingSimulation, Notify);
            
            // Mixed areas again: GeometryGui, General and BuildingSimulation rows follow each
            // other, and Event000597 is a GeometryGui Error at Alert.
            Add(ErrorKey.Event000594, Warning, GeometryGui, Notify);
            Add(ErrorKey.Event000595, Warning, General, Notify);
            Add(ErrorKey.Event000596, Warning, General, Notify);
            Add(ErrorKey.Event000597, Error, GeometryGui, Alert);
            Add(ErrorKey.Event000598, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000599, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000600, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000601, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000602, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000603, Warning, BuildingSimulation, Notify);

            // Info rows from here to the end are at Notify or Alert, so they depend on the
            // explicit level; passing Unknown for one of them would store Log instead.
            Add(ErrorKey.Event000604, Info, General, Notify);

            // Event000605 and Event000606 are General Errors at Alert, followed by a General Info
            // at Notify.
            Add(ErrorKey.Event000605, Error, General, Alert);
            Add(ErrorKey.Event000606, Error, General, Alert);
            Add(ErrorKey.Event000607, Info, General, Notify);

            // Event000608 is General and Event000609 BuildingSimulation; both are Info at Notify.
            Add(ErrorKey.Event000608, Info, General, Notify);
            Add(ErrorKey.Event000609, Info, BuildingSimulation, Notify);

            // Block of mixed areas and levels up to Event000642, all at Notify except Event000641.
            Add(ErrorKey.Event000610, Warning, General, Notify);
            Add(ErrorKey.Event000611, Error, Project, Notify);
            Add(ErrorKey.Event000612, Warning, General, Notify);
            Add(ErrorKey.Event000613, Warning, BuildingSimulation, Notify);
            // HeatLossCalculation rows from Event000614 to Event000623: one Error, one Info at
            // Notify and the rest Warnings at Notify.
            Add(ErrorKey.Event000614, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000615, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000616, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000617, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000618, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000619, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000620, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000621, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000622, Info, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000623, Warning, HeatLossCalculation, Notify);
            // Four Info BuildingSimulation rows at Notify, then Event000628 is an Info Project row
            // at the same level.
            Add(ErrorKey.Event000624, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000625, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000626, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000627, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000628, Info, Project, Notify);
            Add(ErrorKey.Event000629, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000630, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000631, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000632, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000633, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000634, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000635, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000636, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000637, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000638, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000639, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000640, Error, Project, Notify);
            // Event000641 is a Project Error at Alert between two Project Errors at Notify.
            Add(ErrorKey.Event000641, Error, Project, Alert);
            Add(ErrorKey.Event000642, Error, Project, Notify);

            // Four HeatLossCalculation rows, Event000643 to Event000646; only Event000644 is an
            // Error.
            Add(ErrorKey.Event000643, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000644, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000645, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000646, Warning, HeatLossCalculation, Notify);

            // First of the only four CoolingNeedCalculation rows in the table; the others are
            // Event000648, Event000694 and Event000695, all Warnings at Notify.
            Add(ErrorKey.Event000647, Warning, CoolingNeedCalculation, Notify);
            Add(ErrorKey.Event000648, Warning, CoolingNeedCalculation, Notify);
            Add(ErrorKey.Event000649, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000650, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000651, Warning, HeatLossCalculation, Notify);
            // Event000652 and Event000654 are General Errors; Event000653 has no row.
            Add(ErrorKey.Event000652, Error, General, Notify);
            Add(ErrorKey.Event000654, Error, General, Notify);
            Add(ErrorKey.Event000655, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000656, Error, BuildingSimulation, Notify);
            // Eight Info BuildingSimulation rows, Event000657 to Event000664, all at Notify.
            Add(ErrorKey.Event000657, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000658, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000659, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000660, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000661, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000662, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000663, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000664, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000665, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000666, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000667, Warning, BuildingSimulation, Notify);
            // Event000668 is a General Error at Notify and Event000669 a General Info at Alert, so
            // Info outranks Error in attention here.
            Add(ErrorKey.Event000668, Error, General, Notify);
            Add(ErrorKey.Event000669, Info, General, Alert);
            Add(ErrorKey.Event000670, Error, Project, Notify);
            Add(ErrorKey.Event000671, Warning, General, Notify);
            // Event000672 is another Info at Alert, this time under Project; the Project rows
            // after it return to Notify.
            Add(ErrorKey.Event000672, Info, Project, Alert);
            Add(ErrorKey.Event000673, Warning, Project, Notify);
            Add(ErrorKey.Event000674, Info, Project, Notify);
            Add(ErrorKey.Event000675, Error, Project, Notify);
            Add(ErrorKey.Event000676, Info, Project, Notify);
            Add(ErrorKey.Event000677, Info, Project, Notify);
            Add(ErrorKey.Event000678, Error, Project, Notify);
            Add(ErrorKey.Event000679, Warning, Project, Notify);
            Add(ErrorKey.Event000680, Error, Project, Notify);
            Add(ErrorKey.Event000681, Error, Project, Notify);
            Add(ErrorKey.Event000682, Error, Project, Notify);
            Add(ErrorKey.Event000683, Warning, Project, Notify);

            // Three Info BuildingSimulation rows at Notify and two Errors, then an Info
            // GeometryGui row.
            Add(ErrorKey.Event000684, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000685, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000686, Info, BuildingSimulation, Notify);
            Add(ErrorKey.Event000687, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000688, Error, BuildingSimulation, Notify);
            Add(ErrorKey.Event000689, Info, GeometryGui, Notify);
            
            // Event000690 and Event000692 are General Info rows at Alert around Event000691, a
            // Project Error at Alert.
            Add(ErrorKey.Event000690, Info, General, Alert);
            Add(ErrorKey.Event000691, Error, Project, Alert);
            Add(ErrorKey.Event000692, Info, General, Alert);
            Add(ErrorKey.Event000693, Warning, HeatLossCalculation, Notify);
            // The last two CoolingNeedCalculation rows, both Warnings at Notify.
            Add(ErrorKey.Event000694, Warning, CoolingNeedCalculation, Notify);
            Add(ErrorKey.Event000695, Warning, CoolingNeedCalculation, Notify);
            Add(ErrorKey.Event000696, Error, General, Notify);
            
            // Event000697 is Info at Notify and Event000698 Info at Alert, both Project; heat-loss
            // rows follow.
            Add(ErrorKey.Event000697, Info, Project, Notify);
            Add(ErrorKey.Event000698, Info, Project, Alert);
            Add(ErrorKey.Event000699, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000700, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000701, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000702, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000703, Warning, HeatLossCalculation, Notify);

            // General Warnings Event000704 to Event000707 at Notify, then a General Error and a
            // HeatLossCalculation Error.
            Add(ErrorKey.Event000704, Warning, General, Notify);
            Add(ErrorKey.Event000705, Warning, General, Notify);
            Add(ErrorKey.Event000706, Warning, General, Notify);
            Add(ErrorKey.Event000707, Warning, General, Notify);
            Add(ErrorKey.Event000708, Error, General, Notify);
            Add(ErrorKey.Event000709, Error, HeatLossCalculation, Notify);

            // Event000710 and Event000711 are General Errors at Alert.
            Add(ErrorKey.Event000710, Error, General, Alert);
            Add(ErrorKey.Event000711, Error, General, Alert);
            Add(ErrorKey.Event000712, Error, Project, Notify);
            Add(ErrorKey.Event000713, Info, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000714, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000715, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000716, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000717, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000718, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000719, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000720, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000721, Error, HeatLossCalculation, Notify);

            // Event000722 stands alone between blank lines but follows the same rules as every
            // other row.
            Add(ErrorKey.Event000722, Error, HeatLossCalculation, Notify);
            
            Add(ErrorKey.Event000723, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000724, Error, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000725, Warning, HeatLossCalculation, Notify);
            Add(ErrorKey.Event000726, Warning, BuildingSimulation, Notify);
            Add(ErrorKey.Event000727, Warning, Project, Notify);
            Add(ErrorKey.Event000728, Warning, Project, Notify);
            Add(ErrorKey.Event000729, Warning, Project, Notify);
            // Event000730 to Event000733 have no row; the table resumes with a General Info at
            // Notify.
            Add(ErrorKey.Event000734, Info, General, Notify);
            // Event000735 is a Project Error at Alert; the Project rows after it use Notify.
            Add(ErrorKey.Event000735, Error, Project, Alert);
            Add(ErrorKey.Event000736, Error, Project, Notify);
            Add(ErrorKey.Event000737, Error, Project, Notify);
            Add(ErrorKey.Event000738, Error, Project, Notify);
            Add(ErrorKey.Event000739, Error, Project, Notify);
            Add(ErrorKey.Event000740, Error, Project, Notify);
            Add(ErrorKey.Event000741, Warning, Project, Notify);
            // Last row. Add checks only uniqueness, not order, so the rising key order of the
            // table is kept by hand when a row is appended.
            Add(ErrorKey.Event000742, Warning, HeatLossCalculation, Notify);
        }

        /// <summary>
        /// Validates one row and appends its ErrorDisplayInfo. The checks run in a fixed order:
        /// duplicate key, then problem level, then the attention default, and nothing is appended
        /// if either check throws. helpUrl defaults to null, and null or empty both mean no link.
        /// Example: for a key k with integer value 42, Add(k, Warning, Project, Unknown) appends an
        /// entry named Event000042 with Warning, Project and Notify, and no HelpUrl.
        /// </summary>
        private void Add(ErrorKey id, 
                         ProblemLevel problemLevel, 
                         FacilityArea facilityArea, 
                         AttentionLevel attentionLevel,
                         string helpUrl = null)
        {
            // Linear scan of all entries added so far, so filling the full table costs time that
            // grows with the square of its length. Keys are compared by Id equality only, so two
            // ErrorKey members with the same underlying value would also count as duplicates.
            if (_knownErrors.Any(x => x.Id == id))
            {
                // The exception carries the offending key as its actual value, so the message
                // shows which row was repeated.
                throw new ArgumentOutOfRangeException(nameof(id), id, Properties.Resources.ErrorDisplayInfoProviderBuilder_ItemAlreadyAdded);
            }

            // Unknown is rejected before the default lookup, so GetDefaultAttentionLevel never
            // receives Unknown from this path.
            if (problemLevel == ProblemLevel.Unknown)
            {
                throw new ArgumentOutOfRangeException(nameof(problemLevel), problemLevel, Properties.Resources.Exception_ValueNotHandled);
            }

            // Only Unknown is replaced; Diagnose, Log, Notify and Alert pass through unchanged.
            // Example: Info with Unknown becomes Log, and Error with Unknown becomes Notify.
            if (attentionLevel == AttentionLevel.Unknown)
            {
                attentionLevel = GetDefaultAttentionLevel(problemLevel);
            }

            // The name is built from the key's integer value, padded to six digits with the
            // invariant culture. Value 7 gives Event000007, and value 1234567 gives Event1234567,
            // because the format pads but never truncates. The result matches the member name only
            // when each member's value equals the digits in its name.
            string shortDescription = string.Format(CultureInfo.InvariantCulture, "Event{0:000000}", (int) id);
            // Id, area, resource type and name go through the constructor; the two levels are set
            // by the object initializer right after, before any link is attached or the entry is
            // added.
            var errorDisplayInfo = new ErrorDisplayInfo(id, facilityArea, _resourceType, shortDescription)
            {
                   ProblemLevel = problemLevel
                ,  AttentionLevel = attentionLevel
            };

            // IsNullOrEmpty, so both the default null and an empty string leave HelpUrl unset.
            if (!String.IsNullOrEmpty(helpUrl))
            {
                // With UriKind.Relative, the Uri constructor throws for text that forms an
                // absolute URI, so links in the table must stay relative, like the
                // '/Documents/...' paths above.
                errorDisplayInfo.HelpUrl = new Uri(helpUrl, UriKind.Relative);
            }

            // Appended last, so only fully built entries, with levels and any link already set,
            // enter the list.
            _knownErrors.Add(errorDisplayInfo);
        }

        /// <summary>
        /// Default attention for a problem level: Info gives Log, while Warning and Error give
        /// Notify. Any other value, including Unknown, falls out of the switch and throws.
        /// </summary>
        private static AttentionLevel GetDefaultAttentionLevel(ProblemLevel level)
        {
            switch (level)
            {
                case ProblemLevel.Info:
                return AttentionLevel.Log;
                
                case ProblemLevel.Warning:
                case ProblemLevel.Error:
                    return AttentionLevel.Notify;
            }

            // Reached for any level the switch does not handle; the earlier check in Add keeps
            // Unknown from getting here.
            throw new ArgumentOutOfRangeException(nameof(level), level, Properties.Resources.Exception_ValueNotHandled);
        }
    }
}
