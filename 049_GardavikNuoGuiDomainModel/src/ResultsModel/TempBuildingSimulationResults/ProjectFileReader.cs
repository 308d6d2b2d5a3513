/*
 * Loads hourly building-simulation output from a project directory into one
 * BuildingSimulationResults object. ReadResults runs four readers in a fixed order over that
 * shared Results instance: UITVOER.QQ1 creates rooms and their hourly local records, UITVOER.QQ2
 * fills the central hourly records, UITVOER.QX1 adds further columns to the local records QQ1
 * created, and schgeb.dat names the rooms. Every data line is split on whitespace and parsed with
 * the invariant culture, and the file's 1-based hour column becomes a DateTime. Any failure clears
 * Results and reaches the caller as an ElementsException.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Central;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults
{
    class ProjectFileReader
    {
        /// <summary>
        /// Only stores the directory holding the output files; nothing is read until ReadResults.
        /// </summary>
        public ProjectFileReader(string path)
        {
            ProjectPath = path;
        }

        #region Read results

        /// <summary>
        /// Order matters: ReadQx1 looks up hours that ReadQq1 created, and ReadSchgeb names only
        /// rooms already present. A fresh Results object is made on each call, so a second call
        /// rereads everything rather than merging.
        /// </summary>
        public void ReadResults()
        {
            Results = new BuildingSimulationResults();
            try
            {
                ReadQq1();
                ReadQq2();
                ReadQx1();
                ReadSchgeb();
            }
            catch (Exception)
            {
                // Clearing Results before rethrowing keeps callers from seeing a half-filled
                // result set after a failed read.
                Results = null;
                throw;
            }
        }

        private void ReadQq1()
        {
            try
            {
                string filePath = Path.Combine(ProjectPath, "UITVOER.QQ1");
                using (TextReader reader = File.OpenText(filePath))
                {
                    //skip 7 first lines
                    for (int i = 0; i < 7; i++)
                    {
                        // The first seven lines are header text and are discarded unread.
                        reader.ReadLine();
                    }
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var localDataHour = ConvertLineToLocalDataHour(line);
                        // A room entry is created the first time its number appears; later lines
                        // for that room add to the same entry, keyed by the converted date.
                        if (!Results.LocalData.Rooms.ContainsKey(localDataHour.RoomNumber))
                        {
                            Results.LocalData.Rooms.Add(localDataHour.RoomNumber, new Room());
                        }
                        Results.LocalData.Rooms[localDataHour.RoomNumber].LocalDataHours.Add(localDataHour.Date, localDataHour);
                    }

                    reader.Close();
                }
            }
            catch (ElementsException)
            {
                // Parse errors from the line converter already carry the offending line, so they
                // pass through as they are; other errors, such as a missing file, are wrapped
                // below with the original exception's text in the message.
                throw;
            }
            catch (Exception e)
            {
                throw new ElementsException(string.Format("Error reading QQ1 file: {0}", e));
            }

        }

        /// <summary>
        /// Same scheme as ReadQq1 but with a 10-line header and no room column; each hour goes into
        /// the single central collection, keyed by its date.
        /// </summary>
        private void ReadQq2()
        {
            try
            {
                string filePath = Path.Combine(ProjectPath, "UITVOER.QQ2");
                using (TextReader reader = File.OpenText(filePath))
                {
                    for (int i = 0; i < 10; i++)
                    {
                        reader.ReadLine();
                    }
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var centralDataHour = ConvertLineToCentralDataHour(line);
                        Results.CentralData.CentralDataHours.Add(centralDataHour.Date, centralDataHour);
                    }

                    reader.Close();
                }
            }
            catch (ElementsException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new ElementsException(string.Format("Error reading QQ2 file: {0}", e));
            }
        }

        /// <summary>
        /// Skips a 12-line header, then enriches existing local hours instead of adding new ones.
        /// </summary>
        private void ReadQx1()
        {
            try
            {
                string filePath = Path.Combine(ProjectPath, "UITVOER.QX1");
                using (TextReader reader = File.OpenText(filePath))
                {
                    //skip first 12 lines
                    for (int i = 0; i < 12; i++)
                    {
                        reader.ReadLine();
                    }
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // UpdateLocalDataHour edits the hour object ReadQq1 stored and returns it;
                        // the assignment below stores that same object back under its date.
                        var localDataHour = UpdateLocalDataHour(line);
                        if (Results.LocalData.Rooms.ContainsKey(localDataHour.RoomNumber))
                        {
                            Results.LocalData.Rooms[localDataHour.RoomNumber].LocalDataHours[localDataHour.Date] = localDataHour;
                        }

                    }

                    reader.Close();
                }
            }
            catch (ElementsException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new ElementsException(string.Format("Error reading QX1 file: {0}", e));
            }

        }

        /// <summary>
        /// Reads schgeb.dat from the start with no header skip, scanning every line for the
        /// room-table header.
        /// </summary>
        private void ReadSchgeb()
        {
            try
            {
                string filePath = Path.Combine(ProjectPath, "schgeb.dat");
                using (TextReader reader = File.OpenText(filePath))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith(" IUVNR   IV    NVLK    MXRM    VOLUME   VNAAM"))
                        {
                            // Rows after the header are matched to rooms by position only: the
                            // n-th row names the n-th room in the enumeration order of
                            // Rooms.Values, not by room number.
                            foreach (var room in Results.LocalData.Rooms.Values)
                            {
                                line = reader.ReadLine();
                                if (line != null)
                                {
                                    // Only the sixth whitespace-separated token becomes the name,
                                    // so a name containing spaces keeps just its first word; rows
                                    // with fewer than six tokens, or rows absent because the file
                                    // ended, leave that room's name unchanged.
                                    var splitted = line.Split(null as char[], StringSplitOptions.RemoveEmptyEntries);
                                    if (splitted.Count() >= 6)
                                    {
                                        room.Name = splitted[5];
                                    }
                                }
                            }
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                // Unlike the other readers, every exception here is wrapped, an ElementsException
                // included.
                throw new ElementsException(string.Format("Error reading Schgeb.dat file: {0}", e));
            }
        }

        /// <summary>
        /// Expects at least 20 whitespace-separated columns: room number, day, month, year, a
        /// 1-based hour, then the hourly values in fixed positions. Fewer columns or a non-numeric
        /// value fail, and the failure is rethrown with the line text.
        /// </summary>
        private LocalDataHour ConvertLineToLocalDataHour(string line)
        {
            try
            {
                // A null separator array splits on any whitespace, and RemoveEmptyEntries
                // collapses runs of spaces, so alignment padding yields no empty tokens; "  3   1
                // 1 2010  1" gives 3, 1, 1, 2010, 1.
                var splitted = line.Split(null as char[], StringSplitOptions.RemoveEmptyEntries);
                // The invariant culture makes '.' the decimal separator whatever the machine's
                // regional settings.
                var culture = CultureInfo.InvariantCulture;
                var localDataHour = new LocalDataHour();
                localDataHour.RoomNumber = int.Parse(splitted[0], culture);
                var day = int.Parse(splitted[1], culture);
                var month = int.Parse(splitted[2], culture);
                var year = int.Parse(splitted[3], culture);
                var hour = int.Parse(splitted[4], culture) - 1; //make sure all hours start with 0
                // Subtracting one and adding an hour back lets the file's hour 24 be represented,
                // since DateTime accepts only 0 to 23: day 31, month 12, year 2010, hour 24
                // becomes 2010-12-31 23:00 plus one hour, that is 2011-01-01 00:00, while hour 1
                // stays 01:00 on the same day. An hour of 0 gives -1 and fails.
                localDataHour.Date = new DateTime(year, month, day, hour, 0, 0).AddHours(1.0);
                // Parsed as an integer, so a value with a decimal part here fails the whole line.
                localDataHour.SunOnHorizontalPlane = int.Parse(splitted[5], culture);
                localDataHour.OutsideTemperature = double.Parse(splitted[6], culture);
                localDataHour.AirTemperature = double.Parse(splitted[7], culture);
                localDataHour.ComfortTemperature = double.Parse(splitted[8], culture);
                localDataHour.AirSupplyTemperature = double.Parse(splitted[9], culture);
                localDataHour.AirSupplyHeating = double.Parse(splitted[10], culture);
                localDataHour.LocalHeating = double.Parse(splitted[11], culture);
                localDataHour.AirSupplyCooling = double.Parse(splitted[12], culture);
                localDataHour.LocalCooling = double.Parse(splitted[13], culture);
                localDataHour.SolarGain = double.Parse(splitted[14], culture);
                localDataHour.InternalHeatingLoad = double.Parse(splitted[15], culture);
                localDataHour.LocalHeatingDevice1 = double.Parse(splitted[16], culture); // Heating in heating device 1
                localDataHour.LocalHeatingDevice2 = double.Parse(splitted[17], culture); // Heating in heating device 2
                localDataHour.LocalCoolingDevice1 = double.Parse(splitted[18], culture); // Cooling in cooling device 1
                localDataHour.LocalCoolingDevice2 = double.Parse(splitted[19], culture); // Cooling in cooling device 2
                return localDataHour;

            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception.
                throw new ElementsException(string.Format("Error interpreting line in QQ1 file: {0}", line), e);
            }
        }

        /// <summary>
        /// Expects at least 17 columns: day, month, year, a 1-based hour, then the central values.
        /// </summary>
        private CentralDataHour ConvertLineToCentralDataHour(string line)
        {
            try
            {
                var splitted = line.Split(null as char[], StringSplitOptions.RemoveEmptyEntries);
                var culture = CultureInfo.InvariantCulture;
                var centralDataHour = new CentralDataHour();
                var day = int.Parse(splitted[0], culture);
                var month = int.Parse(splitted[1], culture);
                var year = int.Parse(splitted[2], culture);
                var hour = int.Parse(splitted[3], culture) - 1; //make sure all hours start with 0
                // Same hour shift as in the local conversion, so hour 24 rolls over to midnight of
                // the next day.
                centralDataHour.Date = new DateTime(year, month, day, hour, 0, 0).AddHours(1.0);
                centralDataHour.OutsideTemperature = double.Parse(splitted[4], culture);
                centralDataHour.ReturnTemperature = double.Parse(splitted[5], culture);
                centralDataHour.AirSupplyTemperature = double.Parse(splitted[6], culture);
                centralDataHour.HeaterOutside = double.Parse(splitted[7], culture);
                centralDataHour.HeaterBattery = double.Parse(splitted[8], culture);
                centralDataHour.CoolingOutside = double.Parse(splitted[9], culture);
                centralDataHour.CoolingBattery = double.Parse(splitted[10], culture);
                centralDataHour.Dissipation = double.Parse(splitted[11], culture);
                centralDataHour.OutsideCoolingMoisture = double.Parse(splitted[12], culture);
                centralDataHour.InsideCoolingMoisture = double.Parse(splitted[13], culture);
                centralDataHour.HeaterHumidification = double.Parse(splitted[14], culture);
                centralDataHour.HeaterDehumidification = double.Parse(splitted[15], culture);
                centralDataHour.CoolingDehumidification = double.Parse(splitted[16], culture);
                // The central totals are derived, not read: CoolingBattery 2.0 and
                // CoolingDehumidification 0.5 give CoolerCentral 2.5, and HeaterCentral adds
                // battery, humidification and dehumidification heating, for example 3.0 + 0.4 +
                // 0.6 = 4.0. The outside heater and cooler columns are left out of both sums.
                centralDataHour.CoolerCentral = centralDataHour.CoolingBattery + centralDataHour.CoolingDehumidification;
                centralDataHour.HeaterCentral = centralDataHour.HeaterBattery + centralDataHour.HeaterHumidification + centralDataHour.HeaterDehumidification;
                return centralDataHour;

            }
            catch (Exception e)
            {
                throw new ElementsException(string.Format("Error interpreting line in QQ2 file: {0}", line), e);
            }
        }

        /// <summary>
        /// Although public, it works only after ReadQq1 has filled Results, because it reaches the
        /// hour through the existing room and sets only the QX1 columns on it; at least 19 columns
        /// are needed.
        /// </summary>
        public LocalDataHour UpdateLocalDataHour(string line)
        {
            try
            {
                var splitted = line.Split(null as char[], StringSplitOptions.RemoveEmptyEntries);
                var culture = CultureInfo.InvariantCulture;
                var roomNumber = int.Parse(splitted[0], culture);
                var day = int.Parse(splitted[1], culture);
                var month = int.Parse(splitted[2], culture);
                var year = int.Parse(splitted[3], culture);
                var hour = int.Parse(splitted[4], culture) - 1; //make sure all hours start with 0
                var date = new DateTime(year, month, day, hour, 0, 0).AddHours(1.0);

                //updates the local data
                var localDataHour = Results.LocalData.Rooms[roomNumber].GetLocalDataHour(date);
                // Only positions 15, 16, 17, 18, 6 and 11 are taken, in that order; every other
                // column is ignored, and positions 15, 16 and 18 must be whole numbers.
                localDataHour.UtilizationHour = int.Parse(splitted[15], culture);
                localDataHour.CountingHour = int.Parse(splitted[16], culture);
                localDataHour.Pmv = double.Parse(splitted[17], culture);
                localDataHour.BlindsPosition = int.Parse(splitted[18], culture);
                localDataHour.MechanicalFreshAirSupply = double.Parse(splitted[6], culture);
                localDataHour.NaturalVentilationSupply = double.Parse(splitted[11], culture);

                return localDataHour;
            }
            catch (Exception e)
            {
                throw new ElementsException(string.Format("Error interpreting line in QX1 file: {0}", line), e);
            }
        }
        #endregion
        /// <summary>
        /// Null until ReadResults runs, and null again after a failed read.
        /// </summary>
        public BuildingSimulationResults Results { get; set; }

        /// <summary>
        /// The directory each of the four file names is combined with.
        /// </summary>
        public string ProjectPath { get; set; }


    }
}
