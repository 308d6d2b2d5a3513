/*
 * Turns model inputs such as usage function types, fuel kinds, orientations, system settings and
 * numeric sizes into fixed factors from numbered tables, grouped in regions by paragraph. Each
 * method works on its own: where a table is needed it is built locally on every call, a row and
 * column are picked from enums, flags or thresholds, and the value is returned, mostly falling
 * back to 0.0 when no case matches. Zone-level methods loop over the zone's GebruiksFuncties and
 * combine per-function values by minimum, maximum or area-weighted mean. Numeric lookups clamp to
 * the table ends, round up to the next step or pass bracketing points to Afronding.Interpolatie.
 * Some methods add messages to the shared FoutAfhandeling list or write results back onto the
 * passed opwekker or zone, and the Tabel14punt17 wrappers, Tabel17punt6 and Tabel19punt16 all
 * funnel into Tabel14punt17.
 */
using System;

namespace Tabellen
{
    /// <summary>
    /// The class has only static methods and no fields, so each result depends on the arguments and
    /// the model objects they reach. Apart from the FoutAfhandeling message list, the methods here
    /// write directly only to the objects passed to Tabel16punt2, Tabel17punt6 and Tabel19punt16.
    /// </summary>
    static class TabellenNEN7120
    {
        #region paragraaf 5
        /// <summary>
        /// Returns one value per usage function by switching on its Type. Any type without a case
        /// returns the 0.0 default, so a zero result does not show whether the type was recognised.
        /// </summary>
        public static double Tabel5punt3(EPGberekeningModel.GebruiksFunctie  gebruiksfunctie)
        {
            double retVal = 0.0;

            // Reading Type from a null argument throws a NullReferenceException before any case is
            // tried.
            switch (gebruiksfunctie.Type)
            {
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.woon: retVal = 3.2; break;
                // The 3.2 is written out again here rather than taken from the woon case, so 3.2 /
                // 2 = 1.6, rounded to one decimal, stays 1.6 even if the woon entry above changes.
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: retVal = Math.Round(3.2 / 2, 1); break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: retVal = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: retVal = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: retVal = 2.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: retVal = 4.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: retVal = 3.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: retVal = 4.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: retVal = 4.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: retVal = 2.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: retVal = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: retVal = 3.0; break;
            }
            return retVal;
        }
        /// <summary>
        /// primaire energiefactoren voor aangeleverde, geproduceerde of afgeleverde energie
        /// </summary>
        /// <param name="brandstof">soort brandstof</param>
        /// <param name="typeEnergie">aangeleverd/geproduceerd/geexporteerd</param>
        /// <returns>primaire energiefactor</returns>
        public static double Tabel5punt4(EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof brandstof, EPGberekeningModel.EnergieDrager.EnergieType typeEnergie)
        {
            // Only one of the three candidate columns is returned. teller starts at 0.0, so an
            // EnergieType other than the three tested leaves the result at 0.0.
            double teller = 0.0;
            // There is one variable per column: delivered, produced and exported. Each fuel case
            // fills only the columns it has and leaves the rest at 0.0.
            double tellerGeleverd = 0.0;
            double tellerGeproduceerd = 0.0;
            double tellerExporteerd = 0.0;
            // A fuel without a case leaves all three columns at 0.0 and therefore returns 0.0 for
            // any EnergieType.
            switch (brandstof)
            {
                // elektriciteit is the only fuel with produced and exported factors. It returns
                // 2.56 for aangeleverd or geproduceerd and 2.0 for geexporteerd.
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.elektriciteit:
                    tellerGeleverd = 2.56;
                    tellerGeproduceerd = 2.56;
                    tellerExporteerd = 2.0;
                    break;
                // The fuels from here on set only the delivered column, so asking for geproduceerd
                // or geexporteerd with any of them yields 0.0.
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.aardgas: tellerGeleverd = 1.0; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.stookolie: tellerGeleverd = 1.0; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.hout: tellerGeleverd = 1.0; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.biomassa: tellerGeleverd = 1.0; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.externewarmtelevering: tellerGeleverd = 1.0; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.externekoudelevering: tellerGeleverd = 0.833; break;
            }
            // The three checks are independent ifs, not an else chain. An enum value matches at
            // most one of them, so their order does not affect the result.
            if (typeEnergie == EPGberekeningModel.EnergieDrager.EnergieType.aangeleverd) teller = tellerGeleverd;
            if (typeEnergie == EPGberekeningModel.EnergieDrager.EnergieType.geproduceerd) teller = tellerGeproduceerd;
            if (typeEnergie == EPGberekeningModel.EnergieDrager.EnergieType.geexporteerd) teller = tellerExporteerd;
            return teller;
        }
        /// <summary>
        /// CO2-emissionfactoren voor aangeleverde primaire energie
        /// </summary>
        /// <param name="brandstof">soort brandstof</param>
        /// <returns>exporteerd kg/MJ of gejaar/kWh</returns> 
        public static double Tabel5punt5(EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof brandstof)
        {
            // Fuels without a case return 0.0, the same as hout and biomassa, which set 0.0
            // explicitly. A caller therefore cannot tell an unlisted fuel from a zero-factor one.
            double factor = 0.0;
            switch (brandstof)
            {
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.aardgas: factor = 0.0506; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.elektriciteit: factor = 0.156928; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.externewarmtelevering: factor = 0.0877; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.afvalverbranding: factor = 0.0314; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.hout: factor = 0.0; break;
                case EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.biomassa: factor = 0.0; break;

            }

            return factor;
        }
        #endregion paragraaf 5
        #region paragraaf 10
        /// <summary>
        /// kolom selects the column: 1 returns betreding, 2 returns continuwaarde, and any other
        /// number returns 0.0. A usage function type without a case returns 0.0 for both columns.
        /// </summary>
        public static double Tabel10punt1(EPGberekeningModel.GebruiksFunctie gebruiksfunctie, int kolom)
        {
            double retval = 0.0;
            double betreding = 0.0;
            double continuwaarde = 0.0;
            // Each case fills both columns at once so one switch serves either kolom. A caller
            // that needs both values calls the method twice.
            switch (gebruiksfunctie.Type)
            {
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: betreding = 10.0; continuwaarde = 0.3; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: betreding = 10.0; continuwaarde = 0.15; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: betreding = 3.0; continuwaarde = 0.8; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: betreding = 5.0; continuwaarde = 0.8; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: betreding = 5.0; continuwaarde = 0.3; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: betreding = 5.0; continuwaarde = 0.3; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: betreding = 3.0; continuwaarde = 0.4; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: betreding = 3.0; continuwaarde = 0.4; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: betreding = 10.0; continuwaarde = 0.3; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: betreding = 3.0; continuwaarde = 0.3; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: betreding = 3.0; continuwaarde = 0.3; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: betreding = 3.0; continuwaarde = 0.4; break;
            }
            // The two separate ifs let a kolom of 0 or 3 pass both tests and return 0.0 instead of
            // failing.
            if (kolom == 1) retval = betreding;
            if(kolom == 2) retval = continuwaarde;
            return retval;
        } //end public static double Tabel10punt1(EPGberekeningModel.GebruiksFunctie gebruiksfunctie, int kolom)

        /// <summary>NEN7120 tabel 10.2.</summary>
        /// <param name="gebruiksfunctie">Gebruiksfunctie.</param>
        /// <returns>CW-waarde verzonken armatuur met opaline afscherming afhankelijk van het soort gebruiksfunctie.</returns>
        public static double Tabel10punt2(EPGberekeningModel.GebruiksFunctie gebruiksfunctie)
        {
            // CW stays 0.0 for a type without a case. The values equal those of Tabel5punt3 for
            // bijeenkomst, bijeenkomstkinderopvang, cel, both gezondheidzorg types, kantoor,
            // onderwijs, sport and winkel, but differ for logies and nlogies, so the two lookups
            // cannot be merged.
            double CW = 0.0;
            switch (gebruiksfunctie.Type)
            {
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: CW = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: CW = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: CW = 2.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: CW = 4.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: CW = 3.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: CW = 4.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: CW = 2.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: CW = 2.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: CW = 2.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: CW = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: CW = 1.0; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: CW = 3.0; break;
            }
            return CW;
        }

