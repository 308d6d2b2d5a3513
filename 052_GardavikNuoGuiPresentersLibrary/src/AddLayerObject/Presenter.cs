/*
 * Imports a DXF or DWG drawing as a background layer in the current project version's geometry.
 * Load reads the file with the reader that matches its extension and flattens the model into 2D
 * polylines. Every vertex is scaled to meters, each segment is written as a line element into an
 * XML document, and a 2D bounding box grows as segments are added. The XML is then zlib-compressed
 * and stored as the Data of a new LayerObject inside one undo/redo step. The layer is shifted by
 * minus the box center so the drawing ends up centered on the origin.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Linq;

using Ionic.Zlib;

using log4net;

using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using WW.Cad.Drawing;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Math;
using WW.Math.Geometry;

namespace Gardavik.NuoGui.Presenters.Library.AddLayerObject
{
    public class Presenter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Presenter));
        /// <summary>
        /// Its Geometry receives the new layer objects; it is set once, in the constructor.
        /// </summary>
        private readonly ProjectVersion _currentProjectVersion;

        private const string DxfLowerCaseExtension = ".dxf";
        private const string DwgLowerCaseExtension = ".dwg";
        /// <summary>
        /// Stored in lower case; IsKnownExtension and LoadCadModel lower-case their input before
        /// comparing against these.
        /// </summary>
        private static readonly List<string> CadExtensions = new List<string>(new[]
        {
            DxfLowerCaseExtension, DwgLowerCaseExtension

        });

        public static bool IsKnownExtension(string extension)
        {
            // Matching ignores case, so ".DWG" is accepted. A file with no extension gives an
            // empty string and is rejected, while a null extension makes ToLower throw.
            return CadExtensions.Contains(extension.ToLower());
        }

        /// <summary>
        /// A limit of 1,000,000,000 bytes, tested against the compressed data rather than the XML.
        /// </summary>
        private const Int32 MaximumBlobSizeSqlite = 1000000000;

        /// <summary>
        /// Each factor multiplies a length in drawing units to give meters, e.g. 12 inches * 0.0254
        /// = 0.3048 m.
        /// </summary>
        internal const double ConversionFactorInchesToMeter = 0.0254;

        internal const double ConversionFactorFeetToMeter = 0.3048;

        internal const double ConversionFactorYardsToMeter = 0.9144;

        internal const double ConversionFactorMilesToMeter = 1609.344;

        internal const double ConversionFactorMillimeterToMeter = 0.001;
        internal const double ConversionFactorCentimeterToMeter = 0.01;
        internal const double ConversionFactorDecimetersToMeter = 0.1;
        internal const double ConversionFactorMetersToMeter = 1.0;
        internal const double ConversionFactorDekametersToMeter = 10.0;
        internal const double ConversionFactorHectometersToMeter = 100.0;
        internal const double ConversionFactorKilometersToMeter = 1000.0;

        /// <summary>
        /// Keyed by the drawing header's insertion units. Unknown units are read as millimeters.
        /// </summary>
        private static readonly Dictionary<DrawingUnits, double> UnitsConversionFactor =
                new Dictionary<DrawingUnits, double>
                {
                        {DrawingUnits.Inches, ConversionFactorInchesToMeter},
                        {DrawingUnits.Feet, ConversionFactorFeetToMeter},
                        {DrawingUnits.Yards, ConversionFactorYardsToMeter},
                        {DrawingUnits.Miles, ConversionFactorMilesToMeter},
                        {DrawingUnits.Millimeters, ConversionFactorMillimeterToMeter},
                        {DrawingUnits.Centimeters, ConversionFactorCentimeterToMeter},
                        {DrawingUnits.Decimeters, ConversionFactorDecimetersToMeter},
                        {DrawingUnits.Meters, ConversionFactorMetersToMeter},
                        {DrawingUnits.Dekameters, ConversionFactorDekametersToMeter},
                        {DrawingUnits.Hectometers, ConversionFactorHectometersToMeter},
                        {DrawingUnits.Kilometers, ConversionFactorKilometersToMeter},
                        {DrawingUnits.Unknown, ConversionFactorMillimeterToMeter}
                };

        public Presenter(ProjectVersion currentProjectVersion)
        {
            _currentProjectVersion = currentProjectVersion;
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Disposing a memory stream multiple times is handled by the memory stream class.")]
        public bool Load(string fileName)
        {
            if (!IsKnownExtension(Path.GetExtension(fileName)))
            {
                return false;
            }

            // The CAD model is disposed once the XML has been built and stored.
            using (var model = LoadCadModel(fileName))
            {
                if (model == null)
                {
                    return false;
                }

                var xdoc = new XDocument();

                // ProcessCadModel fills xdoc as it goes. The box stays uninitialized when no
                // polyline has two vertices.
                Bounds2D boundingbox = ProcessCadModel(model, xdoc);
                if (!boundingbox.Initialized)
                {
                    return false;
                }

                // The layer addition is one undoable step. The too-large path still commits it,
                // with no change made.
                using (UndoRedoManager.Instance.Start(PresenterResource.UndoRedo_Onderlegger_toevoegen))
                {
                    using (var outputStream = new MemoryStream())
                    {
                        xdoc.Save(outputStream);
                        outputStream.Flush();
                        outputStream.Position = 0;

                        // The ZlibStream is disposed before ToArray so that the final compressed
                        // block is written to compressedStream first.
                        byte[] byteArray = new Func<byte[], byte[]>(input =>
                        {
                            using (var compressedStream = new MemoryStream())
                            {
                                using (var zlibStream = new ZlibStream(compressedStream, CompressionMode.Compress, CompressionLevel.Default))
                                {
                                    zlibStream.Write(input, 0, input.Length);
                                }

                                return compressedStream.ToArray();
                            }
                        }).Invoke(outputStream.ToArray());
                        // This is the size of the compressed bytes, which is what gets stored as
                        // Data.
                        var length = (long)byteArray.Length;

                        //Only add the LayerObject when its Data is smaller than 1 GB; otherwise the user is notified.
                        if (length < MaximumBlobSizeSqlite)
                        {
                            var geometry = _currentProjectVersion.Geometry;

                            // The translation is minus the box center. A center at (500, 200) m
                            // gives a translation of (-500, -200, 0), which moves the drawing onto
                            // the origin.
                            geometry.LayerObjects.Add(new LayerObject(geometry)
                                                      {
                                                              Translation =
                                                                      new BasicVector3D(geometry,
                                                                                        (LengthInMeter)(-boundingbox.Center.X),
                                                                                        (LengthInMeter)(-boundingbox.Center.Y),
                                                                                        (LengthInMeter)0.0),
                                                              Data = byteArray
                                                      });
                        }
                        else
                        {
                            // Bytes to MiB for the message. For example, 1,200,000,000 / 1,048,576
                            // ≈ 1144.4, shown with one decimal by "N1".
                            var fileSizeMb = length / (double)(1024 * 1024);

                            Logger.NotifyUserFormat(ErrorKey.FileIsTooLarge,
                                                    fileName,
                                                    fileSizeMb.ToString("N1"));
                        }
                    }

                    UndoRedoManager.Instance.Commit();
                }
            }



            return true;
        }

        /// <summary>
        /// Opens the file read-only but allows others to read and write it meanwhile. Returns null
        /// when the extension matches neither case. The file stream is closed once reading ends.
        /// </summary>
        private static DxfModel LoadCadModel(string fileName)
        {
            DxfModel model = null;
            using (var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {

                switch (Path.GetExtension(fileName)?.ToLower())
                {
                    case DxfLowerCaseExtension:
                    {
                        model = DxfReader.Read(fileStream);
                        break;
                    }
                    case DwgLowerCaseExtension:
                    {
                        model = DwgReader.Read(fileStream);
                        break;
                    }
                }
            }

            return model;
        }

        private static Bounds2D ProcessCadModel(DxfModel model, XContainer xdoc)
        {
            // All coordinates in this drawing use the same factor, taken from the header's
            // InsUnits.
            var conversionFactor = GetConversionFactorToMeters(model.Header.InsUnits);

            // The root element carries version 1, and every line element is added under it.
            var xroot = new XElement("model", new XAttribute("version", 1));

            var bounds = new Bounds2D();

            var configuration = new GraphicsConfig();
            // Flattens all entities into 2D polylines with a default GraphicsConfig.
            var polylines = PolygonWireframeGraphicsFactory.ConvertModelToPolylines(model, configuration);

            foreach (var polyline in polylines)
            {
                ProcessPolyline(xroot, bounds, polyline, conversionFactor);
            }

            xdoc.Add(xroot);
            return bounds;
        }

        /// <summary>
        /// Emits one line per pair of consecutive vertices, so n vertices give n - 1 lines, and 0
        /// or 1 vertex gives none and leaves the box unchanged. Both endpoints are scaled to meters
        /// before they are written and before they enter the box.
        /// </summary>
        private static void ProcessPolyline(XContainer xroot, Bounds2D boundingbox, Polyline2D polyline,
            double conversionFactor)
        {
            var count = polyline.Count;
            for (var v = 0; v < count - 1; v++)
            {
                var pt1S = polyline[v];
                var pt1 = new Point2D
                {
                    X = pt1S.X * conversionFactor,
                    Y = pt1S.Y * conversionFactor
                };
                var pt2S = polyline[v + 1];
                var pt2 = new Point2D
                {
                    X = pt2S.X * conversionFactor,
                    Y = pt2S.Y * conversionFactor
                };

                AddXmlLine(xroot, pt1, pt2);

                boundingbox.Update(pt1);
                boundingbox.Update(pt2);
            }
        }

        /// <summary>
        /// If the units are missing from the map, TryGetValue leaves 0. A 0 factor is replaced by
        /// the Unknown entry, so such drawings are treated as millimeters (factor 0.001).
        /// </summary>
        internal static double GetConversionFactorToMeters(DrawingUnits units)
        {
            double conversionFactor;
            UnitsConversionFactor.TryGetValue(units, out conversionFactor);

            if (EqualityComparer<double>.Default.Equals(conversionFactor, default(double)))
            {
                UnitsConversionFactor.TryGetValue(DrawingUnits.Unknown, out conversionFactor);
            }

            return conversionFactor;
        }

        /// <summary>
        /// Writes the element line/start/point2d(x, y) followed by line/end/point2d(x, y), with
        /// coordinates in meters.
        /// </summary>
        private static void AddXmlLine(XContainer xroot, Point2D start, Point2D end)
        {
            var xline = new XElement("line",
                    new XElement("start",
                                 new XElement("point2d",
                                              new XAttribute("x", start.X),
                                              new XAttribute("y", start.Y))),
                    new XElement("end",
                                 new XElement("point2d",
                                              new XAttribute("x", end.X),
                                              new XAttribute("y", end.Y))));

            xroot.Add(xline);
        }
    }
}
