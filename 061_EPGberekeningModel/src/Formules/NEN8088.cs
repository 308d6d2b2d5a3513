using System;

namespace Formules
{
    /// <summary>
    /// Deze klasse bevat alle formules gebruikt in de NEN8088 voor woningbouw.
    /// </summary>
    static class NEN8088
    {
        #region (1) Ventilatiesysteem algemeen: procedure + formules
        /// <summary>
        /// Formule 1c2
        /// </summary>
        public static double Formule1c2(double AgfTFuncties, double Agzonez)
        {
            // Zone area at or below 0.1 returns 0 instead of dividing, so an empty or unset zone
            // gives a share of 0 rather than infinity or NaN.
            double waarde = 0;
            if (Agzonez > 0.1)
            {
                // Share of the zone area taken by the functions, e.g. 30 / 120 = 0.25.
                waarde = AgfTFuncties / Agzonez;
            }
            return waarde;
        }

        /// <summary>
        /// Formule 1c3 
        /// </summary>
        public static double Formule1c3(double AgqvspecFuncties, double Agzonez)
        {
            // Same 0.1 guard as Formule1c2: a zone without area gives 0 instead of a division by
            // zero.
            double waarde = 0;
            if (Agzonez > 0.1)
            {
                waarde = AgqvspecFuncties / Agzonez;
            }
            return waarde;
        }

        /// <summary>
        /// Formule 1c4
        /// </summary>
        public static double Formule1c4(double AgFuncties)
        {
            // Areas at or below 0.1 count as 0, so a tiny leftover area from rounding is treated
            // as absent.
            double waarde = 0;
            if (AgFuncties > 0.1)
            {
                waarde = AgFuncties;
            }
            return waarde;
        }
        #endregion

        #region (3) Netto ventilatievraag functies
        /// <summary>
        /// Berekening netto systeemluchtvraag voor het geval dat een vast debiet wordt gekozen
        /// </summary>
        /// <param name="fregmi">correctiefactor ter compensatie voor regeling van het debiet
        /// i = v, a, e</param>
        /// <param name="fsysmi">correctiefactor t.b.v. systeemdebiet in het geval van
        /// systemen met een afwijkend zomerdebiet
        /// i = v, a, e</param>
        /// <param name="ft">correctiefactor ter compensatie lekverliezen in kanalen van
        /// gesloten systemen
        /// i = v, a, e</param>
        /// <param name="fterugregel">correctiefactor t.b.v. de terugregeling van het opgesomde debiet in de rekenzone</param>
        /// <param name="qvInst">systeemluchtvraag, vanuit de (systeem)luchthoeveelheden per functie
        /// per rekenzone</param>
        /// <returns>berekende netto systeemluchtvraag</returns>
        public static double Formule3a1(double fregmi, double fsysmi, double ft, double fterugregel, double qvInst)
        {
            double qves = fregmi * fsysmi * ft * (fterugregel * qvInst);
            return qves;
        }

        /// <summary>
        /// Berekening systeemluchtvraag formule 3 bijblad 3
        /// </summary>
        /// <param name="fkan">correctiefactor t.b.v. kanalenlengte binnen rekenzone</param>
        /// <param name="fregmi">correctiefactor ter compensatie voor regeling van het debiet
        /// i = v, a, e</param>
        /// <param name="fsysmi">correctiefactor t.b.v. systeemdebiet in het geval van
        /// systemen met een afwijkend zomerdebiet
        /// i = v, a, e</param>
        /// <param name="ft">correctiefactor ter compensatie lekverliezen in kanalen van
        /// gesloten systemen
        /// i = v, a, e</param>
        /// <param name="qvgspecfunctieg">de maximale functiespecifieke systeemluchtvraag, per
        /// functie per rekenzone [ventilatievraag uitblad 2]</param>
        /// <param name="Ag">de gebruiksoppervlakte des rekenzone</param>
        /// <returns>berekening systeemluchtvraag</returns>
        public static double Formule3a2(double fkan, double fregmi, double fsysmi, double ft, double qvgspecfunctieg, double Ag)
        {
            double qves = 0;
            qves = fkan * (fregmi * fsysmi) * ft * (qvgspecfunctieg * Ag);
            return qves;
        }

