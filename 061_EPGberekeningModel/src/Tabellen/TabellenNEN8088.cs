/*
 * Static lookup functions that turn building, zone and ventilation-system settings into fixed
 * coefficients, one method per table. Most methods switch on one or two enum values and then on a
 * 1-based `kolom` argument that picks one of several values found together, returning 0 when no
 * case matches. Tabel4 is the exception and defaults to 1; Tabel16 assigns a value on every path.
 * Tabel1 is the only method that computes its result: it sums area-weighted values over a zone's
 * usage functions and passes them to the Formules.NEN8088 routines. The class holds no fields, and
 * the array tables are built fresh on each call, so no state is shared between calls and they can
 * be made in any order.
 */
namespace Tabellen
{
    /// <summary>
    /// Statische wrapper functies voor tabellen uit de NEN8088-8
    /// Opslag ventilatie en infiltratie verliezen
    /// </summary>
    internal static class TabellenNEN8088
    {
        /// <summary>
        /// T1: De interne warmteproductie voor woningbouw
        /// </summary>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel1Woningbouw(int kolom)
        {
            // Starts at 0, so any column other than 1 or 2 returns 0. The two checks are separate
            // ifs rather than else-if, but a single kolom value can match at most one of them.
            double q = 0;

            if (kolom == 1)
            {
                q = 0.43;
            }

            if (kolom == 2)
            {
                q = 0.8;
            }

            return q;
        }

        /// <summary>
        /// T1: De interne warmteproductie
        /// </summary>
        /// <param name="zone">Rekenzone object</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel1(EPGberekeningModel.Rekenzone zone, int kolom)
        {
            // q1 is the result. q2 and q3 are area-weighted sums, and both are built before the
            // column is chosen, even though each column uses only one of them.
            double q1 = 0;
            double q2 = 0;
            double q3 = 0;

            // Sums over every usage function of the zone. With an empty list both sums stay 0.
            // Example: functions with (Qgspec 4, Ag 50) and (Qgspec 6, Ag 150) give q3 = 200 + 900
            // = 1100.
            foreach (EPGberekeningModel.GebruiksFunctie gf in zone.GebruiksFuncties)
            {
                // q3 weights Qgspec by each function's own area, and q2 below does the same with
                // Ft. The zone's total is divided out later inside the Formules calls, which
                // receive zone.Ag and not the sum of gf.Ag, so the two areas need not agree.
                q3 += (gf.Qgspec * gf.Ag);
                q2 += (gf.Ft * gf.Ag);
            }

            // Zones of 0.1 or less in area skip both formulas and return 0, so the Formules
            // routines never receive an area at or below that threshold.
            if (zone.Ag > 0.1)
            {
                if (kolom == 1)
                {
                    // Column 1 passes the Qgspec-weighted sum to Formule1c3. A kolom other than 1
                    // or 2 leaves q1 at 0 even for a valid area.
                    q1 = Formules.NEN8088.Formule1c3(q3, zone.Ag);
                }

                if (kolom == 2)
                {
                    // Column 2 passes the Ft-weighted sum to Formule1c2 instead.
                    q1 = Formules.NEN8088.Formule1c2(q2, zone.Ag);
                }
            }
            else
            {
                // The small-area branch sets 0 explicitly. q1 was already 0, so the result would
                // be the same without this line.
                q1 = 0;
            }

            return q1;
        }

        /// <summary>
        /// T2:  Aanwezigheidstijd en tijdsaanpassing
        /// </summary>
        /// <param name="ventsysteem">Ventilatie systeem object</param>
        /// <param name="woonfunctie">Wel of geen woonfunctie gebouw</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel2(EPGberekeningModel.VentilatieSysteem ventsysteem, bool woonfunctie, int kolom)
        {
            // wert is the returned value. It stays 0 for any kolom other than 1 or 2.
            double wert = 0;
            // Both factors are worked out for every call, and kolom picks one of them at the end.
            // Either one stays 0 when its case is not matched.
            double faanwezigheidstijd = 0;
            double ftijdsaanpassing = 0;

            // Bepaal de faanwezigheidstijd
            switch (ventsysteem.TypeSysteem)
            {
                // For system A the first factor is 1.24 whatever the control system. The nested
                // switch then sets only the second factor.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                    faanwezigheidstijd = 1.24;
                    // Only the A-control codes are matched here. A control code from another
                    // family, such as B1 under systeemA, leaves ftijdsaanpassing at 0 while
                    // faanwezigheidstijd is still 1.24.
                    switch (ventsysteem.RegelSysteem)
                    {
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.A1:
                            // woonfunctie chooses between the residential value and the
                            // non-residential value in the same table row.
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 1.0;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.95;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.A2a:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.85;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.81;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.A2b:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.90;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.85;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.A2c:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.93;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.88;
                            }

                            break;
                    }

                    break;
                // System B uses 1.15 for the first factor. Of the B controls only B1 gives a
                // non-residential value above 1 (1.02).
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                    faanwezigheidstijd = 1.15;
                    // As with system A, a control code outside B1–B3 leaves the second factor at
                    // 0.
                    switch (ventsysteem.RegelSysteem)
                    {
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.B1:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 1.0;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.02;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.B2:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.85;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.87;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.B3:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.57;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.58;
                            }

                            break;
                    }