        /// <summary>
        /// Looks up a factor for a building part in a 3-row, 10-column table. The row comes from
        /// the usage and HandBediening. The column comes from the incline class the Bouwdeel
        /// reports for its orientation. When the classes on both sides of the orientation differ,
        /// the value is interpolated over the part's Helling.
        /// </summary>
        public static double Tabel11punt3(bool isWoonfunctie, EPGberekeningModel.Bouwdeel bouwdeel)
        {
            double retVal = 0.0;
            // Rows 0 and 2 hold identical values, so a non-residential part with HandBediening
            // gets the same numbers as a residential part. Only non-residential parts without it
            // use the higher row 1.
            double[,] waarden = {
                                    {0.76, 0.75, 0.7, 0.55, 0.35, 0.6, 0.5, 0.3, 0.0, 0.0},
                                    {0.9,  0.9,  0.9, 0.83, 0.53, 0.9, 0.75, 0.45, 0.0, 0.0},
                                    {0.76, 0.75, 0.7, 0.55, 0.35, 0.6, 0.5, 0.3, 0.0, 0.0}
                                };
            // Row 1 is the default. The woon flag takes priority, and ConstructieEl.HandBediening
            // is read only for non-residential parts, so ConstructieEl is never touched when
            // isWoonfunctie is true.
            int rijIdx = 1;
            if (isWoonfunctie) rijIdx = 0;
            else
            {
                rijIdx = 1;
                // handbediening?
                if (bouwdeel.ConstructieEl.HandBediening) rijIdx = 2;
            }
            EPGberekeningModel.Bouwdeel.BouwdeelOrientatie o = bouwdeel.Bdo;
            // The two calls ask the Bouwdeel for the table class on each side of its orientation.
            // Each result is used as a 1-based column, so it has to lie between 1 and 10, or the
            // array access at the end throws an IndexOutOfRangeException.
            int klO = bouwdeel.BouwdeelHellingTabel11punt3(o, 0); // links van Bdo
            int klR = bouwdeel.BouwdeelHellingTabel11punt3(o, 1); // rechts van Bdo
            // Equal classes mean the part sits on a single column and the value is read directly.
            // Only when they differ are the incline bounds and both neighbouring values gathered.
            if (klO != klR)
            {
                // interpoleren
                double o1 = 0.0;
                double o2 = 0.0;
                double x1 = 0.0;
                double g1 = 0.0;
                double g2 = 0.0;
                double h = bouwdeel.Helling;
                // Three strict ranges choose the incline bounds passed to Interpolatie: Helling 30
                // gives 0 and 45, Helling 60 gives 45 and 90, Helling 120 gives 90 and 180. A
                // Helling of exactly 0, 45 or 90, or of 180 and above, matches none of them and
                // leaves both bounds at 0.0.
                if ((bouwdeel.Helling > 0.0) && (bouwdeel.Helling < 45.0))
                {
                    o1 = 0.0;
                    o2 = 45.0;
                    x1 = bouwdeel.Helling / 45.0;
                } // end if tussen 0 en 45
                if ((bouwdeel.Helling > 45.0) && (bouwdeel.Helling < 90.0))
                {
                    o1 = 45.0;
                    o2 = 90.0;
                    x1 = (bouwdeel.Helling - 45.0) / 45.0;
                } // end if tussen 45 en 90
                if ((bouwdeel.Helling > 90.0) && (bouwdeel.Helling < 180.0))
                {
                    o1 = 90.0;
                    o2 = 180.0;
                    x1 = (bouwdeel.Helling - 90.0) / 90.0;
                } // end if tussen 90 en 180
                // g1 and g2 are the table values at the two classes in the chosen row. With
                // Helling 30, row 1 and classes 3 and 4, Interpolatie receives 30 between 0 and 45
                // with the values 0.9 and 0.83.
                g1 = waarden[rijIdx, (klO-1)];
                g2 = waarden[rijIdx, (klR-1)];
                // h holds the same value as bouwdeel.Helling and is the point interpolated between
                // o1 and o2.
                retVal = EPGberekeningModel.Afronding.Interpolatie(h, o1, o2, g1, g2);
            } // end if klO != klR
            else
                retVal = waarden[rijIdx, (klO - 1)];
            return retVal;
        } // end public static double Tabel11punt3(bool isWoonfunctie, EPGberekeningModel.Bouwdeel bouwdeel)
        /// <summary>
        /// Only beweegbaar (movable) outside shading changes the input: ggl is multiplied by 0.3,
        /// so 0.6 becomes 0.18. Every other BuitenZonwering value returns ggl unchanged.
        /// </summary>
        public static double Tabel11punt4(EPGberekeningModel.Constructie.BuitenZonwering zonwering, double ggl)
        {
            double retVal = ggl;
            if (zonwering == EPGberekeningModel.Constructie.BuitenZonwering.beweegbaar)
                retVal = ggl * 0.3;
            return retVal;
        }
        #endregion paragraaf 10
        #region paragraaf 12
        /// <summary>
        /// Maps the construction type to an inertia value with four separate ifs. staalskelet and
        /// any type without a test both return 0, so the default also serves as the staalskelet
        /// value.
        /// </summary>
        public static double Tabel12punt1(EPGberekeningModel.Gebouw.GebouwBouwType bouwtype)
        {
            double inertie = 0.0;
            if (bouwtype == EPGberekeningModel.Gebouw.GebouwBouwType.gemengdzwaar) inertie = 450.0;
            if (bouwtype == EPGberekeningModel.Gebouw.GebouwBouwType.gemengdlicht) inertie = 350.0;
            if (bouwtype == EPGberekeningModel.Gebouw.GebouwBouwType.houtskelet) inertie = 80.0;
            if (bouwtype == EPGberekeningModel.Gebouw.GebouwBouwType.staalskelet) inertie = 0;
            return inertie;
        } // end
        /// <summary>
        /// Returns a value by floor mass class. For the same class, an open ceiling never gives
        /// less than a closed one: below 100 both give 55, then 180 versus 110, 360 versus 180, and
        /// 540 versus 180 for betonkernactivering.
        /// </summary>
        public static double Tabel12punt2(Boolean openPlafond, EPGberekeningModel.Gebouw.GebouwMassaVloer massaVloer)
        {
            double prestatieGetal12punt3 = 0.0;
            if (openPlafond)
            {
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.minder100) prestatieGetal12punt3 = 55.0;
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.tussen100tot400) prestatieGetal12punt3 = 180.0;
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.meer400) prestatieGetal12punt3 = 360.0;
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.betonkernactivering) prestatieGetal12punt3 = 540.0;
            }
            else
            {
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.minder100) prestatieGetal12punt3 = 55.0;
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.tussen100tot400) prestatieGetal12punt3 = 110.0;
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.meer400) prestatieGetal12punt3 = 180.0;
                // betonkernactivering is not accepted with a closed ceiling. The method still
                // returns 180.0, but first records a message of type fout under the Gebouw
                // openplafond number. The calculation goes on, and only the message list shows the
                // problem.
                if (massaVloer == EPGberekeningModel.Gebouw.GebouwMassaVloer.betonkernactivering)
                {
                    prestatieGetal12punt3 = 180.0;
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fout, (int)EPGberekeningModel.Gebouw.GebouwFoutNummer.openplafond, "gesloten plafond opgegeven bij betonkernactivering"));
                } // end if betonkernactivering
            } // end if geen open plafond
            return prestatieGetal12punt3;
        } // end public static double Tabel12punt2(bool openPlafond, EPGberekeningModel.Gebouw.GebouwMassaVloer massaVloer)
        #endregion paragraaf 12
        #region paragraaf 13
        /// <summary>
        /// Determines one setpoint for a zone from all its usage functions. Each function is mapped
        /// to a setpoint, and the zone keeps the one with the larger underlying integer, so the
        /// member order of RekenzoneSetpoint decides which function wins.
        /// </summary>
        public static EPGberekeningModel.Rekenzone.RekenzoneSetpoint Tabel13punt1(EPGberekeningModel.Rekenzone zone)
        {
            // Because retVal starts at geen, an empty GebruiksFuncties list returns geen.
            EPGberekeningModel.Rekenzone.RekenzoneSetpoint retVal = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.geen;
            EPGberekeningModel.Rekenzone.RekenzoneSetpoint zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.geen;
            foreach (EPGberekeningModel.GebruiksFunctie gbf in zone.GebruiksFuncties)
            {
                // zoneStp is reset for every function. A type without a mapping, such as woon,
                // therefore yields geen instead of carrying over the previous function's setpoint.
                zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.geen;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint13;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint20;
                if (gbf.Type == EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed) zoneStp = EPGberekeningModel.Rekenzone.RekenzoneSetpoint.setpoint22;
                // While the result is still geen, any setpoint replaces it, including geen itself.
                // After that, a setpoint replaces the result only when its integer value is
                // greater.
                if ((retVal == EPGberekeningModel.Rekenzone.RekenzoneSetpoint.geen) || (((int)zoneStp) > ((int)retVal))) retVal = zoneStp;
            } // end foreach
            return retVal;
        }
        /// <summary>
        /// Returns one of three columns for a zone, taking per column the lowest value among all
        /// recognised usage functions. kolom 1, 2 or 3 selects the column, and any other kolom
        /// returns 0.0.
        /// </summary>
        public static double Tabel13punt2(EPGberekeningModel.Rekenzone zone, int kolom)
        {
            // The start values 14, 2 and 2 are the largest in each column, so they are neutral for
            // the minimum. A zone with no recognised function returns them unchanged.
            double toRet1 = 14.0; // opleverfactor ja/nee
            double toRet2 = 2.0; // opleverfactor reduceren
            double toRet3 = 2.0; // opleverfactor obv rv
            bool foundIdx = false;
            double v1 = 0.0;
            double v2 = 0.0;
            double v3 = 0.0;
            foreach(EPGberekeningModel.GebruiksFunctie gbf in zone.GebruiksFuncties)
            {
                // foundIdx is cleared for every function because v1 to v3 keep their values
                // between iterations. Without the flag, an unrecognised first function would push
                // all three minima down to the initial 0.0.
                foundIdx = false;
                switch(gbf.Type)
                {
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: v1 = 8.0; v2 = 0.0; v3 = 0.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: v1 = 8.0; v2 = 0.0; v3 = 0.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: v1 = 13.0; v2 = 1.0; v3 = 1.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: v1 = 13.0; v2 = 1.0; v3 = 1.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: v1 = 14.0; v2 = 2.0; v3 = 2.0; foundIdx = true; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: v1 = 13.0; v2 = 1.0; v3 = 1.0; foundIdx = true; break;
                } // end switch
                if(foundIdx)
                {
                    // Example: a zone with kantoor (14, 2, 2) and winkel (13, 1, 1) ends with 13,
                    // 1 and 1. Adding cel (8, 0, 0) lowers them to 8, 0 and 0.
                    if (v1 < toRet1) toRet1 = v1;
                    if (v2 < toRet2) toRet2 = v2;
                    if (v3 < toRet3) toRet3 = v3;
                } // end if
            } // end foreach
            double retVal = 0.0;
            if (kolom == 1) retVal = toRet1;
            if (kolom == 2) retVal = toRet2;
            if (kolom == 3) retVal = toRet3;
            return retVal;
        } // end public static double Tabel13punt2(EPGberekeningModel.Rekenzone zone, int kolom)
        #endregion paragraaf 13
        #region paragraaf 14
        /// <summary>tabel 14.1</summary>
        public static double Tabel14punt1(EPGberekeningModel.Rekenzone zone, EPGberekeningModel.AfgifteVerwarming afgifte, EPGberekeningModel.AfgifteSysteemVerwarming afgifteSysteem, bool isWoonfunctie)
        {
            double retVal = 0.75;
            // qLokaal and qNietLokaal are the two candidate values for the chosen emission system.
            // The defaults 0.85 and 0.75 remain when the system, radiator position or construction
            // has no case below.
            double qLokaal = 0.85;
            double qNietLokaal = 0.75;
            switch (afgifteSysteem.TypeWarmteAfgifte)
            {
                // lokaal, stralingspanelen, buisstraler and infrarood share one pair through case
                // fall-through: 1.0 for low zones and 0.95 for high ones.
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.lokaal:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.stralingspanelen:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.buisstraler:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.infrarood:
                qLokaal = 1.0; qNietLokaal = 0.95; break;
                // For radiators the pair depends on PositieRadiatoren. In every position,
                // AfgifteLT raises the local value by exactly 0.05 and leaves the non-local value
                // unchanged.
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.radiator:
                    switch (afgifteSysteem.PositieRadiatoren)
                    {
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren.buitenwandRc25:
                            if (afgifteSysteem.AfgifteLT) qLokaal = 1.0; else qLokaal = 0.95;
                            qNietLokaal = 0.85; break;
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren.buitenwand:
                            if (afgifteSysteem.AfgifteLT) qLokaal = 0.95; else qLokaal = 0.90;
                            qNietLokaal = 0.8; break;
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren.raamscherm:
                            if (afgifteSysteem.AfgifteLT) qLokaal = 0.95; else qLokaal = 0.90;
                            qNietLokaal = 0.8; break;
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren.raam:
                            if (afgifteSysteem.AfgifteLT) qLokaal = 0.9; else qLokaal = 0.85;
                            qNietLokaal = 0.75; break;
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren.binnenwand:
                            if (afgifteSysteem.AfgifteLT) qLokaal = 1.0; else qLokaal = 0.95;
                            qNietLokaal = 0.85; break;
                    } // end switch positie-radiatoren
                    break;
                // vloer, wand and betonkern take their pair from VerwConstructie. uitwendig is the
                // only construction that lowers the local value, to 0.95. A construction without a
                // case keeps 0.85 and 0.75.
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.vloer:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.wand:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.betonkern:
                    switch (afgifteSysteem.VerwConstructie)
                    {
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingConstructie.uitwendigRc25: qLokaal = 1.0; qNietLokaal = 0.95; break;
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingConstructie.uitwendig: qLokaal = 0.95; qNietLokaal = 0.95; break;
                        case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingConstructie.inwendig: qLokaal = 1.0; qNietLokaal = 0.95; break;
                    }
                    break;
                // The air-based, split, fan-unit, induction and naverwarmer systems all use 0.95
                // locally and 0.85 otherwise, with no further setting read.
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.lucht:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.singlesplit:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.multisplit:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.ventilatoreenheid:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie4p:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie2p:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie2pW:
                case EPGberekeningModel.AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.naverwarmer:
                    qLokaal = 0.95; qNietLokaal = 0.85; break;
            }
            // A zone lower than 8 uses the local value; one of 8 or more uses the non-local value.
            // MaxHoogte is compared as given, without rounding.
            if (zone.MaxHoogte < 8) retVal = qLokaal;
            else retVal = qNietLokaal;
            // For residential use, two corrections follow in a fixed order: first 0.10 is
            // subtracted, then the result is multiplied by 0.8. Example: a buitenwand radiator
            // without LT in a 3 m zone gives 0.90, then 0.80, then 0.64; in the reverse order it
            // would be 0.62.
            if (isWoonfunctie)
            {
                // Both conditions must hold for the deduction: an individual heating system or
                // individual metering alone avoids it. zone.Verwarmingssysteem is read here, so it
                // must be set for residential calls.
                if (!zone.Verwarmingssysteem.IndividueelSysteem && !afgifte.IndividueleBemetering) retVal -= 0.10;
                if (!afgifte.RegelingAfgifte) retVal *= 0.8;
            }

            return retVal;
        } // end public static double Tabel14punt1(EPGberekeningModel.Rekenzone zone, EPGberekeningModel.AfgifteVerwarming afgifte, EPGberekeningModel.AfgifteSysteemVerwarming afgifteSysteem, bool isWoonfunctie)
        /// <summary>tabel 14.2</summary>
        public static double Tabel14punt2(EPGberekeningModel.VerwarmingsSysteem verwarmingssysteem)
        {
            // Starts at 1.0 and only ever lowers the factor, taking the minimum of the water and
            // air contributions. lokaal and overig transport keep 1.0.
            double maximumFactor = 1.0;
            if (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.lokaal) maximumFactor = 1.0;
            // water, lucht and waterenlucht enter this block. waterenlucht passes both inner
            // checks, so the lower of its water and air factors wins.
            if ((verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.water) ||
                (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.lucht) ||
                (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.waterenlucht))
                {
                    if ((verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.water) ||
                        (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.waterenlucht))
                        {
                        // Only gevelleidingen, geisoleerdeverdeler and ongeisoleerdeverdeler set
                        // waterFactor. ongeisoleerdeverdeler costs 0.05 unless the generation
                        // SysteemIndeling is LT.
                        double waterFactor = 0.0;
                        if (verwarmingssysteem.Distributie.WaterDistributie == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingWaterSysteem.gevelleidingen) waterFactor = 1.0;
                        if (verwarmingssysteem.Distributie.WaterDistributie == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingWaterSysteem.geisoleerdeverdeler) waterFactor = 1.0;
                        if (verwarmingssysteem.Distributie.WaterDistributie == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingWaterSysteem.ongeisoleerdeverdeler)
                        {
                            if (verwarmingssysteem.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                                waterFactor = 1.0;
                            else
                                waterFactor = 0.95;
                        }
                        if (waterFactor < maximumFactor) maximumFactor = waterFactor;
                    } // end if transport water of waterenlucht
                    if ((verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.lucht) ||
                        (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.waterenlucht))
                    {
                        // Air distribution lowers the factor only for individual systems. A
                        // collective system contributes 1.0, which can never undercut the current
                        // minimum.
                        if (verwarmingssysteem.IndividueelSysteem)
                        {
                            double luchtFactor = 0.0;
                            // centraleinblaas gives 1.0; otherwise inpandig or geisoleerd channels
                            // give 0.95, and any other Kanalen value gives 0.80. Example:
                            // waterenlucht with an ongeisoleerdeverdeler on HT (0.95) and other
                            // channels (0.80) returns 0.80.
                            if (verwarmingssysteem.Distributie.LuchtSysteem == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingLuchtSysteem.centraleinblaas) luchtFactor = 1.0;
                            else
                            {
                                if (verwarmingssysteem.Distributie.Kanalen == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingKanalen.inpandig) luchtFactor = 0.95;
                                else if (verwarmingssysteem.Distributie.Kanalen == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingKanalen.geisoleerd) luchtFactor = 0.95;
                                else luchtFactor = 0.80;
                            }
                            if (luchtFactor < maximumFactor) maximumFactor = luchtFactor;
                        } // end if IndividueelSysteem
                        else
                        {
                            double luchtFactor = 1.0;
                            if (luchtFactor < maximumFactor) maximumFactor = luchtFactor;
                        }
                    }
                } // end if transport water c.q. lucht of beide
            // overig transport never enters the blocks above, so this line leaves it at the 1.0 it
            // already had.
            if (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.overig) maximumFactor = 1.0;
            return maximumFactor;
        }
        /// <summary>Factor hydraulische schakeling voor gebouw(delen) met twee of meer bouwlagen, waarvan de leidingen naar de terminaals in de  bouwlagen van  gelijke lengte zijn en individuele groepsmeters aanwezig zijn.
        /// Bij meerdere zones/verwarmingsystemen in hetzelfde gebouw(deel) kunnen meerdere keuze optie gehanteerd worden.</summary>
        public static double Tabel14punt3(EPGberekeningModel.VerwarmingsSysteem verwarmingssysteem)
        {
            // Only water or waterenlucht transport can lower the factor below 1.0. The outcome
            // depends on InterneLeidingen and on whether the generation SysteemIndeling is LT.
            double maximumFactor = 1.0;
            if (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.lokaal) maximumFactor = 1.0;
            if ((verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.water) ||
                (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.waterenlucht))
            {
                // For individual systems: geisoleerd pipes give 1.0 with LT and 0.95 otherwise,
                // and any other pipe value gives 0.90 with LT and 0.85 otherwise. Example:
                // ongeisoleerd pipes with HT return 0.85.
                if (verwarmingssysteem.IndividueelSysteem)
                {
                    if (verwarmingssysteem.Distributie.InterneLeidingen == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingLeidingen.geisoleerd)
                    {
                        if (verwarmingssysteem.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                            maximumFactor = 1.0;
                        else // HT or HT_TT
                            maximumFactor = 0.95;
                    }
                    else // not Geisoleerd, so Ongesoleerd
                        if (verwarmingssysteem.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                            maximumFactor = 0.90;
                        else // HT or HT_TT
                            maximumFactor = 0.85;
                } // end if IndividueelSysteem
                else
                // een centraal of semi-centraal systeem
                // In geval van een semi-centraal systeem, kan het alleen om een EXTERNE distributie gaan, want anders zou het geen semi-centraal systeem zijn.
                {
                    // In this branch IndividueelSysteem is false, so the first operand already
                    // makes the test true. Collective systems therefore get the same four values
                    // as individual ones.
                    if ((!verwarmingssysteem.IndividueelSysteem) || (verwarmingssysteem.Distributie.ExterneDistributieAanwezig))
                    {
                        if (verwarmingssysteem.Distributie.InterneLeidingen == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingLeidingen.geisoleerd)
                        {
                            if (verwarmingssysteem.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                                maximumFactor = 1.0;
                            else // HT or HT_TT
                                maximumFactor = 0.95;
                        }
                        else
                        // not Geisoleerd, so Ongesoleerd
                            if (verwarmingssysteem.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                                maximumFactor = 0.9;
                            else // HT or HT_TT
                                maximumFactor = 0.85;
                    }
                    else
                        maximumFactor = 1.0;
                } // end if not Individueel
            } // end if transport water or water en lucht
            // overig ends at 1.0, as lokaal does.
            if (verwarmingssysteem.Distributie.WarmteTransportInvoer == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingTransport.overig) maximumFactor = 1.0;
            return maximumFactor;
        } // end
        /// <summary>
        /// Returns the heating value RPih or the cooling value RCic for a zone's
        /// KlimatiseringsSysteemnr 0 to 8. It first decides whether the system counts as balanced,
        /// then reads both values, and finally applies the Koelmiddel corrections for the requested
        /// behoefte.
        /// </summary>
        public static double Tabel14punt5(EPGberekeningModel.Rekenzone rekenzone, EPGberekeningModel.Rekenzone.RekenzoneBehoefte behoefte)
        {
            double retVal = 0.0;
            double RPih = 0.0;
            double RCic = 0.0;
            // A zone counts as balanced unless a check below finds VerwarmingLBK with uninsulated
            // ducts or, for systems 1 to 4, ongeisoleerd internal pipes. System 0 never reads the
            // ventilation or heating system here.
            bool Gebalanceerd = true;
            if (rekenzone.KlimatiseringsSysteemnr > 0)
            {
                if ((rekenzone.Ventilatiesysteem.TypeSysteem == EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB)
                    || (rekenzone.Ventilatiesysteem.TypeSysteem == EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD))
                {
                    // Only ventilation types systeemB and systeemD are examined. Only
                    // VerwarmingLBK set together with KanalenGeisoleerd false clears the balance
                    // flag.
                    if ((rekenzone.Ventilatiesysteem.VerwarmingLBK) && (!rekenzone.Ventilatiesysteem.KanalenGeisoleerd)) Gebalanceerd = false;
                } // end if systemB/D
                // Because this sits inside the > 0 test, it applies to system numbers 1 to 4 only.
                if (rekenzone.KlimatiseringsSysteemnr <= 4)
                    if (rekenzone.Verwarmingssysteem.Distributie.InterneLeidingen == EPGberekeningModel.DistributieVerwarming.DistributieVerwarmingLeidingen.ongeisoleerd) Gebalanceerd = false;
            } // end if SystemNr > 0
            // Numbers outside 0 to 8 match no case and leave both values at 0.0. Systems 1, 2, 3,
            // 5 and 7 also depend on IndividueleRegeling; 4, 6 and 8 use only the balance flag.
            switch(rekenzone.KlimatiseringsSysteemnr)
            {
                case 0: RPih = 0.0; RCic = 0.0; break;
                // Each inner if-else binds to the nearest if, so the outer else belongs to
                // IndividueleRegeling. Example for system 1: individual control gives 0.08
                // balanced and 0.18 unbalanced; without it, 0.25 or 0.33.
                case 1: if (rekenzone.Verwarmingssysteem.Distributie.IndividueleRegeling)
                            if (Gebalanceerd) RPih = 0.08; else RPih = 0.18;
                        else
                            if (Gebalanceerd) RPih = 0.25; else RPih = 0.33;
                        RCic = 0.0;
                        break;
                // Systems 2 and 3 share 0.13/0.21 and 0.06 with individual control. They differ
                // only without it: 0.21/0.26 for system 2 and 0.25/0.33 for system 3.
                case 2: if (rekenzone.Verwarmingssysteem.Distributie.IndividueleRegeling)
                            if (Gebalanceerd) RPih = 0.13; else RPih = 0.21;
                        else
                            if (Gebalanceerd) RPih = 0.21; else RPih = 0.26;
                        RCic = 0.06;
                        break;
                case 3: if (rekenzone.Verwarmingssysteem.Distributie.IndividueleRegeling)
                            if (Gebalanceerd) RPih = 0.13; else RPih = 0.21;
                        else
                            if (Gebalanceerd) RPih = 0.25; else RPih = 0.33;
                        RCic = 0.06;
                        break;
                // System 4 ignores IndividueleRegeling and uses 0.13 balanced, 0.21 unbalanced,
                // and 0.07 for cooling.
                case 4: if (Gebalanceerd) RPih = 0.13; else RPih = 0.21;
                    RCic = 0.07;
                    break;
                // System 5 has the widest spread, 0.04/0.08 with individual control and 0.34/0.38
                // without, and no cooling value.
                case 5: if (rekenzone.Verwarmingssysteem.Distributie.IndividueleRegeling)
                            if (Gebalanceerd) RPih = 0.04; else RPih = 0.08;
                        else
                            if (Gebalanceerd) RPih = 0.34; else RPih = 0.38;
                        
                        RCic = 0.0;
                        break;
                case 6: if (Gebalanceerd) RPih = 0.09; else RPih = 0.13;
                    RCic = 0.06;
                    break;
                // System 7 ends with RCic 0.01 on every path. Its heating values are 0.04/0.08
                // with individual control and 0.39/0.43 without.
                case 7: if (rekenzone.Verwarmingssysteem.Distributie.IndividueleRegeling)
                        {
                            if (Gebalanceerd) RPih = 0.04; else RPih = 0.08;
                            RCic = 0.01;
                        }
                        else
                        {
                            if (Gebalanceerd) RPih = 0.39; else RPih = 0.43;
                            RCic = 0.01;
                        }
                        RCic = 0.01;
                        break;
                case 8: if (Gebalanceerd) RPih = 0.09; else RPih = 0.13;
                    RCic = 0.07;
                    break;
            }// end switch
            // For warmte, systems 1 to 4 whose heating distribution uses Koelmiddel lose 0.08.
            // Example: system 2 with individual control, balanced, and Koelmiddel set gives 0.13 -
            // 0.08 = 0.05.
            if (behoefte == EPGberekeningModel.Rekenzone.RekenzoneBehoefte.warmte)
            {
                if ((rekenzone.KlimatiseringsSysteemnr >= 1) && (rekenzone.KlimatiseringsSysteemnr <= 4) && (rekenzone.Verwarmingssysteem.Distributie.Koelmiddel)) RPih -= 0.08;
                retVal = RPih;
            }
            // The cooling value is corrected only when the zone has Koeling. A zone without it
            // still returns the table RCic unchanged.
            if (behoefte == EPGberekeningModel.Rekenzone.RekenzoneBehoefte.koude)
            {
                if (rekenzone.Koeling)
                {
                    // Even-numbered systems 2, 4, 6 and 8 whose cooling distribution uses
                    // Koelmiddel lose 0.01, so system 4 drops from 0.07 to 0.06. Because && stops
                    // early, Koelsysteem is read only for these systems.
                    bool controleKoelmiddel = false;
                    if (rekenzone.KlimatiseringsSysteemnr == 2) controleKoelmiddel = true;
                    if (rekenzone.KlimatiseringsSysteemnr == 4) controleKoelmiddel = true;
                    if (rekenzone.KlimatiseringsSysteemnr == 6) controleKoelmiddel = true;
                    if (rekenzone.KlimatiseringsSysteemnr == 8) controleKoelmiddel = true;
                    if ((controleKoelmiddel) && (rekenzone.Koelsysteem.Distributie.Koelmiddel)) RCic -= 0.01;
                } // end if koeling
                retVal = RCic;
            }
            // A behoefte other than warmte or koude returns the initial 0.0.
            return retVal;
        } // end
        /// <summary>
        /// Returns one of twelve monthly values, using the month enum's integer as the array index.
        /// The values are assigned to integers 0 to 11 in array order, and any other integer
        /// returns 0.0 instead of throwing.
        /// </summary>
        public static double Tabel14punt6(EPGberekeningModel.Rekenzone.RekenzoneMaand rmaand)
        {
            double retVal = 0.0;
            double[] TAi = { 54.8, 50.0, 46.4, 41.4, 33.4, 28.0, 25.2, 25.2, 30.8, 37.4, 45.8, 52.0 };
            // This relies on the enum's underlying integers, unlike Tabel14punt8, which names each
            // month in its own case.
            int i = (int)rmaand;
            if ((i >= 0) && (i < 12)) retVal = TAi[i];
            return retVal;
        }
        /// <summary>
        /// Returns a monthly value by name: 20 from januari to april and from oktober to december,
        /// 18 in mei and september, and 16 from juni to augustus. Tabel17punt4 repeats the same
        /// values.
        /// </summary>
        public static double Tabel14punt8(EPGberekeningModel.Rekenzone.RekenzoneMaand rmaand)
        {
            double retVal = 0.0;
            switch (rmaand)
            {
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.januari: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.februari: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.maart: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.april: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.mei: retVal = 18.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.juni: retVal = 16.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.juli: retVal = 16.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.augustus: retVal = 16.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.september: retVal = 18.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.oktober: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.november: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.december: retVal = 20.0; break;
            }
            return retVal;
        }
        /// <summary>
        /// Converts the ratio BHgensi into a factor by piecewise interpolation over 13 rows. Column
        /// 0 holds the ratio points, column 1 the values for individual systems, and column 2 those
        /// for other systems.
        /// </summary>
        public static double Tabel14punt9(bool individueel, double BHgensi)
        {
            double retVal = 0.0;
            double[,] Factoren = {{0.0, 0.0, 0.0},
                                {0.05, 0.15, 0.12},
                                {0.10, 0.30, 0.25},
                                {0.15, 0.43, 0.35},
                                {0.20, 0.55, 0.48},
                                {0.30, 0.75, 0.79},
                                {0.40, 0.85, 0.91},
                                {0.50, 0.95, 0.92},
                                {0.60, 0.98, 0.94},
                                {0.70, 1.0, 0.95},
                                {0.80, 1.0, 0.97},
                                {0.90, 1.0, 0.98},
                                {1.0, 1.0, 1.0}
                                };
            // Ix selects the value column only. The individual flag does not move the ratio
            // points; it only picks the curve.
            int Ix = 2;
            if (individueel) Ix = 1;
            // Ratios at or below 0 read row 0, which is 0.0. Ratios from 0.9999 up read row 12,
            // which is 1.0. Only values strictly between reach the interpolation loop.
            if (BHgensi <= 0.0) retVal = Factoren[0, Ix];
            else
                if (BHgensi >= 0.9999) retVal = Factoren[12, Ix];
                else
                {
                    bool Found = false;
                    // Finds the bracket where Factoren[i-1,0] <= BHgensi < Factoren[i,0] and
                    // interpolates there. Example: 0.35 for a non-individual system lies between
                    // 0.30 and 0.40, so Interpolatie receives the values 0.79 and 0.91.
                    for (int i = 1; i < 13; i++)
                    {
                        if ((!Found) && (BHgensi >= Factoren[i -1, 0]) && (BHgensi < Factoren[i, 0]))
                        {
                            retVal = EPGberekeningModel.Afronding.Interpolatie(BHgensi, Factoren[i-1, 0], Factoren[i, 0], Factoren[i-1, Ix], Factoren[i, Ix]);
                            Found = true;
                        }
                    }
                } // end else ! BHgensi >= 1.0
            // The final clamp keeps the factor between 0 and 1, whatever Interpolatie returns.
            if (retVal < 0.0) retVal = 0.0;
            if (retVal > 1.0) retVal = 1.0;
            return retVal;
        } // end public static double Tabel14punt9(bool individueel, double BHgensi)
        /// <summary>
        /// Returns a heating generator efficiency. With AfwijkendRendement set it is the user's
        /// Rendement. Otherwise it is a table value chosen by generator type, individual or
        /// collective system, HoofdVerwarming, PlaatsingBinnen, boiler class and SysteemIndeling.
        /// </summary>
        public static double Tabel14punt11(EPGberekeningModel.OpwekkerVerwarming opwekker, EPGberekeningModel.VerwarmingsSysteem verwarming)
        {
            double retVal = 0.0;
            if (opwekker.AfwijkendRendement)
            {
                // The user value goes through AfrondenVeelvoudNaarBeneden with 0.025 and 3
                // decimals for aardgas and stookolie, and with 0.05 and 2 decimals for
                // elektriciteit. Other fuels keep Rendement as given.
                retVal = opwekker.Rendement;
                if ((opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.aardgas)
                    || (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.stookolie))
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.025, 3);
                if(opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.05, 2);
            }
            else
            {
                // The else on the next line belongs to the inner AfvoerVerbrandingsgas test, not
                // to the type test. Other generator types are left untouched here and reach the
                // later checks.
                if ((opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.lokaal) ||
                    (opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.stoomketel))
                    if (opwekker.AfvoerVerbrandingsgas) retVal = 0.65; else retVal = 0.1;
                // Boilers branch on IndividueelSysteem, HoofdVerwarming and PlaatsingBinnen. HR
                // classes also read SysteemIndeling and set a value only for LT or HT, so any
                // other indeling leaves 0.0.
                if(opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.ketel)
                {
                    if(verwarming.IndividueelSysteem)
                    {
                        if(opwekker.HoofdVerwarming)
                        {
                            // Example: an individual main boiler of class HR107 placed inside
                            // returns 0.975 on LT and 0.95 on HT. Placed outside, the same boiler
                            // gives 0.925 and 0.90.
                            if(opwekker.PlaatsingBinnen)
                            {
                                switch(opwekker.TypeKetel)
                                {
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.conventioneel:     retVal = 0.75; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.VR:               retVal = 0.80; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR100:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.925;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.90;
                                        break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR104:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.95;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.925;
                                        break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR107:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.975;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.95;
                                        break;
                                } // end switch
                            }
                            else
                                // buiten opgesteld
                            {
                                switch (opwekker.TypeKetel)
                                {
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.conventioneel: retVal = 0.7; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.VR: retVal = 0.75; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR100:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.875;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.85;
                                        break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR104:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.9;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.875;
                                        break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR107:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.925;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.90;
                                        break;
                                } // end switch
                            }
                        }
                        else
                        // niet hoofd-verwarming
                        {
                            // For a boiler that is not the main heating, HR100 no longer depends
                            // on the indeling: 0.90 inside and 0.85 outside.
                            if(opwekker.PlaatsingBinnen)
                                switch(opwekker.TypeKetel)
                                {
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.conventioneel:     retVal = 0.75; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.VR:               retVal = 0.80; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR100:           retVal = 0.90; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR104:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.925;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.90;
                                        break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR107:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.95;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.90;
                                        break;
                                } // end switch
                            else
                            {
                                // buiten opgesteld
                                switch (opwekker.TypeKetel)
                                {
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.conventioneel: retVal = 0.7; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.VR: retVal = 0.75; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR100: retVal = 0.85; break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR104:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.875;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.85;
                                        break;
                                    case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR107:
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.9;
                                        if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.85;
                                        break;
                                } // end switch
                            }
                        }
                    }
                    else
                    // niet individueel..
                    {
                        // Collective boilers ignore placement and main role. Every class gets the
                        // same values as an individual main boiler placed outside.
                        switch (opwekker.TypeKetel)
                        {
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.conventioneel: retVal = 0.7; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.VR: retVal = 0.75; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR100:
                                if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.875;
                                if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.85;
                                break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR104:
                                if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.9;
                                if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.875;
                                break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR107:
                                if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.925;
                                if (verwarming.Opwekking.SysteemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT) retVal = 0.90;
                                break;
                        } // end switch
                    }
                }
                // luchtverwarmer reuses the TypeKetel enum, with fixed values from 0.75 to 0.95
                // and no dependence on indeling or placement.
                if (opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.luchtverwarmer)
                {
                    switch (opwekker.TypeKetel)
                    {
                        case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.conventioneel: retVal = 0.75; break;
                        case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.VR: retVal = 0.80; break;
                        case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR100: retVal = 0.90; break;
                        case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR104: retVal = 0.925; break;
                        case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeKetel.HR107: retVal = 0.95; break;
                    }
                }
            } // end if !AfwijkendRendement
            // Generator types other than lokaal, stoomketel, ketel and luchtverwarmer return 0.0.
            return retVal;
        } // end public static double Tabel14punt11(EPGberekeningModel.OpwekkerVerwarming opwekker, EPGberekeningModel.VerwarmingsSysteem verwarming)
        /// <summary>
        /// tabel 14.13 raming conversierendement elektrische warmtepomp voor verwarming
        /// </summary>
        public static double Tabel14punt13(EPGberekeningModel.OpwekkerVerwarming opwekker, EPGberekeningModel.VerwarmingsSysteem verwarming)
        {
            // A user Rendement is handled exactly as in Tabel14punt11. Otherwise lokaal and
            // elektrisch generators return 1.0, and warmtepomp generators are looked up by pump
            // type, source and supply temperature.
            double retVal = 0.0;
            if(opwekker.AfwijkendRendement)
            {
                retVal = opwekker.Rendement;
                if ((opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.aardgas) ||
                    (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.stookolie))
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.025, 3);
                if (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.05, 2);
            }
            else
            {
                if ((opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.lokaal) ||
                    (opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.elektrisch))
                    retVal = 1.0;
                else
                {
                    // Row 0 holds the supply temperature steps 30 to 55. Rows 1 to 3 are electric
                    // pumps without MinimaleCOPWarmtepomp, rows 4 to 6 electric pumps with it, and
                    // rows 7 to 9 other pumps, each ordered bodem, grondwater, buitenlucht. The
                    // electric rows hold 0.0 at 55.
                    double[,] tabel14_13 = {
                                               {30.0, 35.0, 40.0, 45.0, 50.0, 55.0},
                                               {4.0, 3.8, 3.6, 3.4, 3.2, 0.0},
                                               {4.7, 4.5, 4.3, 4.1, 3.9, 0.0},
                                               {3.9, 3.7, 3.5, 3.3, 3.1, 0.0},
                                               {4.55, 4.4, 4.25, 4.1, 3.9, 0.0},
                                               {5.2, 5.0, 4.8, 4.6, 4.4, 0.0},
                                               {3.95, 3.8, 3.65, 3.5, 3.3, 0.0},
                                               {1.35, 1.3, 1.25, 1.2, 1.15, 1.1},
                                               {1.35, 1.3, 1.25, 1.2, 1.15, 1.1},
                                               {1.25, 1.2, 1.15, 1.1, 1.05, 1.0}
                                            };
                    int rij = 0;
                    int kolom = -1;
                    if(opwekker.TypeWarmtepomp == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                    {
                        // With MinimaleCOPWarmtepomp set, each source moves three rows down, to
                        // higher values: bodem from 4.0 to 4.55 at 30 degrees.
                        if(opwekker.MinimaleCOPWarmtepomp)
                        {
                            switch(opwekker.BronWarmtepompWoning)
                            {
                                case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem: rij = 4; break;
                                case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater: rij = 5; break;
                                case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht: rij = 6; break;
                            }
                        }
                        else
                        {
                            switch(opwekker.BronWarmtepompWoning)
                            {
                                case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem: rij = 1; break;
                                case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater: rij = 2; break;
                                case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht: rij = 3; break;
                            }
                        }
                    }
                    else
                    // gastransportwarmtepomp
                    {
                        // Non-electric pumps use rows 7 to 9. Their values lie between 1.0 and
                        // 1.35 and include a 55-degree entry.
                        switch(opwekker.BronWarmtepompWoning)
                        {
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem: rij = 7; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater: rij = 8; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht: rij = 9; break;
                        }
                    }
                    // The temperature is not interpolated but rounded up to the next step. Up to
                    // 30 gives column 0, 55 and above column 5, and in between the first step at
                    // or above the temperature. Example: 42 gives column 3, the 45 step.
                    kolom = -1;
                    if (opwekker.AanvoerTemperatuurWarmtepomp <= tabel14_13[0, 0])
                        kolom = 0;
                    else if (opwekker.AanvoerTemperatuurWarmtepomp >= tabel14_13[0, 5])
                        kolom = 5;
                    else
                    {
                        for (int i = 1; i < 6; i++)
                        {
                            if ((opwekker.AanvoerTemperatuurWarmtepomp <= tabel14_13[0, i]) && (kolom < 0)) kolom = i;
                        } // end for
                    } // end else
                    
                    // Electric rows have no usable 55 value. A message of type fout is recorded
                    // under the tempwarmtepomp number, and column 4 (the 50 step) is read instead.
                    // Example: an electric grondwater pump without the COP flag at 53 degrees logs
                    // the message and returns 3.9.
                    if((rij < 7) && (kolom == 5))
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fout,
                            (int)EPGberekeningModel.VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.tempwarmtepomp, "ontwerpaanvoertemperatuur warmtepomp niet toegestaan volgens tabel 14.13"));
                        kolom = 4;
                    }
                    // Example without the fallback: the same pump at 42 degrees reads row 2,
                    // column 3 and returns 4.1.
                    retVal = tabel14_13[rij, kolom];
                } // end if !lokaal !elektrisch
            } // end if!AfwijkendRendement
            return retVal;
        }
        /// <summary>
        /// tabel 14.16 het koudefactoren van elektrische warmtepompen en gasgedreven motor warmtepompen voor koeling
        /// </summary>
        public static double Tabel14punt16(EPGberekeningModel.OpwekkerVerwarming opwekker, EPGberekeningModel.VerwarmingsSysteem verwarming)
        {
            // Same user-value handling as Tabel14punt11. Otherwise elektrisch generators return
            // 1.0, and pumps are read from the table below by type, source and temperature, with
            // no 55-degree check.
            double retVal = 0.0;
            if (opwekker.AfwijkendRendement)
            {
                retVal = opwekker.Rendement;
                if ((opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.aardgas) ||
                    (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.stookolie))
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.025, 3);
                if (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.05, 2);
            }
            else
            {
                if (opwekker.Type == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingType.elektrisch)
                    retVal = 1.0;
                else
                {
                    // Rows 1 to 4 are electric pumps and rows 5 to 8 other pumps, ordered by
                    // source. bodem and buitenlucht share a row in both groups, and every row has
                    // a value at 55.
                    double[,] tabel14_16 = {
                                               {30.0, 35.0, 40.0, 45.0, 50.0, 55.0},
                                               {3.55, 3.4, 3.25, 3.1, 2.95, 2.8},
                                               {6.6, 6.1, 5.6, 5.1, 4.7, 4.4},
                                               {5.0, 4.7, 4.45, 4.2, 3.9, 3.6},
                                               {4.3, 4.1, 3.9, 3.7, 3.5, 3.3},
                                               {1.65, 1.6, 1.55, 1.5, 1.45, 1.4},
                                               {2.7, 2.6, 2.4, 2.2, 2.1, 2.0},
                                               {2.2, 2.1, 2.0, 1.9, 1.85, 1.8},
                                               {1.95, 1.9, 1.85, 1.8, 1.75, 1.7}
                                            };
                    int rij = 0;
                    int kolom = -1;
                    if (opwekker.TypeWarmtepomp == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                    {
                        // bodem and buitenlucht fall through to the same row, so choosing between
                        // them does not change the result.
                        switch (opwekker.BronWarmtepompUtiliteit)
                        {
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.bodem:
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.buitenlucht: rij = 1; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.retourlucht: rij = 2; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.grondwater: rij = 3; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.oppervlaktewater: rij = 4; break;
                        }
                    }
                    else
                    // gastransportwarmtepomp
                    {
                        switch (opwekker.BronWarmtepompUtiliteit)
                        {
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.bodem:
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.buitenlucht: rij = 5; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.retourlucht: rij = 6; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.grondwater: rij = 7; break;
                            case EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompUtiliteit.oppervlaktewater: rij = 8; break;
                        }
                    }
                    // The supply temperature is rounded up to the next step, as in Tabel14punt13.
                    // Example: an electric pump on retourlucht at 38 degrees reads row 2, column 2
                    // and gets 5.6.
                    kolom = -1;
                    if (opwekker.AanvoerTemperatuurWarmtepomp <= tabel14_16[0, 0])
                        kolom = 0;
                    else if (opwekker.AanvoerTemperatuurWarmtepomp >= tabel14_16[0, 5])
                        kolom = 5;
                    else
                    {
                        for (int i = 1; i < 6; i++)
                        {
                            if ((opwekker.AanvoerTemperatuurWarmtepomp <= tabel14_16[0, i]) && (kolom < 0)) kolom = i;
                        } // end for
                    } // end else

                    retVal = tabel14_16[rij, kolom];
                    // Only electric results go through AfrondenVeelvoudNaarBeneden with 0.025 and
                    // 3 decimals. Values from the other rows are returned as read.
                    if (opwekker.TypeWarmtepomp == EPGberekeningModel.OpwekkerVerwarming.OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                        retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.025, 3);
                } // end if...else elektrisch
            } // end if...else afwijkend
            return retVal;
        }
        /// <summary>
        /// tabel 14.17 omzettingsgetal elektriciteit-warmte en koude
        /// </summary>
        public static double Tabel14punt17Verwarming(bool bestaandeBouw, EPGberekeningModel.OpwekkerVerwarming opwekker, bool indelingHT, OmzettingsGetal soort)
        {
            // Passes the heating generator's own values to Tabel14punt17. Its ElektrischVermogen
            // picks the power row, and its HReLabel can move the smallest band from row 0 to row
            // 1.
            return Tabel14punt17(opwekker.AfwijkendOmzettingsgetal, opwekker.ThermischOmzettingsGetal, opwekker.ElektrischOmzettingsGetal, bestaandeBouw, opwekker.Bouwjaar, opwekker.ElektrischVermogen, opwekker.HReLabel, indelingHT, soort);
        }	
        public static double Tabel14punt17Koeling(bool bestaandeBouw, EPGberekeningModel.OpwekkerKoeling opwekker, bool indelingHT, OmzettingsGetal soort)
        {
            // With HReLabel fixed to false, a cooling generator in the smallest power band always
            // reads row 0 of Tabel14punt17, never row 1.
            bool HReLabel = false; // deze bestaat volgens annex H niet voor koeling
            double retVal = 0.0;
            // Compression and split chillers look up by AsVermogen and absorption chillers by
            // ElektrischVermogen. Other types return 0.
            if ((opwekker.Type == EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.compressie) ||
                (opwekker.Type == EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.split))
            {
                retVal = Tabel14punt17(opwekker.AfwijkendOmzettingsgetal, opwekker.ThermischOmzettingsGetal, opwekker.ElektrischOmzettingsGetal, bestaandeBouw, opwekker.Bouwjaar, opwekker.AsVermogen, HReLabel, indelingHT, soort);
            }
            if (opwekker.Type == EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.absorptie)
            {
                retVal = Tabel14punt17(opwekker.AfwijkendOmzettingsgetal, opwekker.ThermischOmzettingsGetal, opwekker.ElektrischOmzettingsGetal, bestaandeBouw, opwekker.Bouwjaar, opwekker.ElektrischVermogen, HReLabel, indelingHT, soort);
            }
            return retVal;
        }	
        public static double Tabel14punt17Tapwater(bool bestaandeBouw, EPGberekeningModel.OpwekkerTapwater opwekker, bool indelingHT, OmzettingsGetal soort)
        {
            // Same forwarding for tap water generators: ElektrischVermogen picks the power row and
            // the generator's HReLabel the small-band variant.
            return Tabel14punt17(opwekker.AfwijkendOmzettingsgetal, opwekker.ThermischOmzettingsGetal, opwekker.ElektrischOmzettingsGetal, bestaandeBouw, opwekker.Bouwjaar, opwekker.ElektrischVermogen, opwekker.HReLabel, indelingHT, soort);
        }
        /// <summary>
        /// Selects which of the two numbers Tabel14punt17 returns. The members are numbered 1 and
        /// 2, so default(OmzettingsGetal) is 0, which matches neither; both branches of
        /// Tabel14punt17 treat it like elektrisch.
        /// </summary>
        public enum OmzettingsGetal { thermisch = 1, elektrisch = 2 }
        /// <summary>
        /// Returns a thermal or electric conversion number. If afwijkendOmzettingsGetal is set, it
        /// is the user's value. Otherwise it is a table cell: the row follows the electric power
        /// Pel, and the column follows building age, the requested kind and the HT indeling.
        /// </summary>
        public static double Tabel14punt17(bool afwijkendOmzettingsGetal, double thermischGetal, double elektrischGetal, bool bestaandeBouw, int bouwjaar, double Pel, bool HReLabel, bool indelingHT, OmzettingsGetal soort)
        {
            double retVal = 0.0;
            // Seven rows, one per power band, and five columns. Columns 0 and 1 are thermal and
            // electric for existing buildings up to 2006, columns 2 and 3 thermal for all other
            // cases without and with HT indeling, and column 4 electric for all other cases.
            double[,] Tabel = { 
                                { 0.00, 0.00, 0.86, 0.86, 0.05 },
                                { 0.00, 0.00, 0.83, 0.83, 0.10 },
                                { 0.57, 0.26, 0.57, 0.55, 0.28 },
                                { 0.54, 0.27, 0.51, 0.49, 0.30 },
                                { 0.50, 0.32, 0.52, 0.50, 0.32 },
                                { 0.44, 0.35, 0.46, 0.44, 0.35 },
                                { 0.40, 0.36, 0.41, 0.39, 0.37 }
                              };
            if (afwijkendOmzettingsGetal)
            {
                if (soort == OmzettingsGetal.thermisch) 
                    retVal = thermischGetal;
                else
                    retVal = elektrischGetal;
                // Only the chosen number goes through AfrondenVeelvoudNaarBeneden with 0.01 and 2
                // decimals; the other argument is ignored.
                retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.01, 2);
            }
            else
            {
                int rij = 0;
                // Bands are closed at the top: Pel 2 is still row 0 (row 1 with HReLabel), 20 is
                // row 2, 200 row 3, 500 row 4, 1000 row 5, and anything above 1000 row 6. Zero or
                // negative Pel also falls in row 0.
                if (Pel <= 2.0)
                {
                    rij = 0;
                    if (HReLabel) rij = 1;
                }
                else if (Pel <= 20.0)
                {
                    rij = 2;
                }
                else if (Pel <= 200.0)
                {
                    rij = 3;
                }
                else if (Pel <= 500)
                {
                    rij = 4;
                }
                else if (Pel <= 1000)
                {
                    rij = 5;
                }
                else
                {
                    rij = 6;
                }
                int kolom = 0;
                // Both conditions select the old-building columns. An existing building from 2007
                // on, or any non-existing building, uses columns 2 to 4.
                if ((bestaandeBouw) && (bouwjaar <= 2006))
                {
                    if (soort == OmzettingsGetal.thermisch)
                        kolom = 0;
                    else // elektrisch
                        kolom = 1;
                }
                else
                {
                    if (soort == OmzettingsGetal.thermisch)
                    {
                        kolom = 2;
                        if (indelingHT)
                            kolom = 3;
                    }
                    else
                    {
                        kolom = 4;
                    }
                }
                // Rows 0 and 1 hold 0.00 in the old-building columns, so that combination records
                // a fataal message. The lookup still runs and returns 0.0.
                if((rij <= 1) && (kolom <= 1))
                {
                    // The same heating-system number omzettingsgetalWKK is used for every caller,
                    // including the cooling and tap water wrappers.
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)EPGberekeningModel.VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.omzettingsgetalWKK, "omzettingsgetal niet toegestaan volgens tabel 14.17"));
                }

                // Example: not an existing building, Pel 150, thermal with HT indeling reads row
                // 3, column 3 and returns 0.49. The electric number for the same unit is 0.30.
                retVal = Tabel[rij, kolom];
            }
            return retVal;
        }
        #endregion paragraaf 14
        #region paragraaf 16
        /// <summary>tabel 16.1 DLE conforme Avenant-16..., </summary>
        public static double Tabel16punt1(EPGberekeningModel.Rekenzone zone, int kolom)
        {
            // Returns an area-weighted mean for the zone: kolom 1 from the first value per usage
            // function, kolom 2 from the second, each weighted by the function's Ag.
            double retVal = 0.0;
            double waardeGem = 0.0;
            double waardeVloeroppervlak = 0.0;
            double totaalVloeroppervlak = 0.0;
            foreach(EPGberekeningModel.GebruiksFunctie gf in zone.GebruiksFuncties)
            {
                // Both values are reset for every function. A type without a case contributes 0,
                // but its area still counts in the total and pulls the mean down.
                double vWaarde = 0.0;
                double ieWaarde = 0.0;
                switch (gf.Type)
                {
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: vWaarde = 2200.0; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: vWaarde = 2200.0; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: vWaarde = 4000.0; ieWaarde = 1000.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: vWaarde = 4000; ieWaarde = 1000.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: vWaarde = 2200; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: vWaarde = 2200.0; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: vWaarde = 4000.0; ieWaarde = 1000.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: vWaarde = 4000.0; ieWaarde = 1000.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: vWaarde = 1600; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: vWaarde = 2200.0; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: vWaarde = 2200.0; ieWaarde = 300.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: vWaarde = 2700.0; ieWaarde = 200.0; break;
                }
                // Example: 100 m2 kantoor and 50 m2 winkel give (2200*100 + 2700*50) / 150 =
                // 2366.67 for kolom 1, and (300*100 + 200*50) / 150 = 266.67 for kolom 2.
                waardeGem += (vWaarde * gf.Ag);
                waardeVloeroppervlak += (ieWaarde * gf.Ag);
                totaalVloeroppervlak += gf.Ag;

            } // end foreach
            // A total area of 0.1 or less, including an empty function list, returns 0.0 instead
            // of dividing. A kolom other than 1 or 2 also returns 0.0.
            if (totaalVloeroppervlak > 0.1)
            {
                if (kolom == 1) retVal = waardeGem / totaalVloeroppervlak;
                if (kolom == 2) retVal = waardeVloeroppervlak / totaalVloeroppervlak;
            } // endif
            return retVal;
        } // end public static double Tabel16punt1(EPGberekeningModel.Rekenzone zone, int kolom)
        /// <summary>
        /// tabel16-2
        /// </summary>
        public static double Tabel16punt2(EPGberekeningModel.Rekenzone zone)
        {
            // Sums a lighting value over the zone's functions. As a side effect, it appends one
            // Armatuur per function whose type has a value to zone.IWP.Verlichting.Armaturen.
            double retVal = 0.0;
            foreach(EPGberekeningModel.GebruiksFunctie gf in zone.GebruiksFuncties)
            {
                double waardeCW = 0.0;
                switch (gf.Type)
                {
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: waardeCW = 17.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: waardeCW = 17.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: waardeCW = 17.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: waardeCW = 17.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: waardeCW = 16.0; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: waardeCW = 30.0; break;
                }
                // Formules.NEN7120.Formule16punt7 turns the per-area value and the function's Ag
                // into qArm. It is called even when waardeCW is 0 for an unmatched type, and that
                // result is added to the total as well.
                double qArm = 0.0;
                qArm = Formules.NEN7120.Formule16punt7(waardeCW, gf.Ag);
                retVal += qArm;
                // Only functions with a value above 0.1 get an Armatuur. The list is appended to
                // without being cleared, so every call adds another set of entries.
                if(waardeCW > 0.1)
                {
                    // A new Armatuur is built for every function, so two functions of the same
                    // type give two separate entries with their own Ag and Pn.
                    EPGberekeningModel.Armatuur arm = new EPGberekeningModel.Armatuur();
                    arm.Vermogen = waardeCW;
                    arm.EenheidVermogen = EPGberekeningModel.Armatuur.ArmatuurEenheidVermogen.wattm2;
                    arm.Ag = gf.Ag;
                    arm.Pn = qArm;
                    zone.IWP.Verlichting.Armaturen.Add(arm);
                }
            } // end foreach
            return retVal;
        }
        /// <summary>tabel 16.3</summary>
        public static double Tabel16punt3(EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteemForfaitair schakelSysteemForfaitair)
        {
            // veegpuls gives 0.75, vertrek 0.9 and centraal 1.0. Any other switching option
            // returns 0.0.
            double retVal = 0.0;
            if (schakelSysteemForfaitair == EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteemForfaitair.veegpuls) retVal = 0.75;
            if (schakelSysteemForfaitair == EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteemForfaitair.vertrek) retVal = 0.9;
            if (schakelSysteemForfaitair == EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteemForfaitair.centraal) retVal = 1.0;
            return retVal;
        }
        /// <summary>tabel 16.4</summary>
        public static double Tabel16punt4(EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem schakelSysteem, int kolom)
        {
            // kolom 1 returns the aantalBedrijfsuren factor and kolom 2 the continuWaarde; an
            // unknown system or column gives 0.0. veegpulsEnDaglicht has the lowest hours factor,
            // 0.55, and centraal is 1.0 in both columns.
            double retVal = 0.0;
            double aantalBedrijfsuren = 0.0;
            double continuWaarde = 0.0;
            switch(schakelSysteem)
            {
                case EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem.veegpulsEnDaglicht: aantalBedrijfsuren = 0.55; continuWaarde = 0.7; break;
                case EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem.daglicht: aantalBedrijfsuren = 0.6; continuWaarde = 0.8; break;
                case EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem.veegpuls: aantalBedrijfsuren = 0.75; continuWaarde = 0.75; break;
                case EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem.vertrek: aantalBedrijfsuren = 0.90; continuWaarde = 0.9; break;
                case EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem.vertrekgevel: aantalBedrijfsuren = 0.75; continuWaarde = 0.9; break;
                case EPGberekeningModel.VerlichtingClass.VerlichtingSchakelSysteem.centraal : aantalBedrijfsuren = 1.0; continuWaarde = 1.0; break;
            }
            if (kolom == 1) retVal = aantalBedrijfsuren;
            if (kolom == 2) retVal = continuWaarde;
            return retVal;
        }
        /// <summary>tabel 16.5</summary>
        public static double Tabel16punt5(EPGberekeningModel.Rekenzone zone)
        {
            // An area-weighted mean of a per-function value, computed like Tabel16punt1. Example:
            // 100 m2 onderwijs (0.3) and 100 m2 winkel (0.1) give (30 + 10) / 200 = 0.2.
            double waardeArmaturen = 0.0;
            double totaalVloeroppervlak = 0.0;
            foreach (EPGberekeningModel.GebruiksFunctie gf in zone.GebruiksFuncties)
            {
                double cw = 0.0;
                switch (gf.Type)
                {
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: cw = 0.1; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: cw = 0.2; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: cw = 0.2; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: cw = 0.2; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: cw = 0.3; break;
                }
                waardeArmaturen += (cw * gf.Ag);
                totaalVloeroppervlak += gf.Ag;
            } // end foreach
            double totaalCW = 0.0;
            // A total area of 0.1 or less returns 0.0. Functions without a case add area but no
            // value.
            if (totaalVloeroppervlak > 0.1) totaalCW = waardeArmaturen / totaalVloeroppervlak;
            return totaalCW;
        }
        #endregion paragraaf 16
        #region paragraaf 17
        /// <summary>tabel 17.1</summary>
        public static double Tabel17punt1()
        {
            // A constant; the method takes no input.
            return 3.0;
        }
        /// <summary>Maximaal rendement compressiekoelmachines met elektrische aandrijving (NCgenZ). De waarden van Tabel 17.2 worden bij een werking met deellast beschouwd als meest ongunstige waarde en vormen de bovengrens voor het gemiddeld jaarrendement.</summary>
        /// <param name="klimatiseringsSysteem">Het klimatiseringssysteem waarvan het koelsysteem deel uitmaakt.</param>
        /// <param name="HTkoeling"></param>
        public static double Tabel17punt2(int klimatiseringsSysteem, bool HTkoeling)
        {
            // Returns the HT or LT value for system numbers 0 to 8; any other number returns 0.0.
            // Only systems 3 and 7 have a nonzero HT value, 0.1, and they also have the highest LT
            // value, 0.3.
            double retVal = 0.0;
            double HTwaarde = 0.0;
            double LTwaarde = 0.0;
            switch(klimatiseringsSysteem)
            {
                case 0: HTwaarde = 0.0; LTwaarde = 0.2; break;
                case 1: HTwaarde = 0.0; LTwaarde = 0.0; break;
                case 2: HTwaarde = 0.0; LTwaarde = 0.2; break;
                case 3: HTwaarde = 0.1; LTwaarde = 0.3; break;
                case 4: HTwaarde = 0.0; LTwaarde = 0.2; break;
                case 5: HTwaarde = 0.0; LTwaarde = 0.0; break;
                case 6: HTwaarde = 0.0; LTwaarde = 0.2; break;
                case 7: HTwaarde = 0.1; LTwaarde = 0.3; break;
                case 8: HTwaarde = 0.0; LTwaarde = 0.2; break;
            }
            if (HTkoeling) retVal = HTwaarde; else retVal = LTwaarde;
            return retVal;
        }
        /// <summary>
        /// Returns the same monthly values as Tabel14punt8, as a separate lookup.
        /// </summary>
        public static double Tabel17punt4(EPGberekeningModel.Rekenzone.RekenzoneMaand rmaand)
        {
            double retVal = 0.0;
            switch (rmaand)
            {
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.januari: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.februari: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.maart: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.april: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.mei: retVal = 18.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.juni: retVal = 16.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.juli: retVal = 16.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.augustus: retVal = 16.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.september: retVal = 18.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.oktober: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.november: retVal = 20.0; break;
                case EPGberekeningModel.Rekenzone.RekenzoneMaand.december: retVal = 20.0; break;
            }
            return retVal;
        }
        /// <summary>
        /// conform Avenant-16.1
        /// </summary>
        public static double Tabel17punt5(double BCgensi)
        {
            // A piecewise lookup like Tabel14punt9, over six points. Column 0 holds the BCgensi
            // points and column 1 their values.
            double retVal = 0.0;
            double[,] Factoren = {{0.0, 0.0},
                                {0.1, 0.1},
                                {0.2, 0.2},
                                {0.3, 0.5},
                                {0.50, 0.80},
                                {1.0, 1.0}
                                };
            // Ratios at or below 0 give 0.0, and ratios from 0.9999 up give 1.0.
            if (BCgensi <= 0.0) retVal = Factoren[0, 1];
            else
                if (BCgensi >= 0.9999) retVal = Factoren[5, 1];
                else
                {
                    bool Found = false;
                    for (int i = 1; i < 6; i++)
                    {
                        // Example: 0.4 lies in the bracket from 0.3 to 0.5, so Interpolatie
                        // receives the values 0.5 and 0.8.
                        if ((!Found) && (BCgensi >= Factoren[i -1, 0]) && (BCgensi < Factoren[i, 0]))
                        {
                            retVal = EPGberekeningModel.Afronding.Interpolatie(BCgensi, Factoren[i-1, 0], Factoren[i, 0], Factoren[i-1, 1], Factoren[i, 1]);
                            Found = true;
                        }
                    }
                } // end else ! BCgensi >= 1.0
            // Clamps whatever Interpolatie returns to the range 0 to 1.
            if (retVal < 0.0) retVal = 0.0;
            if (retVal > 1.0) retVal = 1.0;
            return retVal;

        } // end  public static double Tabel17punt5(double BCgensi)
        /// <summary>
        /// Tabel 17.6
        /// </summary>
        /// <param name="bestaandeBouw"></param>
        /// <param name="opwekker"></param>
        /// <param name="isWoning">woonfunctie, gebruikt bij koudeopslag</param>
        public static double Tabel17punt6(Boolean bestaandeBouw, EPGberekeningModel.OpwekkerKoeling opwekker, Boolean isWoning)
        {
            // Returns the cooling generator's table value and writes the base value waarde into
            // opwekker.NCgenZ. The gasmotor and WKK absorption cases also store their conversion
            // number on the generator as ECchpEl or ECchpTh.
            double retVal = 0.0;
            // waarde is what ends up in NCgenZ. For elektrisch compression it equals the result;
            // for gasmotor it is the factor before multiplying by the conversion number.
            double waarde = 0.0; //H201
            switch (opwekker.Type)
            {
                case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.compressie:
                case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.split:
                    // elektrisch compression picks a value from 3.0 for geenspecificaties up to
                    // 8.0 for HTafgifteLTkoudebron. A specification without a case leaves 0.0.
                    if (opwekker.TypeCompressie == EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieType.elektrisch)
                    {
                        switch (opwekker.SpecificatieCompressie)
                        {
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.geenspecificaties: waarde = 3.0; break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.HTafgifte: waarde = 4.0; break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.condensor: waarde = 4.0; break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.HTenCondensor: waarde = 5.0; break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.LTkoudebron: waarde = 6.0; break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.HTafgifteLTkoudebron: waarde = 8.0; break;
                        }
                        retVal = waarde;
                    } //end if elektrisch
                    // TypeCompressie is tested with two separate ifs. A type that is neither
                    // elektrisch nor gasmotor returns 0.0 and sets NCgenZ to 0.0.
                    if (opwekker.TypeCompressie == EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieType.gasmotor)
                    {
                        // A gasmotor needs AsVermogen, because Tabel14punt17Koeling uses it as the
                        // power for compressie and split units. Below 0.1 a fataal message is
                        // recorded, the calculation continues, and the lowest band is used.
                        if (opwekker.AsVermogen < 0.1)
                        {
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                (int)EPGberekeningModel.KoelSysteem.KoelSysteemFoutNummer.asvermogen, "asvermogen gasmotor niet opgegeven"));
                        }
                        // Asks for the electric number with indelingHT false; the electric column
                        // does not depend on indeling. The value is stored in ECchpEl before it is
                        // used.
                        double H218 = Tabel14punt17Koeling(bestaandeBouw, opwekker, false, OmzettingsGetal.elektrisch);
                        opwekker.ECchpEl = H218;
                        double H219 = 0.0;
                        H219 = H218;
                        // Each specification multiplies the same factors as the elektrisch case by
                        // the conversion number. Example: not an existing building with AsVermogen
                        // 50 reads 0.30; HTenCondensor then returns 5.0 * 0.30 = 1.5, while NCgenZ
                        // becomes 5.0.
                        switch (opwekker.SpecificatieCompressie)
                        {
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.geenspecificaties:
                                waarde = 3.0;
                                retVal = waarde * H219;
                                break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.HTafgifte:
                                waarde = 4.0;
                                retVal = waarde * H219;
                                break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.condensor:
                                waarde = 4.0;
                                retVal = waarde * H219;
                                break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.HTenCondensor:
                                waarde = 5.0;
                                retVal = waarde * H219;
                                break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.LTkoudebron:
                                waarde = 6.0;
                                retVal = waarde * H219;
                                break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingCompressieSpecificatie.HTafgifteLTkoudebron:
                                waarde = 8.0;
                                retVal = waarde * H219;
                                break;
                        }
                    } //end if gasmotor
                    break;
                case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.absorptie:
                    {
                        // Absorption: gasaangedreven gives 0.8, externewarmtelevering gives 0.7
                        // times a factor fixed at 1.0, and WKK gives the thermal conversion number
                        // itself. Any other TypeAbsorptie leaves 0.0.
                        double H218 = 0.0;
                        switch (opwekker.TypeAbsorptie)
                        {
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingAbsorptieType.gasaangedreven: H218 = 0.8; break;
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingAbsorptieType.externewarmtelevering:
                                double H221 = 1.0;
                                H218 = 0.7 * H221;
                                break;
                            // The WKK case asks Tabel14punt17Koeling for the thermal number with
                            // HT indeling; for absorptie units it uses ElektrischVermogen as the
                            // power. Below 0.1 a fataal message is recorded first. Example: not
                            // existing, ElektrischVermogen 10 gives row 2, column 3, 0.55.
                            case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingAbsorptieType.WKK:
                                bool indelingHT = true;
                                if (opwekker.ElektrischVermogen < 0.1)
                                {
                                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                        (int)EPGberekeningModel.KoelSysteem.KoelSysteemFoutNummer.elektrischvermogen, "elektrisch vermogen WKK niet opgegeven"));
                                }
                                double H219 = Tabel14punt17Koeling(bestaandeBouw, opwekker, indelingHT, OmzettingsGetal.thermisch);
                                opwekker.ECchpTh = H219;
                                H218 = 1.0 * H219;
                                break;
                        }
                        // For absorption, the result and NCgenZ receive the same value.
                        waarde = H218;
                        retVal = H218;
                    } // end if absorptie
                    break;
                // koudeopslag uses 10.0 when isWoning is true and 12.0 otherwise. dauwpunt uses
                // 11.0 regardless of use.
                case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.koudeopslag:
                    if (isWoning) waarde = 10.0; else waarde = 12.0;
                    retVal = waarde; 
                    break; //end if koudeopslag
                case EPGberekeningModel.OpwekkerKoeling.OpwekkerKoelingType.dauwpunt:
                    waarde = 11.0;
                    retVal = waarde;
                    break; // end if dauwpunt
            }
            // NCgenZ is written on every call, so a type without a case resets it to 0.0 on the
            // generator.
            opwekker.NCgenZ = waarde;
            return retVal;
        }
        /// <summary>
        /// tabel 17.7
        /// </summary>
        public static double Tabel17punt7(Boolean automatischeToerenregeling)
        {
            // Without automatic speed control the value is 2.0; with it, 1.0.
            double retVal = 2.0; // 'H200
            if (automatischeToerenregeling) retVal = 1.0; // 'H199
            return retVal;
        }
        /// <summary>tabel 17.8</summary>
        public static double Tabel17punt8(Boolean koeltorenCondensor, Boolean geslotenCircuit)
        {
            // With koeltorenCondensor, a closed circuit gives 33.0 and an open one 18.0. Without
            // it the value is 45.0, whatever geslotenCircuit says.
            double retVal = 0.0;
            if (koeltorenCondensor)
            {
                if (geslotenCircuit) retVal = 33.0; else retVal = 18.0;
            }
            else
                retVal = 45.0;
            return retVal;
        }
        #endregion paragraaf 17
        #region paragraaf 18
        /// <summary>tabel 18.1</summary>
        public static double Tabel18punt1(EPGberekeningModel.Rekenzone rekenzone)
        {
            double AroBE = 0.0;
            double TotalAg = 0.0;
            foreach(EPGberekeningModel.GebruiksFunctie gf in rekenzone.GebruiksFuncties)
            {
                switch(gf.Type)
                {
                    // Each function adds a factor times its own area (gf.Ag), and the total grows
                    // by the same area. The result is therefore the area-weighted mean of the
                    // factors. For example, 100 m² kantoor plus 100 m² woon gives (5 + 2) / 2 = 3.5.
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.woon: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: AroBE += 2.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: AroBE += 5.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: AroBE += 5.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: AroBE += 5.0 * gf.Ag; break;
                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: AroBE += 5.0 * gf.Ag; break;
                }
                // Area is added for every function, including types without a case, so an unlisted
                // function counts as 0 in the mean.
                TotalAg += gf.Ag;
            }
            double retval = 0.0;
            // A total area of 0.1 or less, including an empty zone, returns 0.0.
            if (TotalAg > 0.1) retval = AroBE / TotalAg;
            return retval;
        }
        #endregion paragraaf 18
        #region paragraaf 19
        /// <summary>tabel 19.1
        /// (MIN:19.5 staat tussen haakjes)
        /// </summary>
        public static double Tabel19punt1(EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType gebruiksfunctie, int kolom)
        {
            // Takes the type enum directly rather than a GebruiksFunctie. kolom 1 returns brutoQD,
            // kolom 2 the second value, and any other kolom 0.0; types without a case give 0.0 in
            // both columns.
            double retVal = 0.0;
            double brutoQD = 0.0;
            double norminatleQD = 0.0;
            switch (gebruiksfunctie)
            {
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: brutoQD = 10.0; norminatleQD = 0.131; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: brutoQD = 10.0; norminatleQD = 0.131; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: brutoQD = 15.0; norminatleQD = 0.196; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: brutoQD = 55.0; norminatleQD = 0.719; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: brutoQD = 10.0; norminatleQD = 0.131; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: brutoQD = 5.0; norminatleQD = 0.065; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: brutoQD = 45.0; norminatleQD = 0.588; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: brutoQD = 5.0; norminatleQD = 0.065; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: brutoQD = 45.0; norminatleQD = 0.588; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: brutoQD = 45.0; norminatleQD = 0.588; break;
                case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: brutoQD = 5.0; norminatleQD = 0.065; break;
            }
            if (kolom == 1) retVal = brutoQD;
            if (kolom == 2) retVal = norminatleQD;
            return retVal;
        } // end public static double Tabel19punt1(EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType gebruiksfunctie, int kolom)
        /// <summary>
        /// Returns a factor by application and pipe length. The row comes from the toepassing and,
        /// for keuken, the inner diameter; the column comes from the length. Unknown combinations
        /// return 0.0.
        /// </summary>
        public static double Tabel19punt2(EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterToepassing toepassing, EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterMiddellijn inwendigeMiddellijn, double lengte)
        {
            double retVal = 0.0;
            // Lengte  2,00 m    4 m   6 m   8 m 10 m 12 m 14 m >14 m
            double[,] FuFsto = {	{2.0, 4.0,  6.0, 8.0, 10.0, 12.0, 14.0, 14.0},
			                        {1.00, 0.86, 0.75, 0.67, 0.600, 0.55, 0.50, 0.46},
			                        {1.00, 0.79, 0.65, 0.55, 0.480, 0.43, 0.38, 0.35},
			                        {1.00, 0.69, 0.53, 0.43, 0.360, 0.31, 0.27, 0.24},
			                        {1.00, 0.95, 0.90, 0.86, 0.820, 0.78, 0.75, 0.72}
			                       };
            // Ix 0 means no row was chosen. keuken picks rows 1 to 3 by inner diameter, and
            // badruimte always uses row 4 whatever the diameter.
            int Ix = 0; // # 1 t/m 4
            if (toepassing == EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterToepassing.keuken)
            {
                if (inwendigeMiddellijn == EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterMiddellijn.kleiner8) Ix = 1;
                if (inwendigeMiddellijn == EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterMiddellijn.tussen8en10) Ix = 2;
                if (inwendigeMiddellijn == EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterMiddellijn.groter10) Ix = 3;
            }
            if (toepassing == EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterToepassing.badruimte) Ix = 4;
            if (Ix > 0)
            {
                int rx = -1;
                // Below 2 m, column 0 (1.00) is used; from 14 m up, column 7. In between, the
                // length is placed in a half-open interval, and the next tabulated length up is
                // read, so exactly 2 m already reads the 4 m column. Example: 5 m in keuken
                // tussen8en10 reads column 2 and returns 0.65.
                if (lengte < FuFsto[0, 0])
                    rx = 0;
                else if (lengte >= FuFsto[0, 7])
                    rx = 7;
                else
                {
                    // The loop stops once rx is set. r runs only to 6 because the last in-between
                    // interval is 12 to 14.
                    for (int r = 1; (r < 7) && (rx < 0); r++)
                    {
                        if ((lengte >= FuFsto[0, r - 1]) && (lengte < FuFsto[0, r]))
                        {
                            rx = r;
                        } // end if
                    } // end for
                }
                // For any numeric length one of the branches above sets rx, so the lookup runs
                // whenever a row was chosen.
                if (rx >= 0)
                {
                    retVal = FuFsto[Ix, rx];
                } // end if rx > 0
            } // end if Ix
            return retVal;
        } // end public static double Tabel19punt2(AfgifteTapwaterToepassing toepassing, AfgifteTapwaterMiddellijn inwendigeMiddellijn, double lengte)
        /// <summary>
        /// The maximaal3 length class gives 1.0, and any other class gives 0.80.
        /// </summary>
        public static double Tabel19punt3(EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterLengteUitap lengteUittap)
        {
            double retVal = 0.0;
            if (lengteUittap == EPGberekeningModel.AfgifteTapwater.AfgifteTapwaterLengteUitap.maximaal3) retVal = 1.0;
            else retVal = 0.80;
            return retVal;
        } 
        /// <summary>
        /// Looks up a pipe value by outer diameter (rows mm10 to mm80) and insulation (columns
        /// ongeisoleerd to 25 mm). If either is not recognised, the -1 guards keep the result at
        /// 0.0.
        /// </summary>
        public static double Tabel19punt4(EPGberekeningModel.LeidingTapwater tapleiding)
        {
            double retVal = 0.0;
            double[,] tabel19_4 = {
                                      {0.407, 0.165, 0.136, 0.114, 0.106},
                                      {0.453, 0.184, 0.154, 0.136, 0.124},
                                      {0.539, 0.211, 0.174, 0.154, 0.138},
                                      {0.728, 0.271, 0.219, 0.189, 0.169},
                                      {0.880, 0.321, 0.256, 0.219, 0.194},
                                      {1.049, 0.378, 0.299, 0.253, 0.223},
                                      {1.211, 0.435, 0.341, 0.287, 0.251},
                                      {1.477, 0.531, 0.412, 0.343, 0.299},
                                      {1.753, 0.635, 0.488, 0.404, 0.349},
                                      {2.018, 0.737, 0.563, 0.464, 0.399}
                                  };
            int rij = -1;
            // The same diameter-to-row mapping appears in Tabel19punt4diameter and Tabel19punt6,
            // so a new diameter member has to be added to all three tables.
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm10) rij = 0;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm12) rij = 1;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm15) rij = 2;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm22) rij = 3;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm28) rij = 4;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm35) rij = 5;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm42) rij = 6;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm54) rij = 7;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm67) rij = 8;
            if (tapleiding.MiddellijnUitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm80) rij = 9;
            int kolom = -1;
            if (tapleiding.IsolatieDikteBekend == EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieBekend.ongeisoleerd) kolom = 0;
            if (tapleiding.IsolatieDikteBekend == EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieBekend.isolatie10mm) kolom = 1;
            if (tapleiding.IsolatieDikteBekend == EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieBekend.isolatie15mm) kolom = 2;
            if (tapleiding.IsolatieDikteBekend == EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieBekend.isolatie20mm) kolom = 3;
            if (tapleiding.IsolatieDikteBekend == EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieBekend.isolatie25mm) kolom = 4;
            // Example: mm22 with isolatie15mm reads row 3, column 2 and returns 0.219.
            if ((rij >= 0) && (kolom >= 0)) retVal = tabel19_4[rij, kolom];
            return retVal;
        } // end public static double Tabel19punt4(EPGberekeningModel.LeidingTapwater tapleiding)
        /// <summary>tabel 19.4a</summary>
        /// <param name="uitwendig"></param>
        /// <param name="kolom">1=diameterUitwendig, 2=diameterInwendig</param>
        public static double Tabel19punt4diameter(EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig uitwendig, int kolom)
        {
            // Returns the outer diameter (kolom 1) or inner diameter (kolom 2) in metres. The
            // table holds millimetres and is divided by 1000, so mm15 with kolom 2 gives 13.3 /
            // 1000 = 0.0133.
            double retVal = 0.0;
            double[,] diameters = {	{10.0, 8.0},
			                        {12.0, 10.0},
			                        {15.0, 13.3},
			                        {22.0, 19.8},
			                        {28.0, 25.6},
			                        {35.0, 32.4},
			                        {42.0, 39.4},
			                        {54.0, 51.0},
			                        {67.0, 63.2},
			                        {80.0, 75.8}
			                       };
            int rij = -1;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm10) rij = 0;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm12) rij = 1;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm15) rij = 2;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm22) rij = 3;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm28) rij = 4;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm35) rij = 5;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm42) rij = 6;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm54) rij = 7;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm67) rij = 8;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm80) rij = 9;
            if (kolom == 1) retVal = diameters[rij, 0];
            if (kolom == 2) retVal = diameters[rij, 1];
            // Any other kolom leaves 0.0 before the division, so the result is 0.0.
            retVal = retVal / 1000.0;
            return retVal;
        } // end public static double Tabel19punt4diameter(EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig uitwendig, int kolom)
		/// <summary>tabel 19.4b</summary>
        /// <param name="materiaal"></param>
        /// <param name="kolom">1=dichtheid, 2=warmtecapaciteit</param>
        public static double Tabel19punt5(EPGberekeningModel.LeidingTapwater.LeidingMateriaal materiaal, int kolom)
        {
            // Returns dichtheid (kolom 1) or warmtecapaciteit (kolom 2) for water or a pipe
            // material. An unknown material or kolom returns 0.0.
            double retVal = 0.0;
            double dichtheid = 0.0;
            double warmtecapaciteit = 0.0;
            switch (materiaal)
            {
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.water: dichtheid = 1000.0; warmtecapaciteit = 4190.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.koper: dichtheid = 8900.0; warmtecapaciteit = 390.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.PE: dichtheid = 935.0; warmtecapaciteit = 1470.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.PEX: dichtheid = 930.0; warmtecapaciteit = 2300.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.PEX_Al: dichtheid = 1390.0; warmtecapaciteit = 1600.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.PVC_C: dichtheid = 1550.0; warmtecapaciteit = 1088.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.PPR: dichtheid = 900.0; warmtecapaciteit = 1730.0; break;
                case EPGberekeningModel.LeidingTapwater.LeidingMateriaal.PB: dichtheid = 925.0; warmtecapaciteit = 1800.0; break;
            }
            if (kolom == 1) retVal = dichtheid;
            if (kolom == 2) retVal = warmtecapaciteit;
            return retVal;
        } // end public static double Tabel19punt5(EPGberekeningModel.LeidingTapwater.LeidingMateriaal materiaal, int kolom)
        /// <summary>
        /// Returns a table value by outer diameter and insulation class. The column defaults to the
        /// first and switches to the second only for grotergelijk10mm.
        /// </summary>
        public static double Tabel19punt6(EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig uitwendig, EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieOnbekend isolatieLeidingen)
        {
            double retVal = 0.0;
            double[,] isolatielengten = {	
                    { 770,  312},
			        { 857,  348},
			        {1020,  399},
			        {1377, 513},
			        {1665,  607},
			        {1985,  715},
			        {2291, 823},
                    {2795,  1005},
                    {3317,  1202},
                    {3818, 1395} };

            int rij = -1;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm10) rij = 0;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm12) rij = 1;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm15) rij = 2;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm22) rij = 3;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm28) rij = 4;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm35) rij = 5;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm42) rij = 6;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm54) rij = 7;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm67) rij = 8;
            if (uitwendig == EPGberekeningModel.LeidingTapwater.LeidingMiddellijnUitwendig.mm80) rij = 9;

            int kolom = 1;
            if (isolatieLeidingen == EPGberekeningModel.LeidingTapwater.DistributieTapwaterLeidingenIsolatieOnbekend.grotergelijk10mm) kolom = 2;
            // Example: mm28 with grotergelijk10mm reads row 4, second column, and returns 607.
            retVal = isolatielengten[rij, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// LT indeling gives 0.85, and every other indeling 0.75.
        /// </summary>
        public static double Tabel19punt7(EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling systeemIndeling)
        {
            double retVal = 0.75;
            if (systeemIndeling == EPGberekeningModel.OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT) retVal = 0.85;
            return retVal;
        }
        /// <summary>
        /// Tabel 19.8: output: f0 binnen/buiten
        /// </summary>
        public static double Tabel19punt8(EPGberekeningModel.Gebouw gebouw, int tapsysteemnr)
        {
            // retVal starts at 2.0, above every table value, so it acts as a not-found marker
            // while the minimum is taken. The check at the end turns that marker into 0.0.
            double retVal = 2.0;
            // t0186 holds the current function's value. The -1 set below marks a type without a
            // case so it is skipped rather than lowering the minimum.
            double t0186 = 0.0; // huidige waarde

            // Waardes per tapsysteemnr zoeken
            foreach(EPGberekeningModel.Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                // Only zones with Epceis set take part. Other zones are skipped even if they use
                // this tap water system.
                if(rekenzone.Epceis)
                {
                    foreach(EPGberekeningModel.RekenzoneTapwater rzTapwater in rekenzone.TapwaterSysteemNummers)
                    {
                        // A zone counts when any of its tap water entries carries the requested
                        // number. A zone listing the number twice is scanned twice, which leaves
                        // the minimum unchanged.
                        if(rzTapwater.Nummer == tapsysteemnr)
                        {
                            // H184 = status gebouwdeel/zone
                            foreach(EPGberekeningModel.GebruiksFunctie gf in rekenzone.GebruiksFuncties)
                            {
                                t0186 = -1.0; // H185
                                switch(gf.Type)
                                {
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.woon: t0186 = 0.8; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomst: t0186 = 0.0; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang: t0186 = 0.0; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorg: t0186 = 0.4; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed: t0186 = 0.4; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.kantoor: t0186 = 0.0; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.logies: t0186 = 0.6; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.nlogies: t0186 = 0.6; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.onderwijs: t0186 = 0.0; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sport: t0186 = 0.8; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.sportmatig: t0186 = 0.8; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.winkel: t0186 = 0.0; break;
                                    case EPGberekeningModel.GebruiksFunctie.GebruiksfunctieType.cel: t0186 = 0.4; break;
                                }
                                // Keeps the lowest value over all functions of all matching zones.
                                // Example: a zone on system 1 with woon (0.8) and kantoor (0.0)
                                // returns 0.0; with woon and logies it returns 0.6.
                                if((t0186 >= 0.0) && (t0186 < retVal)) retVal = t0186;
                            } // end foreach
                        } // endif 
                    } // endfor
                } // end if
            } // endfor... (rekenzone in gebouw)

            // If no zone or function matched, the 2.0 marker is still there, and the method
            // returns 0.0.
            if (retVal > 1.0) retVal = 0.0;
            return retVal;
        } // end public static double Tabel19punt8(EPGberekeningModel.Gebouw gebouw, int tapsysteemnr)
        /// <summary>
        /// Tabel 19.9: output: fc0as-d
        /// </summary>
        public static double Tabel19punt9(EPGberekeningModel.AfgifteTapwater.WijzeAansluitenDWTW wijzeAansluiten)
        {
            // douchetoestel gives 1.0, douche 0.85, toestel and collectief 0.75, and any other
            // connection 0.0.
            double retVal = 0.0;
            switch (wijzeAansluiten)
            {
                case EPGberekeningModel.AfgifteTapwater.WijzeAansluitenDWTW.douchetoestel: retVal = 1.0; break;
                case EPGberekeningModel.AfgifteTapwater.WijzeAansluitenDWTW.douche: retVal = 0.85; break;
                case EPGberekeningModel.AfgifteTapwater.WijzeAansluitenDWTW.toestel: retVal = 0.75; break;
                case EPGberekeningModel.AfgifteTapwater.WijzeAansluitenDWTW.collectief: retVal = 0.75; break;
            }
            return retVal;
        }
        /// <summary>
        /// Reads a two-way table. Column 0 of rows 1 to 10 lists Acol points from 1.5 to 10, and
        /// row 0 lists QWdissian points from 6000 to 28000. The row is picked without
        /// interpolation; the value is interpolated along QWdissian.
        /// </summary>
        public static double Tabel19punt10(double Acol, double QWdissian)
        {
            double retVal = 0.0;
            double[,] factorenE22a = {
                    {0,    6000,    8000,    10000,    12000,    14000,    16000,    18000,    20000,    22000,    24000,    26000,    28000},
                    {1.5,    1950,    2136,         2263,         2356,         2428,         2486,         2533,         2573,         2608,         2639,         2667,         2692},
                    {2,		 2355,    2637,    2832,    2976,    3088,    3177,    3250,    3312,    3365,    3411,    3451,    3488},
                    {3,		 2912,    3398,    3749,    4012,    4218,    4383,    4520,    4635,    4733,    4819,    4894,    4960},
                    {4,		 3256,    3915,    4424,    4819,    5132,    5387,    5599,    5777,    5931,    6064,    6181,    6284},
                    {5,		 3520,    4270,    4917,    5442,    5868,    6219,    6513,    6762,    6978,    7165,    7330,    7476},
                    {6,		 3866,    4539,    5281,    5920,    6455,    6904,    7284,    7610,    7891,    8138,    8355,    8549},
                    {7,		 4436,    4795,    5563,    6290,    6923,    7466,    7932,    8335,    8687,    8995,    9269,    9513},
                    {8,		 5060,    5152,    5812,    6585,    7297,    7962,    8475,    8955,    9376,    9749,   10081,   10378},
                    {9,		 5717,    5695,    6079,    6838,    7603,    8304,    8929,    9482,    9973,   10411,   10802,   11153},
                    {10,   6000,    6308,    6439,    7081,    7866,    8619,    9310,    9931,   10489,   10989,   11440,   11846}};
            int rij = 0;
            bool found = false;
            // The row is the tabulated Acol at or below the given one: below 1.5 uses row 1, 10
            // and above row 10, and otherwise the lower end of the bracket. Example: Acol 3.5 lies
            // in [3, 4) and uses the row for 3.
            if (Acol < factorenE22a[1, 0])
                rij = 1;
            else
                if (Acol >= factorenE22a[10, 0])
                    rij = 10;
                else
                {
                    for(int r = 2; (r < 11) && (!found); r++)
                    {
                        if ((Acol >= factorenE22a[r-1, 0]) && (Acol < factorenE22a[r, 0]))
                        {
                            rij = r - 1; found = true;
                        }
                    }
                }
            if(rij > 0)
            {
                // For demand at or below the first point, exactly 6000 reads column 1. Below it,
                // the value is interpolated from 0 at zero demand up to the column 1 value, so
                // small demands scale towards zero.
                if (QWdissian <= factorenE22a[0, 1])
                {

                    retVal = factorenE22a[rij, 1];
                    if (QWdissian < factorenE22a[0, 1])
                    {
                        retVal = EPGberekeningModel.Afronding.Interpolatie(QWdissian, 0.0, factorenE22a[0, 1], 0.0, factorenE22a[rij, 1]);// interpoleren tussen 0 en 1
                    }
                }
                else
                    if (QWdissian >= factorenE22a[0, 12])
                    {

                        // Demand from 28000 up is capped at the last column, with no
                        // extrapolation.
                        retVal = factorenE22a[rij, 12];
                    }
                    else
                    {
                        found = false;
                        // Brackets here are open at the bottom and closed at the top, unlike the
                        // Acol search. Example: Acol 3.5 and demand 15000 lie between 14000 and
                        // 16000, so Interpolatie receives 4218 and 4383.
                        for (int k = 2; (k < 13) && (!found); k++)
                        {
                            if (QWdissian > factorenE22a[0, k - 1] && QWdissian <= factorenE22a[0, k])
                            {
                                retVal = EPGberekeningModel.Afronding.Interpolatie(QWdissian, factorenE22a[0, k - 1], factorenE22a[0, k], factorenE22a[rij, k - 1], factorenE22a[rij, k]);
                                found = true;
                            }
                        }
                    }
            } // end if > 0
            return retVal;
        }
        /// <summary>
        /// Uses the same row selection, demand interpolation and scaling towards zero as
        /// Tabel19punt10, over a table with higher values. The only other difference is the final
        /// pass through SignificanteCijfersNaarBeneden.
        /// </summary>
        public static double Tabel19punt11(double Acol, double QWdissian)
        {
            double retVal = 0.0;
            double[,] factorenE22b = {
                    {0,    6000,    8000,    10000,    12000,    14000,    16000,    18000,    20000,    22000,    24000,    26000,    28000},
                    {1.5,    2145,    2349,         2489,         2592,         2671,         2734,         2786,         2830,         2868,         2902,         2933,         2961},
                    {2,		 2590,    2901,    3116,    3274,    3396,    3495,    3575,    3643,    3701,    3752,    3796,    3837},
                    {3,		 3204,    3738,    4123,    4413,    4640,    4822,    4972,    5098,    5207,    5301,    5383,    5456},
                    {4,		 3582,    4306,    4866,    5301,    5646,    5926,    6159,    6355,    6524,    6670,    6799,    6913},
                    {5,		 3872,    4697,    5409,    5986,    6455,    6841,    7164,    7439,    7675,    7881,    8063,    8224},
                    {6,		 4252,    4993,    5809,    6512,    7101,    7594,    8012,    8370,    8680,    8952,    9191,    9404},
                    {7,		 4880,    5274,    6120,    6919,    7615,    8212,    8725,    9169,    9555,    9895,   10196,   10464},
                    {8,		 5566,    5667,    6393,    7243,    8027,    8718,    9322,    9850,   10314,   10724,   11089,   11416},
                    {9,		 6000,    6264,    6687,    7522,    8364,    9134,    9821,   10431,   10971,   11452,   11882,   12269},
                    {10,   6000,    6939,    7083,    7789,    8652,    9481,   10241,   10925,   11538,   12088,   12583,   13031}};
            int rij = 0;
            bool found = false;
            // Example: Acol 3.5 and demand 15000 again use the row for 3 and the 14000 to 16000
            // bracket, here with the values 4640 and 4822.
            if (Acol < factorenE22b[1, 0])
                rij = 1;
            else
                if (Acol >= factorenE22b[10, 0])
                    rij = 10;
                else
                {
                    for(int r = 2; (r < 11) && (!found); r++)
                    {
                        if ((Acol >= factorenE22b[r-1, 0]) && (Acol < factorenE22b[r, 0]))
                        {
                            rij = r - 1; found = true;
                        }
                    }
                }
            if (rij > 0)
            {
                if (QWdissian <= factorenE22b[0, 1])
                {

                    retVal = factorenE22b[rij, 1];
                    if (QWdissian < factorenE22b[0, 1])
                    {
                        retVal = EPGberekeningModel.Afronding.Interpolatie(QWdissian, 0.0, factorenE22b[0, 1], 0.0, factorenE22b[rij, 1]);// interpoleren tussen 0 en 1
                    }
                }
                else
                    if (QWdissian >= factorenE22b[0, 12])
                    {

                        retVal = factorenE22b[rij, 12];
                    }
                    else
                    {
                        found = false;
                        for (int k = 2; (k < 13) && (!found); k++)
                        {
                            if (QWdissian > factorenE22b[0, k - 1] && QWdissian <= factorenE22b[0, k])
                            {
                                retVal = EPGberekeningModel.Afronding.Interpolatie(QWdissian, factorenE22b[0, k - 1], factorenE22b[0, k], factorenE22b[rij, k - 1], factorenE22b[rij, k]);
                                found = true;
                            }
                        }
                    }
            } // end if > 0
            // The rounding applies to every result, including 0.0 and values read straight from
            // the table.
            retVal = EPGberekeningModel.Afronding.SignificanteCijfersNaarBeneden(retVal);
            return retVal;
        }

        /// <summary>
        /// Classifies Acol / Vsto into three steps: below 0.015 gives 0.76, above 0.03 gives 0.89,
        /// and the closed range in between gives 0.83. Example: 4 and 200 give 0.02, so 0.83.
        /// </summary>
        public static double Tabel19punt12(double Acol, double Vsto)
        {
            double retVal = 0.0;
            double f8res = 0.0; 
            // A Vsto of 0.1 or less leaves the ratio at 0.0 instead of dividing, which lands in
            // the lowest step, 0.76.
            if (Vsto > 0.1)
            {
                f8res = Acol / Vsto;
            }
            if (f8res < 0.015)
                retVal = 0.76;
            else if (f8res > 0.03)
                retVal = 0.89;
            else
                retVal = 0.83;
            return retVal;
        }
        /// <summary>
        /// Returns 0.9 regardless of Acol and Vsto.
        /// </summary>
        public static double Tabel19punt13(double Acol, double Vsto)
        {
            double retVal = 0.0;
            retVal = 0.9;
            return retVal;
        }
        /// <summary>Afgiftefactor Tapwaterafgifte node 5 en 6
        /// Tabel 19.16 Rekenwaarde rendement conventionele combiketels ten behoeve van eisen BENG</summary>
        public static double Tabel19punt16(Boolean bestaandeBouw, EPGberekeningModel.OpwekkerTapwater opwekker, double cWgen)
        {
            // Returns a tap water generator efficiency and records its parts on the generator:
            // NWgen0gi, the factor CWgen and the flag CWgenVanToepassing. When the factor applies,
            // the result is cWgen times NWgen0gi; otherwise it is NWgen0gi alone.
            double retVal = 0.0;
            if (opwekker.AfwijkendRendement)
            {
                // The user value is rounded with AfrondenVeelvoudNaarBeneden only for aardgas
                // (0.025, 3 decimals) and elektriciteit (0.05, 2 decimals); other fuels keep
                // Rendement as given. CWgen is then fixed at 1.0 and marked as not applicable.
                retVal = opwekker.Rendement; // h1050

                if (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.aardgas)
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.025, 3);
                if (opwekker.Energiedrager == EPGberekeningModel.EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                    retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.05, 2);
                opwekker.NWgen0gi = retVal; // f1026
                opwekker.CWgen = 1.0; // f1027 | h1074: F1027=1
                opwekker.CWgenVanToepassing = false;
            }
            else
            {
                // The flag is set to true first, and the cases without a CW factor switch it back
                // to false. A generator type without a case returns 0.0 with the flag still true
                // and NWgen0gi unchanged.
                opwekker.CWgenVanToepassing = true;
                double thWaarde = 0.0;
                double elWaarde = 0.0;
                Boolean isWKKindelingHT = true; // npt-waarden ook als indeling LT is

                switch (opwekker.Type)
                {
                    // keukengeiser uses 0.5 scaled by cWgen. Example: cWgen 0.9 gives 0.45.
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.keukengeiser:
                        opwekker.NWgen0gi = 0.5;
                        opwekker.CWgen = cWgen;
                        retVal = cWgen * opwekker.NWgen0gi; break;
                    // elektroboiler uses 0.75, with no CW factor.
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.elektroboiler:
                        opwekker.NWgen0gi = 0.75;
                        opwekker.CWgen = 1.0;
                        retVal = opwekker.NWgen0gi;
                        opwekker.CWgenVanToepassing = false;
                        break;
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.ketel:
                        // Per GaskeurLabel, a CombiKetel gets a higher base than a plain ketel,
                        // except for geen, where both use 0.3 with no CW factor. Example: HRww
                        // with cWgen 0.9 returns 0.675 * 0.9 = 0.6075 for a CombiKetel and 0.625 *
                        // 0.9 = 0.5625 otherwise.
                        if (opwekker.CombiKetel)
                        {
                            switch (opwekker.GaskeurLabel)
                            {
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.geen:
                                    opwekker.NWgen0gi = 0.3;
                                    opwekker.CWgen = 1.0;
                                    retVal = opwekker.NWgen0gi; // f1027 is nu 1.0
                                    opwekker.CWgenVanToepassing = false;
                                    break;
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.CW:
                                    opwekker.NWgen0gi = 0.5;
                                    opwekker.CWgen = cWgen;
                                    retVal = cWgen * opwekker.NWgen0gi;
                                    break;
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.HRCW:
                                    opwekker.NWgen0gi = 0.6;
                                    opwekker.CWgen = cWgen;
                                    retVal = cWgen * opwekker.NWgen0gi;
                                    break;
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.HRww:
                                    opwekker.NWgen0gi = 0.675;
                                    opwekker.CWgen = cWgen;
                                    retVal = cWgen * opwekker.NWgen0gi;
                                    break;
                            } // end switch (GasKeurLabel)
                        }
                        else
                        {
                            switch (opwekker.GaskeurLabel)
                            {
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.geen:
                                    opwekker.NWgen0gi = 0.3;
                                    opwekker.CWgen = 1.0;
                                    retVal = opwekker.NWgen0gi;
                                    opwekker.CWgenVanToepassing = false;
                                    break;
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.CW:
                                // For a plain ketel, CW and HRCW share 0.4; a CombiKetel tells
                                // them apart with 0.5 and 0.6.
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.HRCW:
                                    opwekker.NWgen0gi = 0.4;
                                    opwekker.CWgen = cWgen;
                                    retVal = cWgen * 0.4;
                                    break;
                                case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.HRww:
                                    opwekker.NWgen0gi = 0.625;
                                    opwekker.CWgen = cWgen;
                                    retVal = cWgen * 0.625;
                                    break;
                            }
                        } //end if (CombiKetel)
                        break;
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.wkk:
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.microwkk:
                        // Annex H uitwerking F31-F32/H218-H219
                        isWKKindelingHT = true;
                        // wkk and microwkk need ElektrischVermogen, because Tabel14punt17Tapwater
                        // uses it for the power band. Below 0.1 a fataal message is recorded and
                        // the lookups continue in the lowest band.
                        if(opwekker.ElektrischVermogen < 0.1)
                        {
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, 
                                (int)EPGberekeningModel.TapwaterSysteem.TapwaterSysteemFoutNummer.elektrischvermogen, "elektrisch vermogen (micro)WKK niet opgegeven"));
                        }
                        // Both conversion numbers are fetched. The thermal one becomes NWgen0gi
                        // and, times cWgen, the result. Example: not an existing building with
                        // ElektrischVermogen 10 gives 0.55 thermal and 0.28 electric.
                        thWaarde = Tabel14punt17Tapwater(bestaandeBouw, opwekker, isWKKindelingHT, OmzettingsGetal.thermisch);
                        elWaarde = Tabel14punt17Tapwater(bestaandeBouw, opwekker, isWKKindelingHT, OmzettingsGetal.elektrisch);
                        opwekker.NWgen0gi = thWaarde;
                        opwekker.CWgen = cWgen;
                        opwekker.EWchpthsi = thWaarde;
                        opwekker.EWchpelsi = elWaarde;
                        retVal = cWgen * opwekker.NWgen0gi;
                        break;
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp:
                        // warmtepomp and combiwarmtepomp use 1.4 with no CW factor, and
                        // warmtepompHR uses 2.2 scaled by cWgen. A TypeWarmtepomp without a case
                        // returns 0.0.
                        switch (opwekker.TypeWarmtepomp)
                        {
                            case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepomp:
                                opwekker.NWgen0gi = 1.4;
                                opwekker.CWgen = 1.0;
                                retVal = opwekker.NWgen0gi;
                                opwekker.CWgenVanToepassing = false; break;
                            case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepompHR:
                                opwekker.NWgen0gi = 2.2;
                                opwekker.CWgen = cWgen;
                                retVal = cWgen * opwekker.NWgen0gi;
                                break;
                            case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp:
                                opwekker.NWgen0gi = 1.4;
                                opwekker.CWgen = 1.0;
                                retVal = opwekker.NWgen0gi;
                                opwekker.CWgenVanToepassing = false;
                                break;
                        }
                        break;
                    // On this branch AfwijkendRendement is already false, so externelevering ends
                    // with NWgen0gi and the result at 1.0.
                    case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterType.externelevering:
                        if (opwekker.AfwijkendRendement)
                        {
                            opwekker.NWgen0gi = opwekker.Rendement;
                        }
                        else
                        {
                            opwekker.NWgen0gi = 1.0;
                        }
                        opwekker.CWgen = 1.0;
                        retVal = opwekker.NWgen0gi;
                        opwekker.CWgenVanToepassing = false;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns a factor for a CW class, interpolated over the demand QWdisnrenan. Row 0 holds
        /// demand points from 2000 to 14000, and rows 1 to 4 the values per class group.
        /// </summary>
        public static double Tabel19punt17(EPGberekeningModel.OpwekkerTapwater opwekker, double QWdisnrenan)
        {
            double retVal = 0.0;
            double[,] Tabel = { 
                {2000, 6500, 9000, 11500, 14000},
                {1.0, 1.0, 1.0, 1.0, 1.0},
                {0.72, 0.9, 1.0, 1.0, 1.0},
                {0.72, 0.85, 0.925, 1.0, 1.0},
                {0.68, 0.8, 0.867, 0.933, 1.0}};
            // CW1 and CW1p share row 1, and CW4 to CW6 share row 4. Any other class leaves Ix at 0
            // and returns 0.0.
            int Ix = 0;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW1) Ix = 1;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW1p) Ix = 1;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW2) Ix = 2;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW3) Ix = 3;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW4) Ix = 4;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW5) Ix = 4;
            if (opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW6) Ix = 4;
            if (Ix > 0)
            {
                // Demand at or below 2000 takes the first column, and from 14000 the last. Row 1
                // is 1.0 everywhere, so CW1 always returns 1.0.
                if (QWdisnrenan <= Tabel[0, 0])
                    retVal = Tabel[Ix, 0];
                else if (QWdisnrenan >= Tabel[0, 4])
                    retVal = Tabel[Ix, 4];
                else
                {
                    bool found = false;
                    // k runs from 2 to 5 and reads columns k-2 and k-1, covering the four brackets
                    // between the five demand points. Example: CW3 at 8000 lies between 6500 and
                    // 9000, so Interpolatie receives 0.85 and 0.925.
                    for (int k = 2; (k <= 5) && (!found); k++)
                    {
                        if (QWdisnrenan >= Tabel[0, k - 2] && QWdisnrenan < Tabel[0, k - 1])
                        {
                            retVal = EPGberekeningModel.Afronding.Interpolatie(QWdisnrenan, Tabel[0, k - 2], Tabel[0, k - 1], Tabel[Ix, k - 2], Tabel[Ix, k - 1]);
                            found = true;
                        }
                    }
                }
            }
            return retVal;
        } // end public static double Tabel19punt17(EPGberekeningModel.OpwekkerTapwater opwekker, double QWdisnrenan)
        /// <summary>Rekenwaarde rendement hoog - temperatuur warmtepomp tapwater
        /// Tabel 19.18 Factor omrekening rekenwaarde volgens Tabel 19.17 naar bruto verbruik tapwater
        /// </summary>
        public static double Tabel19punt18(EPGberekeningModel.OpwekkerTapwater opwekker, double QWdisnrenan)
        {
            // Returns a factor by CW class, interpolated over demand, and checks whether the class
            // may be used at that demand. Row 0 holds the demand points 6500 to 14000.
            double retVal = 0.0;
            // Each class row reaches 1.0 at the demand point of its own class and is 0 beyond it.
            // Values past that point are only reached for demands the check below rejects.
            double[,] factorenTabel19_18 = { 
                {          6500,               9000,              11500,              14000},
                {1.0, 0, 0, 0},
			    {0.6, 1.0, 0, 0 },
			    {0.49, 0.81, 1.0, 0 },
			    {0.45, 0.75, 0.92, 1.0 }
            };
            int Ix = 0; 
            // kolomnummer 1t/m4
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW1) Ix = 1;
                // The class grouping matches Tabel19punt17. An unknown class returns 0.0 and skips
                // the validity check.
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW1p) Ix = 1;
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW2) Ix = 2;
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW3) Ix = 3;
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW4) Ix = 4;
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW5) Ix = 4;
                if(opwekker.CWKlasse == EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterCWKlasse.CW6) Ix = 4;
            if (Ix > 0)
            {
                //   Interpolatie tabel 19.18
                int interpolationCase = 0;
                // interpolationCase records where the demand fell: 1 at or below 6500, 4 from
                // 14000 up, and otherwise k for the bracket between columns k-2 and k-1.
                if (QWdisnrenan <= factorenTabel19_18[0, 0])
                {
                    retVal = factorenTabel19_18[Ix, 0];
                    interpolationCase = 1;
                }
                else
                    if (QWdisnrenan >= factorenTabel19_18[0, 3])
                    {
                        retVal = factorenTabel19_18[Ix, 3];
                        interpolationCase = 4;
                    }
                    else
                    {
                        Boolean found = false;
                        for (int k = 2; (k <= 4) && (!found); k++)
                        {
                            if (QWdisnrenan >= factorenTabel19_18[0, k - 2] && QWdisnrenan < factorenTabel19_18[0, k - 1])
                            {
                                retVal = EPGberekeningModel.Afronding.Interpolatie(QWdisnrenan, factorenTabel19_18[0, k - 2], factorenTabel19_18[0, k - 1], factorenTabel19_18[Ix, k - 2], factorenTabel19_18[Ix, k - 1]);
                                interpolationCase = k;
                                found = true;
                            }
                        }
                    }
                // Controlle tussen warmtepomp klasse en jaarlijkse warmtebehoefte
                Boolean isValid = true;
                // A class is valid only up to its own bracket: row 1 for case 1, row 2 up to case
                // 2, row 3 up to case 3; row 4 is never rejected. Example: CW2 at 10000 falls in
                // case 3 and records a fataal message, yet the value interpolated between 1.0 and
                // 0 is still returned.
                if((Ix==1) && (interpolationCase > 1))
                    isValid = false; 
                if((Ix == 2) && (interpolationCase > 2))
                    isValid = false;
                if((Ix == 3) && (interpolationCase > 3))
                    isValid = false;
                if(!isValid)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,(int)EPGberekeningModel.TapwaterSysteem.TapwaterSysteemFoutNummer.klassewarmtepomp, "toepassingsklasse warmtepomp niet toegestaan voor de jaarlijkse bruto warmtebehoefte"));
                }
            } // end if Ix..
            return retVal;
        } // end public static double Tabel19punt18(EPGberekeningModel.OpwekkerTapwater opwekker, double QWdisnrenan)
        /// <summary>Rekenwaarde rendement hoge temperatuur combiwarmtepompen zon tapwater
        /// Tabel 19.19 Omrekening rendement hoge-temperatuur warmtepomp bij tapwater in rekenwaarde rendement volgens Tabel 19.17</summary>
        public static double Tabel19punt19(EPGberekeningModel.OpwekkerTapwater opwekker)
        {
            // With AfwijkendRendement set, the user value always goes through
            // AfrondenVeelvoudNaarBeneden with 0.025 and 3 decimals, whatever the fuel. Otherwise
            // a TypeKetel value is chosen by placement.
            double retVal = 0.0;
            if (opwekker.AfwijkendRendement)
            {
                retVal = opwekker.Rendement;
                retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.025, 3); // f1020
            }
            else 
            {
                // Placement inside gives 0.75 to 0.90, and outside gives 0.05 less for every
                // class. HR100 and HR104 share a value in both cases, and a TypeKetel without a
                // case returns 0.0.
                if (opwekker.PlaatsingBinnen)
                {
                    switch (opwekker.TypeKetel)
                    {
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.conventioneel: retVal = 0.75; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.VR: retVal = 0.80; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR100: retVal = 0.85; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR104: retVal = 0.85; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR107: retVal = 0.90; break;
                    }
                }
                else
                {
                    switch(opwekker.TypeKetel)
                    {
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.conventioneel: retVal = 0.7; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.VR: retVal = 0.75; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR100: retVal = 0.8; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR104: retVal = 0.8; break;
                        case EPGberekeningModel.OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR107: retVal = 0.85; break;
                    } // end switch
                } // end else
            } // end else
            return retVal;
        }
        #endregion
        #region paragraaf 20
        /// <summary>
        /// Tabel 20.1
        /// </summary>
        public static double Tabel20punt1(Boolean afwijkendeOpbrengstFactor, double opbrengstFactor, EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemBouwIntegratie bouwIntegratie, double orientatie, double hellingshoek)
        {
            // Returns a yield factor. It is either a user value passed through
            // AfrondenVeelvoudNaarBeneden with 0.01 and 2 decimals, or a value by bouwIntegratie
            // when the orientation and tilt are accepted.
            double retVal = 0.0;
            if(afwijkendeOpbrengstFactor)
            {
                retVal = opbrengstFactor;
                retVal = EPGberekeningModel.Afronding.AfrondenVeelvoudNaarBeneden(retVal, 0.01, 2);
            }
            else
            {
                Boolean controleOriHelling = true;
                // Orientations from 315 up and up to 45 are accepted only up to a hellingshoek of
                // 60. Steeper panels there record a message of type fout and return 0.0. Example:
                // orientation 20 with hellingshoek 70 is rejected; orientation 180 with the same
                // tilt is accepted.
                if((orientatie >= 315.0) || (orientatie <= 45.0))
                {
                    if(hellingshoek > 60.0)
                        controleOriHelling = false;
                }
                if(controleOriHelling)
                {
                    // The three integration levels give 0.7, 0.75 and 0.8. A bouwIntegratie
                    // without a case returns 0.0 without any message.
                    switch(bouwIntegratie)
                    {
                        case EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemBouwIntegratie.nietgeventileerd : retVal = 0.7; break;
                        case EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemBouwIntegratie.matiggeventileerd : retVal = 0.75; break;
                        case EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemBouwIntegratie.sterkgeventileerd : retVal = 0.8; break;
                    }
                } // end if ...
                else
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fout, (int)EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.orientatie, "waarde opbrengstfactor niet voor opgegeven orientatie/hellingshoek"));
                }
            } // end else
            return retVal;
        }
        /// <summary>
        /// Tabel 20.2 : opbrengstfactor
        /// </summary>
        public static double Tabel20punt2(EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel typeCel, double orientatie, double hellingshoek, int kolom)
        {
            // Opbrengst, Factor 2e rekenwaarde, max vereist vermogen
            double[,] Opbrengst = {	
                    {16.0, 0.85, 135.0},
			        {15.0, 0.85, 125.0},
			        { 6.0, 0.90,  55.0},
			        { 7.0, 0.90,  65.0},
			        {11.0, 0.90, 100.0},
			        {10.0, 0.90,  90.0}
			       };
            // Applies the same orientation and tilt check as Tabel20punt1 before reading the cell
            // type table. A rejected combination records a message of type fout and returns 0.0.
            double retVal = 0.0;
            Boolean controleOriHelling = true;
            if((orientatie >= 315.0) || (orientatie <= 45.0))
            {
                if(hellingshoek > 60.0)
                    controleOriHelling = false;
            }
            if(controleOriHelling)
            {
                int rij = -1;
			    if(typeCel == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel.monokristallijn) rij = 0;
			    if(typeCel == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel.multikristallijn) rij = 1;
			    if(typeCel == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel.amorf) rij = 2;
			    if(typeCel == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel.multijunctie) rij = 3;
			    if(typeCel == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel.koperindium) rij = 4;
			    if(typeCel == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCel.cadmiumtelluride) rij = 5;
                // kolom 1 to 3 selects the column; an unknown typeCel or kolom returns 0.0.
                // Example: multikristallijn with kolom 3 returns 125.0.
                if((rij >= 0) && (kolom >= 1) && (kolom <= 3)) retVal = Opbrengst[rij, kolom - 1];
            }
            else
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fout,(int)EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.orientatie, "waarde piekvermogen niet voor opgegeven orientatie/hellingshoek"));
            }
            return retVal;
        }
        /// <summary>
        /// tabel 20.3
        /// </summary>
        public static double Tabel20punt3(double Acol, double Vsto)
        {
            // Same three ratio steps as Tabel19punt12, but with falling values: below 0.015 gives
            // 0.88, above 0.03 gives 0.80, and in between 0.84. A Vsto of 0.1 or less counts as
            // ratio 0 and gives 0.88.
            double retVal = 0.0;
            double F9RES = 0.0; 
            if (Vsto > 0.1)
            {
                F9RES = Acol / Vsto;
            }
            if (F9RES < 0.015)
                retVal = 0.88;
            else if (F9RES > 0.03)
                retVal = 0.80;
            else
                retVal = 0.84;
            return retVal;
        }
        /// <summary>
        /// tabel 20.4
        /// </summary>
        public static double Tabel20punt4(double Acol, double Vsto)
        {
            // Returns 1.0 regardless of Acol and Vsto.
            double retVal = 0.0;
            retVal = 1.0;
            return retVal;
        }
        /// <summary>tabel 20.5</summary>
        public static double Tabel20punt5(double Fshoban)
        {
            // Maps Fshoban onto steps without interpolation, using the largest threshold reached:
            // 1 or more gives 1.0, from 0.95 gives 0.95, from 0.9 gives 0.89, from 0.85 gives
            // 0.82, and anything lower gives 0.75. Example: 0.92 gives 0.89.
            double retVal = 0.0;
            if (Fshoban >= 1.0)
                retVal = 1.0;
            else
                if (Fshoban >= 0.95)
                    retVal = 0.95;
                else
                    if (Fshoban >= 0.9)
                        retVal = 0.89;
                    else
                        if (Fshoban >= 0.85)
                            retVal = 0.82;
                        else
                            retVal = 0.75;
            return retVal;
        }
        /// <summary>tabel 21.4, deel1</summary>
        public static double Tabel21punt4(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, EPGberekeningModel.Bouwdeel.BouwdeelHelling bdh)
        {
            // Returns a factor for an orientation group and an incline class. Mirrored
            // orientations such as ZO and ZW share a row, and the incline enum's integer value is
            // used as a 1-based column.
            double retVal = 0.0;
            // orientatie, hellingshoeken 0 ... 90
            double[,] Tabel = { //No.     1	90     2       3       4       5       6       7       8       9	10       11      12      13
                    {/*Z*/1,     0.90,   0.90,   0.90,   0.90,   0.90,   0.90,   0.90,   0.75,   0.75,   1.00,   1.00,   1.00},
                    {/*ZO*/1,    0.85,   0.85,   0.85,   0.80,   0.80,   0.80,   0.80,   0.75,   0.75,   1.00,   1.00,   1.00},
                    {/*O*/1,     0.90,   0.90,   0.90,   0.85,   0.85,   0.85,   0.85,   0.85,   0.85,   1.00,   1.00,   1.00},
                    {/*NO*/1,    0.95,   0.95,   0.95,   0.95,   0.95,   0.95,   0.95,   0.95,   0.95,   1.00,   1.00,   1.00},
                    {/*N*/1,     1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00}
                    };
            // Row 2 is the fallback for an orientation with no test below. Each test matches a
            // different enum value, so the order of the tests does not matter.
            int richting = 2;  // ZW=2
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            // Only incline integers 1 to 13 read the table; any other value returns 0.0. Example:
            // O with incline value 5 reads row 3, column 5 and gives 0.85.
            int kolom = (int)bdh;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 13))
            retVal = Tabel[richting-1, kolom-1];
            return retVal;
        }

        /// <summary>tabel 21.4, deel2</summary>
        public static double Tabel21punt5(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, EPGberekeningModel.Bouwdeel.BouwdeelHelling bdh)
        {
            // Returns 1.0 for every orientation and incline.
            return 1.0;
        }
        /// <summary>tabel 21.4, deel3</summary>
        public static double Tabel21punt6(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, EPGberekeningModel.Bouwdeel.BouwdeelHelling bdh)
        {
            // Returns 1.0 for every orientation and incline.
            return 1.0;
        }
        /// <summary>tabel 21.9</summary>
        public static double Tabel21punt7(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, int kolom)
        {
            // Uses the same orientation grouping as Tabel21punt4, with row 2 as fallback. kolom 1
            // to 3 selects the column, and any other kolom returns 0.0. Example: N returns 1.00 in
            // every column.
            double retVal = 0.0;
            double[,] Tabel = { //No.        1	    2       3
                    {0.90,   0.70,   0.50},
                    {0.85,   0.65,   0.55},
                    {0.85,   0.85,   0.75},
                    {0.95,   0.95,   0.90},
                    {1.00,   1.00,   1.00}
                    };
            int richting = 2;  // ZW=2
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 3))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>tabel 21.10</summary>
        public static double Tabel21punt8(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, int kolom)
        {
            // Same grouping and fallback as Tabel21punt7 with different values. Example: Z with
            // kolom 1 returns 0.60.
            double retVal = 0.0;
            double[,] Tabel = { //No.        1	    2       3
                    {0.60,   0.75,   0.90},
                    {0.45,   0.65,   0.85},
                    {0.65,   0.80,   0.85},
                    {0.90,   0.95,   0.95},
                    {1.00,   1.00,   1.00}
                    };
            int richting = 2;  // ZW=2
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 3))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>tabel 21.11</summary>
        public static double Tabel21punt9(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, int kolom)
        {
            // Same grouping as Tabel21punt7, but an orientation without a test falls back to row
            // 5, the N row of 1.00, instead of row 2.
            double retVal = 0.0;
            double[,] Tabel = { //No.        1   2   3
                    {0.60,   0.85,   1.00},
                    {0.65,   0.85,   1.00},
                    {0.80,   0.85,   1.00},
                    {0.90,   1.00,   1.00},
                    {1.00,   1.00,   1.00}
                    };
            int richting = 5;  // N
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 3))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>tabel 21.12</summary>
        public static double Tabel21punt10(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, int kolom)
        {
            // Uses eight separate orientation rows instead of grouping mirrored ones, so ZO and ZW
            // can differ. kolom 1 to 6 selects the column, and an orientation without a test falls
            // back to row 3, the ZW row. Example: Z with kolom 5 returns 0.50.
            double retVal = 0.0;
            double[,] Tabel = { //No.        1	    2	    3	    4	    5	    6
                    {0.70,   0.85,   0.70,   0.75,   0.50,   0.80},
                    {0.75,   0.80,   0.60,   0.65,   0.55,   0.75},
                    {0.60,   0.75,   0.75,   0.75,   0.55,   0.75},
                    {0.90,   0.90,   0.75,   0.85,   0.75,   0.80},
                    {0.75,   0.75,   0.85,   0.85,   0.75,   0.75},
                    {0.95,   0.95,   0.95,   0.95,   0.90,   0.95},
                    {0.90,   0.90,   0.95,   0.95,   0.90,   0.90},
                    {1.00,   1.00,   1.00,   1.00,   1.00,   1.00}
                    };
            int richting = 3;  // ZW=3
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) richting = 2;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW) richting = 3;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W) richting = 5;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) richting = 6;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW) richting = 7;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 8;
            if ((richting >= 1) && (richting <= 8) && (kolom >= 1) && (kolom <= 6))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>tabel 21.13</summary>
        public static double Tabel21punt11(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, int kolom)
        {
            // Eight orientation rows as in Tabel21punt10, but the fallback is row 8, the N row of
            // 1.00. Example: W with kolom 3 returns 1.00, while O with kolom 3 returns 0.80.
            double retVal = 0.0;
            double[,] Tabel = { //No.        1	    2       3       4       5       6
                    {0.90,   0.95,   0.85,   0.90,   0.60,   0.90},
                    {0.85,   1.00,   0.85,   0.90,   0.60,   0.95},
                    {0.85,   0.95,   0.90,   0.90,   0.60,   0.95},
                    {0.95,   1.00,   0.80,   0.85,   0.70,   0.95},
                    {0.75,   0.90,   1.00,   1.00,   0.70,   0.90},
                    {1.00,   1.00,   0.80,   0.95,   0.85,   0.85},
                    {0.80,   0.95,   1.00,   1.00,   0.85,   0.85},
                    {1.00,   1.00,   1.00,   1.00,   1.00,   1.00}
                    };
            int richting = 8;  // N
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) richting = 2;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW) richting = 3;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W) richting = 5;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) richting = 6;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW) richting = 7;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 8;
            if ((richting >= 1) && (richting <= 8) && (kolom >= 1) && (kolom <= 6))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>tabel 21.14</summary>
        public static double Tabel21punt12(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, int kolom)
        {
            // Eight rows with the ZW row as fallback, like Tabel21punt10. Here the N row is not
            // all 1.00, so N can still return 0.85 for kolom 1 or 3.
            double retVal = 0.0;
            double[,] Tabel = { //No.        1	    2	    3	    4	    5	    6
                    {0.80,   0.85,   0.80,   0.80,   0.70,   0.85},
                    {0.85,   0.90,   0.75,   0.80,   0.70,   0.85},
                    {0.70,   0.85,   0.85,   0.85,   0.70,   0.85},
                    {0.85,   0.90,   0.70,   0.80,   0.70,   0.80},
                    {0.75,   0.85,   0.85,   0.90,   0.70,   0.85},
                    {0.85,   0.90,   0.85,   0.90,   0.85,   0.85},
                    {0.85,   0.85,   0.85,   0.90,   0.85,   0.85},
                    {0.85,   0.95,   0.85,   0.90,   1.00,   1.00}
                    };
            int richting = 3;  // ZW=3
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) richting = 2;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW) richting = 3;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W) richting = 5;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) richting = 6;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW) richting = 7;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 8;
            if ((richting >= 1) && (richting <= 8) && (kolom >= 1) && (kolom <= 6))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// Same orientation grouping and incline column as Tabel21punt4, but an orientation without
        /// a test falls back to row 1, the Z row. The first column is 0.6 in every row.
        /// </summary>
        public static double Tabel21punt13(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, EPGberekeningModel.Bouwdeel.BouwdeelHelling bdh)
        {
            double retVal = 0.0;
            double[,] Tabel = { //No.     1	90     2       3       4       5       6       7       8       9	10       11      12      13
                    {0.6,   0.55,   0.55,   0.55,   0.50,   0.50,   0.50,   0.50,   0.75,   0.75,   1.00,   1.00,   1.00},
                    {0.6,   0.60,   0.60,   0.60,   0.55,   0.55,   0.55,   0.55,   0.75,   0.75,   1.00,   1.00,   1.00},
                    {0.6,   0.75,   0.75,   0.75,   0.75,   0.75,   0.75,   0.75,   0.85,   0.85,   1.00,   1.00,   1.00},
                    {0.6,   0.95,   0.95,   0.95,   0.90,   0.90,   0.90,   0.90,   0.95,   0.95,   1.00,   1.00,   1.00},
                    {0.6,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00}
                    };
            int richting = 1; // Z
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            int kolom = (int)bdh;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 13))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// Same structure as Tabel21punt13, with the N row as fallback. The first column is 0.6 for
        /// every orientation, so incline class 1 does not depend on orientation.
        /// </summary>
        public static double Tabel21punt14(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, EPGberekeningModel.Bouwdeel.BouwdeelHelling bdh)
        {
            double retVal = 0.0;
            double[,] Tabel = { //No.     1	90     2       3       4       5       6       7       8       9	10       11      12      13
                    {0.6,    0.6,   0.60,   0.60,   0.60,   0.60,   0.60,   0.90,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.6,    0.6,   0.60,   0.60,   0.60,   0.60,   0.60,   0.80,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.6,    0.75,  0.75,   0.75,   0.75,   0.75,   0.70,   0.80,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.6,    0.95,  0.95,   0.95,   0.90,   0.90,   0.85,   0.90,   0.95,   0.95,   1.00,   1.00,   1.00},
                    {0.6,    1.00,  1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00}
                    };
            int richting = 5; // N
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            int kolom = (int)bdh;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 13))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// Same structure with the ZO/ZW row as fallback. Every row starts with 0.7 and ends with
        /// three 1.00 columns.
        /// </summary>
        public static double Tabel21punt15(EPGberekeningModel.Bouwdeel.BouwdeelOrientatie dbo, EPGberekeningModel.Bouwdeel.BouwdeelHelling bdh)
        {
            double retVal = 0.0;
            double[,] Tabel = { //No.     1   90	  2       3       4       5       6       7       8       9   10       11      12      13
                    {0.7,    0.70,   0.70,   0.70,   0.70,   0.70,   0.70,   0.70,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.7,    0.65,   0.65,   0.65,   0.70,   0.70,   0.70,   0.70,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.7,    0.80,   0.80,   0.80,   0.70,   0.70,   0.70,   0.70,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.7,    0.90,   0.90,   0.90,   0.85,   0.85,   0.85,   0.85,   0.90,   0.90,   1.00,   1.00,   1.00},
                    {0.7,    1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00,   1.00}
                    };
            int richting = 2;  // ZW=2
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.Z) richting = 1;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.ZW)) richting = 2;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.O) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.W)) richting = 3;
            if ((dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NO) || (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.NW)) richting = 4;
            if (dbo == EPGberekeningModel.Bouwdeel.BouwdeelOrientatie.N) richting = 5;
            int kolom = (int)bdh;
            if ((richting >= 1) && (richting <= 5) && (kolom >= 1) && (kolom <= 13))
                retVal = Tabel[richting - 1, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// R below 0.5 returns 1.0, and any other R returns 1.04.
        /// </summary>
        public static double TabelBijlageDpunt1(double R)
        {
            double retVal = 1.0; // H555
            if(R < 0.5)
                retVal = 1.0;
                else if (R < 0.5) retVal = 1.02;
            else retVal = 1.04;
            return retVal;
        }
        /// <summary>
        /// Returns a factor for F from an eight-point table. Tabulated points are read directly, F
        /// at or below 0 and from 5 up are clamped to the end rows, and values between two points
        /// are interpolated.
        /// </summary>
        public static double TabelBijlageDpunt2(double F)
        {
            double retVal = 0.0; // H555
            double[,] Tabel = {
                                  {0.0,    0.58},
                                  {0.25,    0.56},
                                  {0.6,    0.51},
                                  {0.8,    0.48},
                                  {1.0,    0.46},
                                  {1.6,    0.43},
                                  {2.0,    0.41},
                                  {5.0,    0.35}
                              };

            // rij is 1-based so that 0 can mean not matched. The match loop compares with
            // Afronding.WaardeGelijk rather than ==.
            int rij = 0;
            if (F <= 0.0) rij = 1;
            for (int i = 1; i <= 8; i++)
            {
                if (EPGberekeningModel.Afronding.WaardeGelijk(F, Tabel[i- 1, 0]))
                {
                    rij = i; // F483=tabelnr
                }
            }
            // The clamp for F from 5 up runs after the match loop and overrides it. At exactly 5,
            // both choose row 8.
            if (F >= 5) rij = 8;
            if (rij > 0)
            {
                retVal = Tabel[rij - 1, 1]; // F=waarde in tabel
            }
            else
            {
                // Finds the open interval between two tabulated points that contains F. Example: F
                // 0.7 lies between 0.6 and 0.8, so Interpolatie receives 0.51 and 0.48.
                int tabelNrA = 0;
                int tabelNrB = 0;
                for (int i = 1; i <= 7; i++)
                {
                    if ((F > Tabel[i-1,0]) && (F < Tabel[i ,0]))
                    {
                        tabelNrA =  i;
                        tabelNrB =  i+1;
                    }
                }
                retVal = EPGberekeningModel.Afronding.Interpolatie(F, Tabel[tabelNrA - 1, 0], Tabel[tabelNrB - 1, 0], Tabel[tabelNrA - 1, 1], Tabel[tabelNrB - 1, 1]);
            }
            return retVal; // H561
        }

        //Factor corrigeren gemiddelde omzettingsrendement bodem- en grondwater
        public static double TabelBijlageDpunt3(EPGberekeningModel.Gebouw.TypeCollectiefBronsysteem typeCollectief)
        {
            // doublettype gives 1.04, and every other collective source type gives 1.0.
            double retVal = 1.0; // H562
            if (typeCollectief == EPGberekeningModel.Gebouw.TypeCollectiefBronsysteem.doublettype)
                retVal = 1.04;
            return retVal; // H563
        }
        /// <summary>
        /// Returns one of six fixed coefficients for the numbers 1 to 6. Coefficient 6 and any
        /// other number both give 0.0.
        /// </summary>
        public static double TabelBijlageIpunt1(int coefficient)
        {
            double retVal = 0.0;
            if (coefficient == 1) retVal = 1.029;
            if (coefficient == 2) retVal = -0.065;
            if (coefficient == 3) retVal = -0.245;
            if (coefficient == 4) retVal = 0.0018;
            if (coefficient == 5) retVal = 0.0215;
            if (coefficient == 6) retVal = 0.0;
            return retVal;
        }
        /// <summary>
        /// Returns one of four loss values per collector. An uncovered vlakkeplaat is row 1; glas
        /// or kunststof is row 2, or row 3 when spectraalSelectief; vacuumbuis is row 4. kolom 1 to
        /// 4 picks the value.
        /// </summary>
        public static double TabelBijlageIpunt2(EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCollector typeCollector, EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemAfdekking afdekking, bool spectraalSelectief, int kolom)
        {
            double retVal = 0.0;
            // Verlies-coefficienten
            //	       1      U-waarde       a1         a2         FR0
            double[,] Verliescoefficienten = { 
                    {0.75,	12.00,	0.0,	0.95},					// vlakkeplaat ongeglazeerd
			        {0.65,	 8.00,	0.0,	0.85},					// vlakkeplaat eenvoudig glas
			        {0.70,	 4.50,	0.0,	0.85},					// vlakkeplaat spectraalsel. glas
			        {0.40,	 2.00,	0.0,	0.90},					// vacuumbuizencollector 
                   };
			
    		// rij 0 means no row. A vlakkeplaat with any other afdekking, or another collector
    		// type, returns 0.0. Example: vacuumbuis with kolom 2 returns 2.00.
    		int rij = 0;
	    	if(typeCollector==EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCollector.vlakkeplaat) 
            {
                if(afdekking == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemAfdekking.geen) rij = 1;
                if(afdekking == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemAfdekking.glas || afdekking == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemAfdekking.kunststof)
                {
                    rij = 2;
                    if(spectraalSelectief) rij = 3;
                }
            }
    		if(typeCollector==EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCollector.vacuumbuis) rij = 4;

            if((rij > 0)&& (kolom >=1 ) && (kolom <=4))
			    retVal = Verliescoefficienten[rij - 1, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// A two-row variant: a vlakkeplaat with any afdekking other than geen uses row 1, and
        /// vacuumbuis row 2. spectraalSelectief is accepted but never changes the row, and an
        /// uncovered vlakkeplaat returns 0.0.
        /// </summary>
        public static double TabelBijlageIpunt3(EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCollector typeCollector, EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemAfdekking afdekking, bool spectraalSelectief, int kolom)
        {
            double retVal = 0.0;
            // Verlies-coefficienten
            //	       1      U-waarde       a1         a2         FR0
            double[,] Verliescoefficienten = { 
			        {0.72,	 4.00,	0.0,	0.85},					// vlakkeplaatcollector 
			        {0.41,	 1.50,	0.0,	0.90},					// vacuumbuizencollector 
                   };
			
    		int rij = 0;
	    	if(typeCollector==EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCollector.vlakkeplaat && afdekking != EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemAfdekking.geen) rij = 1;
            if(typeCollector==EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeCollector.vacuumbuis) rij = 2;

            if((rij > 0)&& (kolom >=1 ) && (kolom <=4))
			    retVal = Verliescoefficienten[rij - 1, kolom - 1];
            return retVal;
        }
        /// <summary>
        /// Factor is 0.2 (bij leidingen geïsoleerd ten bate van warm tapwater in kelder of in buiten-gebouw-omhulling)
        /// </summary>
        public static double TabelBijlageIpunt4(Boolean leidingGeisoleerd)
        {
            // Insulated pipes give 0.20, and uninsulated ones 1.0.
            double retVal = 1.0;
            if(leidingGeisoleerd) retVal = 0.20;
            return retVal;
        }
        public static double TabelBijlageIpunt5(EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeNaverwarming typeNaverwarming)
        {
            // indirectgas and elektrisch24 both give 1.0, elektrischnacht gives 0.7, and any other
            // naverwarming type gives 0.0.
            double retVal = 0.0;
            if(typeNaverwarming == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeNaverwarming.indirectgas) retVal = 1.0;
            if(typeNaverwarming == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeNaverwarming.elektrisch24) retVal = 1.0;
            if(typeNaverwarming == EPGberekeningModel.ZonneEnergieSysteem.ZonneEnergieSysteemTypeNaverwarming.elektrischnacht) retVal = 0.7;
            return retVal;
        }
        #endregion
    } // end class TabellenNEN7120
} // end namespace Tabellen