        /// <summary>
        /// vervangt het netto systeemluchtvraag uit formule 3 (Qves3a3b)
        /// </summary>
        /// <param name="qvesysrekenmi">het netto systeemluchtvraag uit formule 3</param>
        /// <returns>het netto systeemluchtvraag</returns>
        public static double Formule3a3a(double qvesysrekenmi)
        {
            double qves = qvesysrekenmi;
            return qves;
        }

        /// <summary>
        /// Berekening systeemluchtvraag
        /// </summary>
        /// <param name="qvesysrekenmi">het netto systeemluchtvraag uit formule 3</param>
        /// <param name="qvesysinstmi">het netto systeemluchtvraag uit formule 4</param>
        /// <returns>het netto systeemluchtvraag</returns>
        public static double Formule3a3b(double qvesysrekenmi, double qvesysinstmi)
        {
            // The larger of the computed and the installed demand wins, so the result is never
            // below either input. If they are equal, the computed value is kept.
            double qves = qvesysrekenmi;
            if (qvesysinstmi > qvesysrekenmi) qves = qvesysinstmi;

            return qves;
        }

        /// <summary>
        /// Formule 3a4
        /// </summary>
        /// <param name="fkan">correctiefactor t.b.v. kanalenlengte binnen rekenzone</param>
        /// <param name="qgspecfunctieg">maximale functiespecifieke systeemluchtvraag voor de functie</param>
        /// <param name="Ag">de gebruiksoppervlakte des rekenzone</param>
        /// <returns>berekende systeemluchtvraag</returns>
        public static double Formule3a4(double fkan, double qgspecfunctieg, double Ag)
        {
            double qves = 0;
            qves = fkan * (qgspecfunctieg * Ag);
            return qves;
        }

        #region (3b) formules verblijfsgerelateerde functies

        /// <summary>
        /// berekening netto systeemluchtvraag indicator verblijfpuimet warmtehuishostijjk systeme met vraaggestuurde ventilatie.
        /// </summary>
        /// <param name="fthponmi">De correctiefactor ter compensatie voor de effectiviteit van de
        /// regeling van het ventilatiedebiet op basis van luchtkwaliteit i = v, a</param>
        /// <param name="qvesys3a3mi">het netto systeemluchtvraag uit formule 3</param>
        /// <param name="qvehp">het netto systeemluchtvraag uit formule 4c t/m f</param>
        /// <returns>berekende netto systeemluchtvraag </returns>
        public static double Formule3b1(double fthponmi, double qvesys3a3mi, double qvehp)
        {
            double qvesys = 0;
            // Linear blend weighted by fthponmi: 0 gives qvesys3a3mi alone and 1 gives qvehp
            // alone. For example, 0.3 with 100 and 60 gives 0.7 * 100 + 0.3 * 60 = 88.
            qvesys = (1 - fthponmi) * qvesys3a3mi + fthponmi * qvehp;
            return qvesys;
        }
        #endregion

        #endregion

