/*
 * Turns command-line arguments into import and export file names, calculation and CAD-import
 * flags, and an ordered layer list. ParseArguments joins the arguments into one string, splits it
 * into switch/value pairs with a regular expression, and applies each pair in turn. A lone
 * argument is taken as an import file with calculation switched on. Unknown switches and missing
 * files or folders throw exceptions, and PrintUsage writes the accepted switches to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Gardavik.Elements.Presenters.Console
{
    public class InputParameters
    {
        /// <summary>
        /// Empty, not null, when the switch is absent.
        /// </summary>
        private string _importFilename = string.Empty;
        private string _exportFilename = string.Empty;

        public string ImportFilename
        {
            get { return _importFilename; }
            private set { _importFilename = value; }
        }

        public string ExportFilename
        {
            get { return _exportFilename; }
            private set { _exportFilename = value; }
        }

        /// <summary>
        /// Each flag is true only when its value is exactly "1"; any other value, including none,
        /// gives false.
        /// </summary>
        public bool DoCalculate { get; private set; }
        public bool ImportDoors { get; private set; }
        public bool ImportNames { get; private set; }
        public string[] Layers { get; private set; }

        public void ParseArguments(IList<string> args)
        {
            // An empty list throws, so CreateParameterValueTable never returns null to this loop.
            if (!args.Any())
                throw new ArgumentException(string.Format("No arguments to parse!"));

            var parameters = CreateParameterValueTable(args);

            // Pairs are applied in order, so a repeated switch keeps its last value.
            foreach (var parameter in parameters)
            {
                // Matching is exact and case-sensitive, so "--import" or "-Import" reaches the
                // default case and throws.
                switch (parameter.Key)
                {
                    case "-import":
                        if (File.Exists(parameter.Value)) ImportFilename = parameter.Value; 
                        else throw new FileNotFoundException(string.Format("Warning: import file {0} doesn't exist!", parameter.Value));
                        break;

                    case "-calculate":
                        DoCalculate = parameter.Value == "1";
                        break;

                    case "-names":
                        ImportNames = parameter.Value == "1";
                        break;

                    case "-doors":
                        ImportDoors = parameter.Value == "1";
                        break;

                    case "-layers":
                        // Example: "A|B" gives ["A","B"], in the given order; an empty value gives
                        // one empty entry.
                        Layers = parameter.Value.Split('|');
                        break;

                    case "-export":
                        // A relative name resolves against the current directory, so its folder is
                        // checked there. When FileInfo gives no parent folder, the switch is
                        // ignored.
                        var dir = new FileInfo(parameter.Value).Directory;
                        if (dir != null)
                        {
                            if (Directory.Exists(dir.FullName)) ExportFilename = parameter.Value;
                            else throw new FileNotFoundException(string.Format("Warning: export path {0} doesn't exist!", dir.FullName));
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(
                            string.Format("Unrecognized argument: {0} value: {1}", parameter.Key, parameter.Value));
                }
            }
        }

        private static IEnumerable<KeyValuePair<string, string>> CreateParameterValueTable(IList<string> args)
        {

            List<KeyValuePair<string, string>> parameters = null;

            // Example: a single argument "house.vp" yields -import=house.vp and -calculate=1.
            if (args.Count() == 1)
            {
               parameters = new List<KeyValuePair<string, string>>()
               {
               new KeyValuePair<string, string>("-import", args[0]),
               new KeyValuePair<string, string>("-calculate", "1")
              };
            }
            else if (args.Count() > 1)
            {
                var text = ConvertStringArgsToString(args);

                // The switch is one or two dashes plus text up to whitespace, '=' or ':'. The
                // value cannot start with '-' and extends lazily until whitespace followed by '-'
                // or '/', or the end. Example: "-import a.vp -calculate 1" gives (-import, a.vp)
                // and (-calculate, 1), and "-import=a.vp" also works.
                var pattern = "(?<switch>-{1,2}[^\\s=:]*)(?:[=:]?|\\s+)(?<value>[^-\\s].*?)?(?=\\s+[-\\/]|$)";

                var rex = new Regex(pattern);

                parameters = rex.Matches(text).Cast<Match>().Select(
                    match => new KeyValuePair<string, string>(match.Groups["switch"].Value,match.Groups["value"].Value)).ToList();
            }
            return parameters;
        }

        private static string ConvertStringArgsToString(IEnumerable<string> args)
        {
            var text = new StringBuilder();
            foreach (var t in args)
            {
                text.Append(t);
                text.Append(' ');
            }

            // The arguments are joined with single spaces, so a value containing spaces stays
            // whole unless a later word starts with '-' or '/'.
            return text.ToString().Trim();
        }

        public static void PrintUsage()
        {
            System.Console.WriteLine("parameter usage:\n" +
                "-import <filename>           - read/import filename (using extension type)\n" +
                "-calculate <0, 1>            - run calculation engines\n" +
                "-names <0, 1>                - import roomname                   (CAD import)\n" +
                "-doors <0, 1>                - import door/windows               (CAD import)\n" +
                "-layers ['<layername>'(|)]   - layers (in given order) to import (CAD import)\n" +
                "-export <filename>           - export to filename (using extension type)\n" +
                "\nregistered extension types:\n" +
                " vp          - Elements project\n" +
                " dxf,dwg     - CAD import/export\n" +
                " skp,skb     - Sketchup import/export\n" +
                " tst         - Testdata import/export\n");
        }
    }
}