                    break;
                // System C uses 1.09. Here most non-residential factors are above 1, for example
                // 1.32 for C1, C4a and C4c.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                    faanwezigheidstijd = 1.09;
                    // Ten C control codes are listed. Any other code leaves ftijdsaanpassing at 0.
                    // Worked example: systeemC, C2b, non-residential gives 1.09 in column 1 and
                    // 1.17 in column 2.
                    switch (ventsysteem.RegelSysteem)
                    {
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C1:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 1.0;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.32;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C2a:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.83;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.1;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C2b:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.88;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.17;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C2c:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.93;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.23;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C3a:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.75;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.10;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C3b:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.69;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.92;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C3c:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.61;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.84;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C4a:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.64;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.32;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C4b:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.52;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.61;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.C4c:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.57;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.32;
                            }

                            break;
                    }

                    break;
                // System D uses a first factor of exactly 1.0. Several of its rows give the same
                // value for both residential and non-residential use.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                    faanwezigheidstijd = 1.0;
                    switch (ventsysteem.RegelSysteem)
                    {
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D1:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 1.0;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.0;
                            }

                            break;
                        // D2a, D2b1 and D2b2 share one row via fall-through, and all give 1.0 for
                        // both building kinds.
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D2a:
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D2b1:
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D2b2:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 1.0;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.0;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D3:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.95;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.95;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D4a:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.90;
                            }
                            else
                            {
                                ftijdsaanpassing = 1.00;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D4b:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.8;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.95;
                            }

                            break;
                        // D5a and D5b carry identical values (0.6 and 0.67) but are kept as
                        // separate cases.
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D5a:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.6;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.67;
                            }

                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D5b:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.6;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.67;
                            }

                            break;
                    }

                    break;
                // System X has a first factor of 1.05 and a single control code, X1, with 0.64 for
                // both building kinds.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemX:
                    faanwezigheidstijd = 1.05;
                    switch (ventsysteem.RegelSysteem)
                    {
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.X1:
                            if (woonfunctie)
                            {
                                ftijdsaanpassing = 0.64;
                            }
                            else
                            {
                                ftijdsaanpassing = 0.64;
                            }

                            break;
                    }

                    break;
            }

            // Column 1 returns the presence-time factor and column 2 the time-adjustment factor.
            // Any other column returns 0.
            if (kolom == 1)
            {
                wert = faanwezigheidstijd;
            }

            if (kolom == 2)
            {
                wert = ftijdsaanpassing;
            }

            return wert;
        }

        /// <summary>
        /// T3: Ruimttebezettingsfactor
        /// </summary>
        /// <param name="ventsysteem">Ventilatie systeem object</param>
        /// <param name="woonfunctie">Wel of geen woonfunctie gebouw</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel3(EPGberekeningModel.VentilatieSysteem ventsysteem, bool woonfunctie, int kolom)
        {
            // wert is the result. The two table values stay 0 unless a system type below sets
            // them.
            double wert = 0;
            double TabelWaarde1 = 0;
            double TabelWaarde2 = 0;

            // Bepaal fbezettingsfactor
            switch (ventsysteem.TypeSysteem)
            {
                // For system A, residential use gives 3.0 and non-residential use gives 1.0 in
                // column 1.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                    if (woonfunctie)
                    {
                        TabelWaarde1 = 3.0;
                    }
                    else
                    {
                        TabelWaarde1 = 1.0;
                    }

                    // Column 2 is 1.0 for systems A to D regardless of woonfunctie.
                    TabelWaarde2 = 1.0;
                    break;
                // Systems B and C have the same pair, 1.8 for residential use and 1.0 otherwise.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                    if (woonfunctie)
                    {
                        TabelWaarde1 = 1.8;
                    }
                    else
                    {
                        TabelWaarde1 = 1.0;
                    }

                    TabelWaarde2 = 1.0;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                    if (woonfunctie)
                    {
                        TabelWaarde1 = 1.8;
                    }
                    else
                    {
                        TabelWaarde1 = 1.0;
                    }

                    TabelWaarde2 = 1.0;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                    // System D gives 1 in both branches, so woonfunctie has no effect for this
                    // type.
                    if (woonfunctie)
                    {
                        TabelWaarde1 = 1;
                    }
                    else
                    {
                        TabelWaarde1 = 1.0;
                    }

                    TabelWaarde2 = 1.0;
                    break;
                // System X sets only column 1, and only for residential use. A non-residential X
                // system therefore returns 0 in column 1, and X returns 0 in column 2 either way.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemX:
                    if (woonfunctie)
                    {
                        TabelWaarde1 = 1.8;
                    }

                    break;
            }

            // Column selection works the same way as in Tabel2: 1 or 2 pick a value, and any other
            // kolom gives 0.
            if (kolom == 1)
            {
                wert = TabelWaarde1;
            }

            if (kolom == 2)
            {
                wert = TabelWaarde2;
            }

            return wert;
        }

        /// <summary>
        /// T4: winterbedendrijdng
        /// </summary>
        /// <param name="MetLuchtkanalen">Wel of niet met luchtkanalen</param>
        /// <param name="klasse">Luchtbehandeling klasse</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel4(bool MetLuchtkanalen, EPGberekeningModel.VentilatieSysteem.LuchtbehandelingKlasse klasse)
        {
            // Unlike most tables here, the default is 1. Without air ducts, or with a class none
            // of the checks below match, the result is 1.
            double wert = 1;
            // The class is only consulted when ducts are present. Example: ducts with klasseB give
            // 1.02, and ducts with an unknown class give 1.1.
            if (MetLuchtkanalen)
            {
                if (klasse == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingKlasse.onbekend)
                {
                    wert = 1.1;
                }

                if (klasse == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingKlasse.klasseA)
                {
                    wert = 1.05;
                }

                if (klasse == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingKlasse.klasseB)
                {
                    wert = 1.02;
                }

                if (klasse == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingKlasse.klasseC)
                {
                    wert = 1.01;
                }

                if (klasse == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingKlasse.klasseD)
                {
                    wert = 1.0;
                }
            }

            return wert;
        }

        /// <summary>
        /// T5: Luchtlek factor ambi
        /// </summary>
        /// <param name="typeSysteem">Ventilatiesysteem type object</param>
        /// <param name="regelSysteem">Ventilatiesysteem regel object</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel5(EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem typeSysteem, EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem regelSysteem)
        {
            // Stays 0 when the type is unmatched, or when a system D control code is not in the
            // list below.
            double wert = 0;

            // regelSysteem is only read for system D. For A, B, C and X a single value per type is
            // returned and the control code is ignored.
            switch (typeSysteem)
            {
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                    wert = 0.075;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                    wert = 0.088;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                    wert = 0.075;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                    // System D branches on its control code. Codes outside the D family, or D
                    // codes not listed, leave wert at 0.
                    switch (regelSysteem)
                    {
                        // D1, D2a, D3 and D4a share 0.10 through fall-through.
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D1:
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D2a:
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D3:
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D4a:
                            wert = 0.10;
                            break;
                        // The two D2b variants get different values. Example: D2b2 gives 0.083,
                        // and D2b1 gives 0.095.
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D2b1:
                            wert = 0.095;
                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D2b2:
                            wert = 0.083;
                            break;
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D4b:
                        // D4b, D5a and D5b give 0.075, the same value as systems A, C and X.
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D5a:
                        case EPGberekeningModel.VentilatieSysteem.LuchtbehandelingRegelSysteem.D5b:
                            wert = 0.075;
                            break;
                    }

                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemX:
                    wert = 0.075;
                    break;
            }

            return wert;
        }

        /// <summary>
        /// T6: Correctie voor kierdichting
        /// </summary>
        /// <param name="typeSysteem">Ventilatiesysteem type object</param>
        /// <param name="spuiVoorziening">Spuivoorziening object</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel6(EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem typeSysteem, EPGberekeningModel.VentilatieSysteem.LuchtbehandelingSpuiVoorziening spuiVoorziening)
        {
            // Stays 0 for system X, which has no case, and for any vent opening other than grilles
            // or windows.
            double wert = 0;

            // Systems A to D share one rule through fall-through, so the system type only decides
            // whether the opening type is looked at.
            switch (typeSysteem)
            {
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                    // Grilles give 0.5 and windows give 2.0. The checks are independent ifs, but
                    // only one can match a single enum value.
                    if (spuiVoorziening == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingSpuiVoorziening.roosters)
                    {
                        wert = 0.5;
                    }

                    if (spuiVoorziening == EPGberekeningModel.VentilatieSysteem.LuchtbehandelingSpuiVoorziening.ramen)
                    {
                        wert = 2.0;
                    }

                    break;
            }

            return wert;
        }

        /// <summary>
        /// T7: Gesloten construdtiedelen in opstelplaats
        /// </summary>
        /// <param name="typeSysteem">Ventilatiesysteem type object</param>
        /// <param name="geslotenOpstelPlaats">wel/niet gesloten opstelplaats</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel7(EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem typeSysteem, bool geslotenOpstelPlaats)
        {
            // Stays 0 only for a system type not listed below.
            double wert = 0;

            switch (typeSysteem)
            {
                // For A and B the answer depends on whether the installation space is closed: 1.0
                // if it is, 0.0 if it is not.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                    if (geslotenOpstelPlaats)
                    {
                        wert = 1.0;
                    }
                    else
                    {
                        wert = 0.0;
                    }

                    break;
                // C, D and X always give 1.0, and geslotenOpstelPlaats is ignored for them.
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemX:
                    wert = 1.0;
                    break;
            }

            return wert;
        }

        /// <summary>
        /// T8: warmte en elektriciteittebehoefte voor open verbrandingstoestellen
        /// </summary>
        /// <param name="toestel">open verbrandingsobject</param>
        /// <param name="behoefte">behoefte type</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel8(EPGberekeningModel.OpenVerbrandingsToestel toestel, EPGberekeningModel.Rekenzone.RekenzoneBehoefte behoefte, int kolom)
        {
            // wert is the result. The four values that follow form one table row per appliance
            // type, and kolom picks among them.
            double wert = 0;
            double warmte = 0;
            double elektriciteitWarmte = 0;
            double elektriciteitKoude = 0;
            double brandstof = 0;

            // An appliance type with no case leaves every value at 0, so every column returns 0.
            switch (toestel.Type)
            {
                // Example: a geiser in column 1 gives 13.0, and in column 3 gives 1.62.
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.geiser:
                    warmte = 13.0;
                    elektriciteitWarmte = 0.050;
                    elektriciteitKoude = 0.05;
                    brandstof = 1.62;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.sfeertoestel:
                    warmte = 10.0;
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.05;
                    brandstof = 1.62;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.badgeiser:
                    warmte = 35.0;
                    elektriciteitWarmte = 0.050;
                    elektriciteitKoude = 0.050;
                    brandstof = 0.78;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.gasboiler:
                    warmte = 15.0;
                    elektriciteitWarmte = 0.050;
                    elektriciteitKoude = 0.050;
                    brandstof = 0.78;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.cvketel:
                    warmte = 30.0;
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.00;
                    brandstof = 0.78;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.sfeerhaardnat:
                    warmte = 10.0;
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.050;
                    brandstof = 0.78;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.sfeerhaardmech:
                    warmte = 10.0;
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.050;
                    brandstof = 1.34;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.sfeerhaardblokken:
                    warmte = 15.0;
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.050;
                    brandstof = 3.35;
                    break;
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.openhaard:
                    warmte = 25.0;
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.050;
                    brandstof = 2.80;
                    break;
                // For a kachel the heat and fuel values depend on the fuel type, while the two
                // electricity values are the same for every fuel.
                case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelType.kachel:
                    // A fuel outside the four listed leaves warmte and brandstof at 0, but the
                    // electricity values below are still set.
                    switch (toestel.Brandstof)
                    {
                        case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelBrandstof.aardgas:
                            warmte = 10;
                            brandstof = 0.78;
                            break;
                        case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelBrandstof.olie:
                            warmte = 10;
                            brandstof = 0.32;
                            break;
                        case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelBrandstof.kolen:
                            warmte = 15;
                            brandstof = 0.52;
                            break;
                        // Solid fuel gives the same heat and fuel values (25 and 2.80) as the
                        // openhaard row.
                        case EPGberekeningModel.OpenVerbrandingsToestel.OpenVerbrandingsToestelBrandstof.vastebrandstof:
                            warmte = 25;
                            brandstof = 2.80;
                            break;
                    }

                    // Assigned after the inner switch so these apply whatever the fuel, including
                    // an unmatched one.
                    elektriciteitWarmte = 0.20;
                    elektriciteitKoude = 0.00;

                    break;
            }

            // Column 1 returns the heat value, column 2 an electricity value and column 3 the fuel
            // value. Other columns return 0.
            if (kolom == 1)
            {
                wert = warmte;
            }

            // Column 2 depends on the demand type. Only RekenzoneBehoefte.warmte selects the
            // heating electricity, and every other demand value falls to the cooling electricity.
            // Example: a sfeertoestel gives 0.20 for warmte and 0.05 otherwise.
            if (kolom == 2)
            {
                if (behoefte == EPGberekeningModel.Rekenzone.RekenzoneBehoefte.warmte)
                {
                    wert = elektriciteitWarmte;
                }
                else
                {
                    wert = elektriciteitKoude;
                }
            }

            if (kolom == 3)
            {
                wert = brandstof;
            }

            return wert;
        }

        /// <summary>
        /// T9: f-waarden gebouwen
        /// </summary>
        /// <param name="gebouwtype">Gebouw type van het gebouw</param>
        /// <param name="geveltype">Geval type van het gebouw</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel9(EPGberekeningModel.Gebouw.GebouwTypeTabel9 gebouwtype, EPGberekeningModel.Gebouw.GebouwGevelType geveltype)
        {
            // Stays 0 for a building type with no case, or for a multi-storey building whose
            // facade type is not listed.
            double wert = 0;
            // geveltype is only read for multi-storey buildings. Pitched-roof and flat-roof
            // buildings return a fixed value and ignore the facade.
            switch (gebouwtype)
            {
                case EPGberekeningModel.Gebouw.GebouwTypeTabel9.gebouwkap:
                    wert = 1.00;
                    break;
                case EPGberekeningModel.Gebouw.GebouwTypeTabel9.gebouwplatdak:
                    wert = 0.77;
                    break;

                case EPGberekeningModel.Gebouw.GebouwTypeTabel9.meerlaags:
                    // Example: a meerlaags building with huidgeveldoorlopend gives 0.15, and with
                    // standaard gives 0.51.
                    switch (geveltype)
                    {
                        case EPGberekeningModel.Gebouw.GebouwGevelType.standaard:
                            wert = 0.51;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwGevelType.volgevel:
                            wert = 0.48;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwGevelType.huidgevelonderbroken:
                            wert = 0.46;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwGevelType.huidgeveldoorlopend:
                            wert = 0.15;
                            break;
                    }

                    break;
            }

            return wert;
        }

        /// <summary>
        /// T10: 	f-waarden ventilatiesystemen
        /// </summary>
        /// <param name="ventilatiesysteem">Ventilatie systeem object</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel10(EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem ventilatiesysteem)
        {
            // One fixed factor per system type. An unlisted type returns 0.
            double wert = 0;
            switch (ventilatiesysteem)
            {
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                    wert = 0.8;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                    wert = 0.85;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                    wert = 1.0;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                    wert = 1.15;
                    break;
                case EPGberekeningModel.VentilatieSysteem.TypeVentilatieSysteem.systeemX:
                    wert = 1.08;
                    break;
            }

            return wert;
        }

        /// <summary>
        /// T11: 	Correctiefactor voor ongeĐllustreerde uitbreiding
        /// </summary>
        /// <param name="gebouw">Object gebouw</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel11(EPGberekeningModel.Gebouw gebouw)
        {
            // Only stays 0 for new-build paths that skip both branches, which cannot happen here.
            // The ranges below cover every integer year.
            double wert = 0;
            // Existing buildings get a factor that depends on the construction year. New buildings
            // always get 0.7.
            if (gebouw.BestaandeBouw)
            {
                // Bands are closed at the lower bound and open at the upper bound. For example
                // 1969 gives 4.3, and 1970 falls into the next band with 2.8.
                if (gebouw.Bouwjaar < 1970)
                {
                    wert = 4.3;
                }

                if (gebouw.Bouwjaar >= 1970 && gebouw.Bouwjaar < 1980)
                {
                    wert = 2.8;
                }

                if (gebouw.Bouwjaar >= 1980 && gebouw.Bouwjaar < 1990)
                {
                    wert = 1.9;
                }

                if (gebouw.Bouwjaar >= 1990 && gebouw.Bouwjaar < 2000)
                {
                    wert = 1.3;
                }

                if (gebouw.Bouwjaar >= 2000 && gebouw.Bouwjaar < 2010)
                {
                    wert = 1.0;
                }

                // From 2010 onward an existing building gets the same 0.7 as new build.
                if (gebouw.Bouwjaar >= 2010)
                {
                    wert = 0.7;
                }
            }
            else
            {
                // Bouwjaar is not consulted for new build.
                wert = 0.7;
            }

            return wert;
        }

        /// <summary>
        /// T12: 	Correctiefactor y
        /// </summary>
        /// <param name="gebouwtype">Gebouw type van het gebouw</param>
        /// <param name="typekap">Positionering type kap object</param>
        /// <param name="typeplat">Positionering type plat object</param>
        /// <param name="typemeerlaags">Positionering type meerlaags</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel12(EPGberekeningModel.Gebouw.GebouwTypeTabel9 gebouwtype, EPGberekeningModel.Gebouw.GebouwTypeKap typekap, EPGberekeningModel.Gebouw.GebouwTypePlat typeplat, EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags typemeerlaags, int kolom)
        {
            // Column 1 holds the building-type factor and column 2 the position factor. Both stay
            // 0 for an unlisted building type.
            double wert = 0;
            double TabelWaarde1 = 0;
            double TabelWaarde2 = 0;

            // The building type chooses the column 1 value and also which of the three position
            // arguments is read. The other two position arguments are ignored.
            switch (gebouwtype)
            {
                case EPGberekeningModel.Gebouw.GebouwTypeTabel9.gebouwkap:
                    TabelWaarde1 = 1.00;
                    // Only typekap is read for pitched-roof buildings. An unlisted position leaves
                    // column 2 at 0.
                    switch (typekap)
                    {
                        case EPGberekeningModel.Gebouw.GebouwTypeKap.tussen:
                            TabelWaarde2 = 1.00;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwTypeKap.kop:
                            TabelWaarde2 = 1.20;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwTypeKap.vrijstaandpunt:
                            TabelWaarde2 = 1.40;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwTypeKap.vrijstaandhalfplat:
                            TabelWaarde2 = 1.20;
                            break;
                    }

                    break;
                case EPGberekeningModel.Gebouw.GebouwTypeTabel9.gebouwplatdak:
                    TabelWaarde1 = 0.70;
                    // Flat-roof buildings read only typeplat, with 1.00, 1.20 and 1.40 for
                    // between, end and detached.
                    switch (typeplat)
                    {
                        case EPGberekeningModel.Gebouw.GebouwTypePlat.tussen:
                            TabelWaarde2 = 1.00;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwTypePlat.kop:
                            TabelWaarde2 = 1.20;
                            break;
                        case EPGberekeningModel.Gebouw.GebouwTypePlat.vrijstaand:
                            TabelWaarde2 = 1.40;
                            break;
                    }

                    break;
                // Multi-storey buildings read the position from the Rekenzone enum rather than a
                // Gebouw enum, so the position can differ per zone.
                case EPGberekeningModel.Gebouw.GebouwTypeTabel9.meerlaags:
                    TabelWaarde1 = 0.50;
                    // Example: meerlaags with kopboven gives 0.50 in column 1 and 1.40 in column
                    // 2.
                    switch (typemeerlaags)
                    {
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.tussenonder:
                            TabelWaarde2 = 1.00;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.koponder:
                            TabelWaarde2 = 1.30;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.tussenboven:
                            TabelWaarde2 = 1.20;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.kopboven:
                            TabelWaarde2 = 1.40;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.gebouw:
                            TabelWaarde2 = 1.20;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.bouwlaagboven:
                            TabelWaarde2 = 1.30;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.bouwlaagtussen:
                            TabelWaarde2 = 1.20;
                            break;
                        case EPGberekeningModel.Rekenzone.GebouwTypeMeerlaags.bouwlaagonder:
                            TabelWaarde2 = 1.10;
                            break;
                    }

                    break;
            }

            // Same column convention as the earlier tables: any kolom other than 1 or 2 returns 0.
            if (kolom == 1)
            {
                wert = TabelWaarde1;
            }

            if (kolom == 2)
            {
                wert = TabelWaarde2;
            }

            return wert;
        }

        /// <summary>
        /// T14: 	Referentiewaarden dubbel luchtbehandeling
        /// </summary>
        /// <param name="rmaand">Rekenzone maand object</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel14(EPGberekeningModel.Rekenzone.RekenzoneMaand rmaand, int kolom)
        {
            // Stays 0 when the month index or the column is out of range.
            double wert = 0;
            // Twelve rows, one per month, and three columns. In every row, column 1 equals column
            // 3.
            double[,] tabel = new double[,]
                               {
                                    { 0.01, 0.01, 0.01 },
                                    { 0.11, 0.08, 0.11 },
                                    { 0.08, 0.05, 0.08 },
                                    { 0.30, 0.21, 0.30 },
                                    { 0.73, 0.51, 0.73 },
                                    { 0.88, 0.61, 0.88 },
                                    { 1.00, 0.70, 1.00 },
                                    { 0.93, 0.66, 0.93 },
                                    { 0.89, 0.62, 0.89 },
                                    { 0.56, 0.40, 0.56 },
                                    { 0.17, 0.12, 0.17 },
                                    { 0.03, 0.02, 0.03 },
                               };

            // The row is the enum's underlying integer, so row order only lines up if
            // RekenzoneMaand values run from 0 for the first row to 11 for the last.
            int intrmaand = (int)rmaand;

            // Both indices are bounds-checked before the array is read, so an out-of-range month
            // or column returns 0 instead of throwing.
            if (intrmaand >= 0 && intrmaand < 12 && kolom >= 1 && kolom <= 3)
            {
                // kolom is 1-based and the array is 0-based. Example: month value 6 with kolom 2
                // reads tabel[6, 1] = 0.70.
                wert = tabel[intrmaand, kolom - 1];
            }

            return wert;
        }

        /// <summary>
        /// T15: 	WTW-rendementen
        /// </summary>
        /// <param name="wtwSysteem">WTW-systeem object</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel15(EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem wtwSysteem)
        {
            // One value per heat-recovery type. An unlisted type returns 0.
            double wert = 0;
            switch (wtwSysteem)
            {
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.koudeladen:
                    wert = 0.40;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.platenbuizen:
                    wert = 0.65;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.kruisstroom:
                    wert = 0.55;
                    break;
                // Two pairs of types share values: tweeelementen and warmtebuisapparaat give 0.60,
                // and enthalpie and tegenstroomaluminium give 0.75.
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.tweeelementen:
                    wert = 0.60;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.warmtebuisapparaat:
                    wert = 0.60;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.roterend:
                    wert = 0.70;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.enthalpie:
                    wert = 0.75;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.tegenstroomaluminium:
                    wert = 0.75;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieWTWSysteem.tegenstroomkunststof:
                    wert = 0.80;
                    break;
            }

            return wert;
        }

        /// <summary>
        /// T16: 	F-elektra
        /// </summary>
        /// <param name="bestaandeBouw">Wel of geen bestaande bouw</param>
        /// <param name="bouwjaar">Bouwjaar van het gebouw</param>
        /// <param name="typeMotor">type van de motor</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel16(bool bestaandeBouw, int bouwjaar, EPGberekeningModel.VentilatieSysteem.TypeMotorVentilatorWoning typeMotor)
        {
            // Every branch below assigns a value, so this 0 is never returned.
            double wert = 0;
            // Existing buildings depend on both motor type and construction year. New buildings
            // depend on the motor type only.
            if (bestaandeBouw)
            {
                // Only wisselstroom selects the higher set of values. Any other motor type uses
                // the lower set in the else branch.
                if (typeMotor == EPGberekeningModel.VentilatieSysteem.TypeMotorVentilatorWoning.wisselstroom)
                {
                    // These bands are closed at the upper bound, unlike Tabel11. For example 1985
                    // gives 3.5 and 1986 gives 3.0.
                    if (bouwjaar <= 1980)
                    {
                        wert = 4.0;
                    }

                    if (bouwjaar > 1980 && bouwjaar <= 1985)
                    {
                        wert = 3.5;
                    }

                    if (bouwjaar > 1985 && bouwjaar <= 1990)
                    {
                        wert = 3.0;
                    }

                    if (bouwjaar > 1990 && bouwjaar <= 1998)
                    {
                        wert = 2.5;
                    }

                    // Every year after 1998 gives 2.0, the same value new build gets for this
                    // motor type.
                    if (bouwjaar > 1998)
                    {
                        wert = 2.0;
                    }
                }
                else
                {
                    // The lower set uses the same year bands. Example: 1990 gives 1.65, and 1991
                    // gives 1.4.
                    if (bouwjaar <= 1980)
                    {
                        wert = 2.2;
                    }

                    if (bouwjaar > 1980 && bouwjaar <= 1985)
                    {
                        wert = 1.9;
                    }

                    if (bouwjaar > 1985 && bouwjaar <= 1990)
                    {
                        wert = 1.65;
                    }

                    if (bouwjaar > 1990 && bouwjaar <= 1998)
                    {
                        wert = 1.4;
                    }

                    if (bouwjaar > 1998)
                    {
                        wert = 1.1;
                    }
                }
            }
            else
            {
                // For new build bouwjaar is ignored: 2.0 for wisselstroom and 1.1 otherwise,
                // matching the newest existing-building band.
                if (typeMotor == EPGberekeningModel.VentilatieSysteem.TypeMotorVentilatorWoning.wisselstroom)
                {
                    wert = 2.0;
                }
                else
                {
                    wert = 1.1;
                }
            }

            return wert;
        }

        /// <summary>
        /// T17: 	F-elektra soortelijk vermogen ventilatorenover hele ventilatiedebiet hele collectieve ventilatiesystemen
        /// </summary>
        /// <param name="regeling">Ventilator regelmethode object</param>
        /// <param name="fterugregel">F-terugregel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double Tabel17(EPGberekeningModel.VentilatieSysteem.VentilatieVentilatorRegeling regeling, double fterugregel)
        {
            // Stays 0 when the control method is unlisted.
            double wert = 0;
            // Rows are control methods and columns are fterugregel bands. Both indices are set
            // 1-based below and reduced by one on access.
            double[,] tableWaarde = new double[,]
                                    {
                                        { 1.0, 0.95, 0.90, 0.85 },
                                        { 1.0, 0.75, 0.65, 0.60 },
                                        { 1.0, 0.65, 0.45, 0.35 },
                                        { 1.0, 0.00, 0.00, 0.00 },
                                    };

            // vind de kolom op basis van fterugregel
            int kolom = 0;
            // Thresholds use strict greater-than, so a value of exactly 0.8 falls into column 2,
            // exactly 0.6 into column 3, and 0.4 or less into column 4. A NaN fails every test and
            // also lands in column 4.
            if (fterugregel > 0.8)
            {
                kolom = 1;
            }
            else if (fterugregel > 0.6)
            {
                kolom = 2;
            }
            else if (fterugregel > 0.4)
            {
                kolom = 3;
            }
            else
            {
                kolom = 4;
            }

            // vind de tabel rij op basis van regelmethode
            int rij = 0;
            // Maps the control method to a row. Example: toeren with fterugregel 0.5 gives row 3,
            // column 3, which is 0.45.
            switch (regeling)
            {
                case EPGberekeningModel.VentilatieSysteem.VentilatieVentilatorRegeling.smoor:
                    rij = 1;
                    break;
                // Inlet-vane and impeller-blade control share row 2.
                case EPGberekeningModel.VentilatieSysteem.VentilatieVentilatorRegeling.inlaatklep:
                    rij = 2;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieVentilatorRegeling.waaierschoep:
                    rij = 2;
                    break;
                case EPGberekeningModel.VentilatieSysteem.VentilatieVentilatorRegeling.toeren:
                    rij = 3;
                    break;
                // No control forces column 1, overriding the band chosen above, so the result is
                // 1.0 whatever fterugregel is.
                case EPGberekeningModel.VentilatieSysteem.VentilatieVentilatorRegeling.geen:
                    kolom = 1;
                    rij = 4;
                    break;
            }

            // rij stays 0 for an unlisted control method, which routes to the else branch and
            // returns 0 instead of indexing row -1.
            if (rij > 0 && kolom > 0)
            {
                wert = tableWaarde[rij - 1, kolom - 1];
            }
            else
            {
                wert = 0;
            }

            return wert;
        }

        /// <summary>
        /// TC4: 	Voorkeursreductiefactor opstelplaats gebouwinstallaties
        /// </summary>
        /// <param name="regelstand">Regelstand</param>
        /// <param name="kolom">Kolomnummer van de tabel</param>
        /// <returns>Waarde uit de tabel</returns>
        public static double TabelCpunt2(int regelstand, int kolom)
        {
            // Three control positions as rows and two columns, both addressed 1-based by the
            // caller.
            double[,] tabel = new double[,]
                               {
                                    { 1.0, 0.1 },
                                    { 0.6, 0.6 },
                                    { 0.4, 0.3 },
                               };

            double wert = 0;
            // Both indices are checked before access, so anything outside regelstand 1–3 or kolom
            // 1–2 returns 0.
            if (regelstand >= 1 && regelstand <= 3 && kolom >= 1 && kolom <= 2)
            {
                // Example: regelstand 3 with kolom 2 reads tabel[2, 1] = 0.3.
                wert = tabel[regelstand - 1, kolom - 1];
            }

            return wert;
        }
    }
}