        #region (4) ventilatievraag in m /h te realiseren door het ventilatiesysteem van de functie beschouwd als geheel
        /// <summary>
        /// De ventilatievraag in m³/h die voor een individuele functie per rekenzone door het ventilatiesysteem moet worden gerealiseerd,
        /// volgend uit het gebouwgebonden invloedsfactoren - Alleen in hoofdzaak ivm met recirculatie
        /// </summary>
        /// <returns>berekende systeemluchtvraag</returns>
        public static double Formule4A(double qvinst1A, double qvinst1B, double qvinst1C, double qvinst1D)
        {
            double qvInst = qvinst1A + qvinst1B + qvinst1C + qvinst1D;
            return qvInst;
        }
        /// <summary>
        /// Deursnelheidseis voor bepaling luchtvraag verblijfsruimte 
        /// </summary>
        /// <param name="qgspecfunctieg">maximale functiespecifieke systeemluchtvraag voor de functie</param>
        /// <param name="Agwoning">geometrische waarde ten behoeve van 4d goed 13</param>
        /// <returns>berekende luchtvraag</returns>
        public static double Formule4d1(double qgspecfunctieg, double Agwoning)
        {
            // The demand per m² is raised to at least 35 / Agwoning and never lowered. With
            // Agwoning 70 the floor is 0.5, so an input of 0.4 returns 0.5.
            double qgspec = qgspecfunctieg;
            // At or below 0.1 the floor is skipped and the input is returned unchanged.
            if (Agwoning > 0.1)
            {
                double qvtmp = 35 / Agwoning;
                if (qvtmp > qgspec) qgspec = qvtmp;
            }

            return qgspec;
        }
        /// <summary>
        /// Deursnelheidseis voor bepaling luchtvraag verblijfsruimte.
        /// </summary>
        /// <param name="qgspecfunctieg">maximale functiespecifieke systeemluchtvraag voor de functie giet 2 of 3</param>
        /// <param name="Agzonez">geometrische waarde ten behoeve van de luchtvraag om luchtwisseling ta realiseren</param>
        /// <param name="Agwoning">oppervlakte van woning</param>
        public static double Formule4d2(double qgspecfunctieg,double Agzonez, double Agwoning)
        {
            double qgspec = qgspecfunctieg;
            if (Agwoning > 0.1 && Agzonez > 0.1)
            {
                // Agzonez cancels, so this is 35 / Agwoning, e.g. 35 / 100 = 0.35. Agzonez only
                // matters for the guard, and a zone at or below 0.1 leaves the input unchanged.
                double qvtmp = 35 * (Agzonez / Agwoning) / Agzonez;
                if (qvtmp > qgspec) qgspec = qvtmp;
            }
            return qgspec;
        }
        /// <summary>
        /// Formule 4d3
        /// </summary>
        /// <param name="Agwoongebouw">de gebruiksoppervlakte van het woongebouw</param>
        /// <param name="Nwoon">het aantal niet-recirculante woongebouwen > 1 in de rekenzone</param>
        public static double Formule4d3(double qgspecfunctieg, double Agzonez, double Agwoongebouw, int Nwoon)
        {
            double qgspec = qgspecfunctieg;
            if (Agwoongebouw > 0.1 && Agzonez > 0.1)
            {
                // Nwoon is copied into a double so the whole expression is worked in floating
                // point.
                double qvtmp = Nwoon;
                // Agzonez cancels again, leaving 35 * Nwoon / Agwoongebouw. For example, 4
                // dwellings over 200 m² gives 0.7. Nwoon 0 gives 0, so the input is kept.
                qvtmp = 35 * qvtmp * (Agzonez / Agwoongebouw) / Agzonez;
                if (qvtmp > qgspec) qgspec = qvtmp;
            }
            return qgspec;
        }
        #endregion

        #region (5) - (8) ventilatiebronnen algemene functies en EP-online
        /// <summary>
        /// Formule 5a1
        /// </summary>
        public static double Formule5a1(double TsysCmi, double fsystabel2, double fsystabel3)
        {
            double systeem = 0;
            // Linear interpolation between the table 2 and table 3 factors by TsysCmi. A TsysCmi
            // of 0 gives table 2 and 1 gives table 3.
            systeem = (1 - TsysCmi) * fsystabel2 + TsysCmi * fsystabel3;
            return systeem;
        }
        /// <summary>
        /// Formule 5a2
        /// </summary>
        public static double Formule5a2(double fsystabel2)
        {
            double systeem = fsystabel2;
            return systeem;
        }

        /// <summary>
        /// Formule 5b
        /// </summary>
        public static double Formule5b(double TsysCmi, double fsystabel2, double fsystabel3) 
        {
            // Same interpolation as Formule5a1.
            double systeem = (1 - TsysCmi) * fsystabel2 + TsysCmi * fsystabel3;
            return systeem;
        }

        /// <summary>
        /// Formule 5b1
        /// </summary>
        public static double Formule5b1(double TsysCmi, double fregtabel2, double fregtabel3)
        {
            double regeling = 0;
            // Control factor interpolated by TsysCmi in the same way as the system factor.
            regeling = (1 - TsysCmi) * fregtabel2 + TsysCmi * fregtabel3;
            return regeling;
        }
        /// <summary>
        /// Formule 5b2
        /// </summary>
        public static double Formule5b2(double fregtabel2)
        {
            double regeling = fregtabel2;
            return regeling;
        }

        /// <summary>
        /// Formule 5c
        /// </summary>
        public static double Formule5c(double TsysCmi, double fregtabel2, double fregtabel3)
        {
            // Same interpolation as Formule5b1.
            double regeling = (1 - TsysCmi) * fregtabel2 + TsysCmi * fregtabel3;
            return regeling;
        }

        /// <summary>
        /// Formule 6a spuischacht
        /// </summary>
        public static double Formule6a(double fT, double qvespecspuimi, double Ag)
        {
            double spuischacht = fT * qvespecspuimi * Ag;
            return spuischacht;
        }

        /// <summary>
        /// Formule 6b
        /// </summary>
        public static double Formule6b(double TspuiCmi, double qvespecspuitabel5)
        {
            // Blends toward a fixed 1, not toward a second table value. For example, TspuiCmi 0.25
            // with table value 0.6 gives 0.75 * 0.6 + 0.25 = 0.7.
            double spuischachtB = (1 - TspuiCmi) * qvespecspuitabel5 + TspuiCmi * 1;
            return spuischachtB;
        }

        /// <summary>
        /// Formule 6c
        /// </summary>
        public static double Formule6c(double TspuiCmi, double qvespecspuitabel6)
        {
            // Only the TspuiCmi part contributes, so TspuiCmi 0 always gives 0.
            double spuischachtC = TspuiCmi * qvespecspuitabel6;
            return spuischachtC;
        }

        /// <summary>
        /// Formule 7 verblijfsruimte, ventilatiebron naar buiten toe
        /// </summary>
        public static double Formule7(double ftst, double fTverbri, double qvespecverbri, double Bi)
        {
            double formule7 = ftst * fTverbri * qvespecverbri * Bi;
            return formule7;
        }
        
        /// <summary>
        /// Formule 8
        /// </summary>
        public static double Formule8(double fwind, double ftype2, double finf, double qv10spec, double Ag)
        {
            // Only 13% of qv10spec is used as infiltration. For example, with all factors 1,
            // qv10spec 1.0 and Ag 100, the result is 0.13 * 100 = 13.
            double formule8 = fwind * ftype2 * finf * (0.13 * qv10spec) * Ag;
            return formule8;
        }
        /// <summary>
        /// Bereken de windbeschermingsfactor
        /// </summary>
        /// <param name="L">lengte in meters</param>
        /// <param name="B">breedte in meters</param>
        /// <param name="H">hoogte in meters</param>
        /// <returns>de windbeschermingsfactor</returns>
        public static double Formule8a(double L, double B, double H)
        {
            double fwindbeschermingsfactor = 0;

            // L and B enter as the diagonal of the floor plan. For example, L 10, B 10 and H 6
            // give 0.01 * (24 + 0.555 * 14.14 + 27) ≈ 0.588.
            double bescherming = 0.01 * (24 + 0.555 * Math.Sqrt(L * L + B * B) + 4.5 * H);
            // Raising to 0.65 keeps values below 1 below 1 and values above 1 above 1. The example
            // above gives about 0.71.
            bescherming = Math.Pow(bescherming, 0.65);
            // The factor is floored at 1, so it only exceeds 1 when 24 + 0.555 * diagonal + 4.5 *
            // H reaches more than 100.
            if (bescherming < 1)
            {
                fwindbeschermingsfactor = 1; // 1 is standaard
            }
            else
            {
                fwindbeschermingsfactor = bescherming;
            }
            return fwindbeschermingsfactor;
        }
        #endregion

        #region (9) - (11) Bijdrage op jaarbasis verschillende bronnen
        /// <summary>
        /// Formule 9
        /// </summary>
        public static double Formule9(double ftype, double fjaar, double qv10specreken)
        {
            double formule9 = ftype * fjaar * qv10specreken;
            return formule9;
        }
        #endregion

        #region (10) - (11) Ventilatievraag als som van bronbijdragen totaal en 65% systemen
        /// <summary>
        /// Formule 10
        /// </summary>
        public static double Formule10(double qvesysmi, double qvespuimi, double qveverbr, double qveinf)
        {
            double formule10 = qvesysmi + qvespuimi + qveverbr + qveinf;
            return formule10;
        }
        
        /// <summary>
        /// Formule 11 groot 65 procent
        /// </summary>
        public static double Formule11(double fvenatmi, double fvemechmi, double qvesysmi, double qvespuimi, double qveverbr, double fveinfmn, double qveinf)
        {
            // Only the system flow is scaled by the natural and mechanical fractions and only
            // infiltration by its own factor. Shaft and room-source flows are added unscaled,
            // unlike the plain sum in Formule10.
            double formule11 = (fvenatmi + fvemechmi) * qvesysmi + qvespuimi + qveverbr + fveinfmn * qveinf;
            return formule11;
        }
        #endregion

        #region (12) - (28) Ventilatielucht
        /// <summary>
        /// Formule 12a
        /// </summary>
        public static double Formule12a(double fnat, double fprenat, double bvenatmi)
        {
            // With fprenat 0 this is just fnat; with fprenat 1 it is fnat * bvenatmi.
            double formule12a = fnat * (1 + fprenat * (bvenatmi - 1));
            return formule12a;
        }
        
        /// <summary>
        /// Formule 12b
        /// </summary>
        public static double Formule12b(double fnat, double fpremech, double bvemechmi)
        {
            // Uses 1 - fnat, so together with Formule12a it splits the flow between natural and
            // mechanical parts.
            double formule12b = (1 - fnat) * (1 + fpremech * (bvemechmi - 1));
            return formule12b;
        }
        
        /// <summary>
        /// Formule 12c
        /// </summary>
        public static double Formule12c(double fpreinf, double bvenatmi)
        {
            // With fpreinf 0 the factor is 1 and infiltration is left as is.
            double formule12c = 1 + fpreinf * (bvenatmi - 1);
            return formule12c;
        }
        
        /// <summary>
        /// Formule 13
        /// </summary>
        public static double Formule13(double qvesysnate, double qvesysnatpre, double qvesysmeche, double qvesysmechpre)
        {
            double formule13 = 0;
            double tmp = qvesysnate + qvesysnatpre + qvesysmeche + qvesysmechpre;
            // If the summed system flows are at or below 0.1 the natural fraction is 0, which
            // avoids dividing by a near-empty total.
            if (tmp > 0.1)
            {
                // Natural share of all system flows, within 0..1 when all inputs are non-negative.
                // For example, 30 + 10 over 100 gives 0.4.
                formule13 = (qvesysnate + qvesysnatpre) / tmp;
            }
            else
            {
                formule13 = 0;
            }
            return formule13;
        }

        /// <summary>
        /// Bepaal natuurlijk debiet fraction
        /// </summary>
        /// <param name="qvInst1A">het deel van natuurlijk opgesomd qv geinstalleerd debiet</param>
        /// <param name="qvInst1B">het deel van natuurlijk opgesomd qv gerekend debiet</param>
        /// <param name="qvInst">het geinstalleerd debiet</param>
        /// <returns>de totale fractie van zuiver natuurlijke debieten</returns>
        public static double Formule13_2(double qvInst1A, double qvInst1B, double qvInst)
        {
            double fractie = 0;
            // Same 0.1 guard: no installed flow means a fraction of 0.
            if (qvInst > 0.1)
            {
                fractie = (qvInst1A + qvInst1B) / qvInst;
            }
            return fractie;
        }

        /// <summary>
        /// Formule 14A_2
        /// </summary>
        /// <param name="qvInst1B">Qv geinstmax 1b</param>
        /// <param name="qvInst">Alles bij elkaar qvinst</param>
        /// <returns>de fractie</returns>
        public static double Formule14A_2(double qvInst1B, double qvInst)
        {
            // Share of the 1B part in the total installed flow, or 0 when that total is at or
            // below 0.1.
            double fractie = 0;
            if (qvInst > 0.1)
            {
                fractie = qvInst1B / qvInst;
            }
            return fractie;
        }

        /// <summary>
        /// Formule 14B_2
        /// </summary>
        /// <param name="qvInst1D">Qv geinstmax 1d</param>
        /// <param name="qvInst">Alles bij elkaar qvinst</param>
        /// <returns>de fractie</returns>
        public static double Formule14B_2(double qvInst1D, double qvInst)
        {
            // Share of the 1D part in the total installed flow, or 0 when that total is at or
            // below 0.1.
            double fractie = 0;
            if (qvInst > 0.1)
            {
                fractie = qvInst1D / qvInst;
            }
            return fractie;
        }


        /// <summary>
        /// Formule 15b
        /// </summary>
        public static double Formule15b(double Ass, double Alse)
        {
            double formule15b = 0;
            // Uses a 0.01 threshold rather than the 0.1 used elsewhere, so small Alse values still
            // divide.
            if (Alse > 0.01)
            {
                formule15b = Ass / Alse;
            }
            else
            {
                formule15b = 0;
            }
            return formule15b;
        }
        
        /// <summary>
        /// Formule 19b
        /// </summary>
        public static double Formule19b(double frecirc, double fpremech, double qvesysmi)
        {
            double formule19b = 0;
            // Only the non-recirculated part of the pre-conditioned mechanical flow counts. A
            // frecirc of 1 gives 0.
            formule19b = (1 - frecirc) * fpremech * qvesysmi;
            return formule19b;
        }
        
        /// <summary>
        /// Formule 20
        /// </summary>
        public static double Formule20(double frend, double nHRU, double nbypass)
        {
            double formule20 = 0;
            // The heat-recovery product is subtracted from 1. For example, frend 1, nHRU 0.9 and
            // nbypass 0.8 give 1 - 0.72 = 0.28.
            formule20 = 1 - frend * nHRU * nbypass;
            return formule20;
        }

        /// <summary>
        /// Formule 21 bijblad 6 punt 1
        /// </summary>
        /// <param name="EVelwoningmi">Energieverbruik woning</param>
        /// <param name="EVelzimi">Energieverbruik ruimte</param>
        /// <returns>Som van beide energieverbruiken</returns>
        public static double Formule21punt1(double EVelwoningmi, double EVelzimi)
        {
            double formule21 = 0;
            formule21 = EVelwoningmi + EVelzimi;
            return formule21;
        }

        /// <summary>
        /// Formule 21 bijblad 6 punt 2
        /// </summary>
        /// <param name="Peffmi">gegevens t.a.v. de effectieve ventilatoren</param>
        /// <param name="fTPeff">gegevens t.a.v. de effectieve ventilatoren</param>
        /// <param name="tmi">Tussen van een maand</param>
        public static double Formule21punt2(double Peffmi, double fTPeff, double tmi)
        {
            double formule21 = 0;
            // Effective power multiplied by the time factor and period gives energy. For example,
            // 40 * (1 * 720) = 28800.
            formule21 = Peffmi * (fTPeff * tmi);
            return formule21;
        }

        /// <summary>
        /// Formule 22
        /// </summary>
        public static double Formule22(double qvemechmi, double qvemechmax, double fPeffi, double Pnomeli)
        {
            double formule22 = 0;
            // The nominal power is scaled by the ratio of actual to maximum mechanical flow, and
            // gives 0 when the maximum is at or below 0.1.
            if (qvemechmax > 0.1)
            {
                // For example, 150 out of 300 with fPeffi 1 and Pnomeli 80 gives 0.5 * 80 = 40.
                formule22 = (qvemechmi / qvemechmax) * (fPeffi * Pnomeli);
            }
            return formule22;
        }
        
        /// <summary>
        /// Formule 23
        /// </summary>
        public static double Formule23(double fregmi, double fTsom)
        {
            double formule23 = 0;
            formule23 = fregmi * fTsom;
            return formule23;
        }
        
        /// <summary>
        /// Formule 24
        /// </summary>
        public static double Formule24(double qvemechtoevmi, double qvemechafvmi, double qvemechrecircmi)
        {
            double formule24 = 0;
            formule24 = qvemechtoevmi + qvemechafvmi + qvemechrecircmi;
            return formule24;
        }

        /// <summary>
        /// Formule 25ac1
        /// </summary>
        public static double Formule25ac1()
        {
            // Always returns 0 whatever the situation.
            double formule25ac1 = 0;
            formule25ac1 = 0;
            return formule25ac1;
        }
        
        /// <summary>
        /// Formule 25bd1
        /// </summary>
        public static double Formule25bd1(double frecirc, double fterugregel, double qvesysmi, double qveverbr)
        {
            double formule25bd1 = 0;
            formule25bd1 = (1 - frecirc) * (fterugregel * qvesysmi + qveverbr);
            return formule25bd1;
        }
        
        /// <summary>
        /// Formule 25ab2
        /// </summary>
        public static double Formule25ab2()
        {
            // Always returns 0 whatever the situation.
            double formule25ab2 = 0;
            formule25ab2 = 0;
            return formule25ab2;
        }
        
        /// <summary>
        /// Formule 25cd2
        /// </summary>
        public static double Formule25cd2(double frecirc, double fterugregel, double qvesysmi, double qveverbr)
        {
            double formule25cd2 = 0;
            formule25cd2 = (1 - frecirc) * (fterugregel * qvesysmi + qveverbr);
            return formule25cd2;
        }
        
        /// <summary>
        /// Formule 25x1
        /// </summary>
        public static double Formule25x1(double fnat, double frecirc, double fterugregel, double qvesysmi, double qveverbr)
        {
            double formule25x1 = 0;
            // Equals Formule25x2 scaled by 1 - fnat, so fnat 1 gives 0.
            formule25x1 = (1 - fnat) * (1 - frecirc) * (fterugregel * qvesysmi + qveverbr);
            return formule25x1;
        }
        /// <summary>
        /// Formule 25x2
        /// </summary>
        public static double Formule25x2(double frecirc, double fterugregel, double qvesysmi, double qveverbr)
        {
            double formule25x2 = 0;
            // Together with Formule25e this splits the same flow by frecirc, so the two always add
            // up to fterugregel * qvesysmi + qveverbr.
            formule25x2 = (1 - frecirc) * (fterugregel * qvesysmi + qveverbr);
            return formule25x2;
        }
        /// <summary>
        /// Formule 25e
        /// </summary>
        public static double Formule25e(double frecirc, double fterugregel, double qvesysmi, double qveverbr)
        {
            double formule25e = 0;
            formule25e = frecirc * (fterugregel * qvesysmi + qveverbr);
            return formule25e;
        }
        /// <summary>
        /// Formule 26
        /// </summary>
        public static double Formule26(double fSFP, double qvemechmax, double fTPeff)
        {
            double formule26 = 0;
            // fTPeff at or below 0.01 gives 0 instead of dividing.
            if (fTPeff > 0.01)
            {
                formule26 = fSFP * qvemechmax / fTPeff;
            }
            return formule26;
        }

        /// <summary>
        /// Formule 28
        /// </summary>
        public static double Formule28(double fSEFPzone, double qvInst)
        {
            double formule28 = 0;
            formule28 = fSEFPzone * qvInst;
            return formule28;
        }
        /// <summary>
        /// Formule 29
        /// </summary>
        public static double Formule29(double Peffwerk, double Peffforzonez, double Pefffortot)
        {
            double formule29 = 0;
            // Splits the total effective power by the zone's share of it. For example, 100 * 30 /
            // 120 = 25. A total at or below 0.1 gives 0.
            if (Pefffortot > 0.1)
            {
                formule29 = Peffwerk * Peffforzonez / Pefffortot;
            }
            return formule29;
        }

        /// <summary>
        /// Formule 30
        /// </summary>
        public static double Formule30(double Pnomv, double fregfanv)
        {
            double formule30 = 0;
            // Only 80% of the regulated nominal power is used. For example, Pnomv 50 and fregfanv
            // 1 give 40.
            formule30 = 0.8 * (Pnomv * fregfanv);
            return formule30;
        }

        #endregion


    }

}
