using System;

namespace Formules
{
    /// <summary>
    /// Formules uit NEN7120
    /// </summary>
	internal static class NEN7120
	{
        // 5.1
        public static double Formule5punt1(double EPTot, double Ag)
        {
            // The guard makes a floor area of 0.001 or less give 0 instead of an infinite per-area
            // value. For example, EPTot 12000 over Ag 100 gives 120.
            double EPtotm2 = 0.0;
            if (Ag > 0.001)
            {
                EPtotm2 = EPTot / Ag;
            }
            return EPtotm2;
        }

        // 5.2 
        public static double Formule5punt2(double EPTot, double EPadmtotnb, double EPCreqnbusi)
        {
            // Scales the requirement by the ratio of actual to admissible total. EPTot 9000,
            // EPadmtotnb 10000 and EPCreqnbusi 0.4 give 0.36. An admissible total of 0.1 or less
            // returns 0.
            double EPCpreschr = 0.0;
            if (EPadmtotnb > 0.1)
            {
                EPCpreschr = (EPTot / EPadmtotnb) * EPCreqnbusi;
            }
            return EPCpreschr;
        }

        // 5.3.a
        public static double Formule5punt3a(double EPadmtotnbU, double EPadmtotnbW)
        {
            // The admissible totals of the two parts simply add; nothing is divided, so no guard
            // is needed.
            double EPadmtotnb = EPadmtotnbU + EPadmtotnbW;
            return EPadmtotnb;
        }

        // 5.3.b
        public static double Formule5punt3b(double fgadmnbU, double AgU, double flsadmnbU, double AlsU, double AlsUmaxadmnbU, double CEPCmnEPCreqnbmnU)
        {
            double EPadmtotnbU = 0.0;
            double Als = AlsU;
            if (Als > AlsUmaxadmnbU) Als = AlsUmaxadmnbU; // er moet een maximum worden gehanteerd
            // Only the Als term is capped; AgU is used as given. With AlsU 300, cap 200, fgadmnbU
            // 2, AgU 100, flsadmnbU 0.5 and factor 1, the result is (200 + 100) × 1 = 300.
            EPadmtotnbU = (fgadmnbU * AgU + flsadmnbU * Als) * CEPCmnEPCreqnbmnU;
            return EPadmtotnbU;
        }

        // 5.3.c
        public static double Formule5punt3c(double fgadmnbW, double AgW, double flsadmnbW, double AlsW, double fstartWadmnb, double NW, double CEPCmnEPCreqnbmnW)
        {
            double EPadmtotnbW = 0.0;
            // Unlike Formule5punt3b, the AlsW term has no cap. A third term scales fstartWadmnb by
            // the count NW before the shared multiplier is applied.
            EPadmtotnbW = (fgadmnbW * AgW + flsadmnbW * AlsW + fstartWadmnb * NW) * CEPCmnEPCreqnbmnW;
            return EPadmtotnbW;
        }

        // 5.3.d.1
        public static double Formule5punt3d1(double AgusU, double CEPCusU, double EPCreqnbusU)
        {
            // Plain triple product; Formule5punt3e1 has the same form for the W side.
            double EPadmtotnbU = AgusU * CEPCusU * EPCreqnbusU;
            return EPadmtotnbU;
        }

        // 5.3.d.2
        public static double Formule5punt3d2(double CEPCmnEPCreqnbmnU1, double AgU)
        {
            double CEPCmnEPCreqnbmnU = 0.0;
            // Turns a summed product back into a per-area value, and AgU of 0.1 or less gives 0.
            // Formule5punt3e2 repeats this for the W side with the same threshold.
            if (AgU > 0.1)
            {
                CEPCmnEPCreqnbmnU = CEPCmnEPCreqnbmnU1 / AgU;
            }
            return CEPCmnEPCreqnbmnU;
        }

        // 5.3.e.1
        public static double Formule5punt3e1(double AgusW, double CEPCusW, double EPCreqnbusW)
        {
            double EPadmtotnbW = AgusW * CEPCusW * EPCreqnbusW;
            return EPadmtotnbW;
        }

        // 5.3.e.2
        public static double Formule5punt3e2(double CEPCmnEPCreqnbmnW1, double AgW)
        {
            double CEPCmnEPCreqnbmnW = 0.0;
            if (AgW > 0.1)
            {
                CEPCmnEPCreqnbmnW = CEPCmnEPCreqnbmnW1 / AgW;
            }
            return CEPCmnEPCreqnbmnW;
        }

        // 5.7
        public static double Formule5punt7(double EPdeltot, double EPexpTtot, double EPexpeltot, double EPprnEPustot)
        {
            // Subtracts the three deductions from the delivered total with no lower bound, so the
            // result goes negative when the deductions exceed delivery.
            double EPrenEPustot = EPdeltot - EPexpTtot - EPexpeltot - EPprnEPustot;
            return EPrenEPustot;
        }

        // 5.8-5.11
        public static double Formule5punt8tm11(double E, double fP)
        {
            double EPdel = 0.0;
            // One method serves the whole range 5.8 to 5.11: any energy amount times its factor
            // fP.
            EPdel = E * fP;
            return EPdel;
        }

        // 5.12
        public static double Formule5punt12(double EEPusel, double EprEPusel)
        {
            // No clamp is applied, so an EprEPusel larger than EEPusel gives a negative result.
            double EnEPusel = EEPusel - EprEPusel;
            return EnEPusel;
        }

        // 5.13
        public static double Formule5punt13(double EEPusci)
        {
            // Identity: the input is returned unchanged.
            double EnEPusci = EEPusci;
            return EnEPusci;
        }


        // 5.16
        public static double Formule5punt16(double EHci, double Ehumci, double EV, double EL, double ECci, double Edhumci, double EWci, double Wauxtot)
        {
            // Adds eight contributions. Wauxtot has the same name as the result of Formule5punt20,
            // which forms it from five auxiliary parts.
            double ETot = EHci + Ehumci + EV + EL + ECci + Edhumci + EWci + Wauxtot;
            return ETot;
        }

        // 5.20
        public static double Formule5punt20(double WHaux, double Whumaux, double WCaux, double Wdhumaux, double WWaux)
        {
            double Wauxtot = WHaux + Whumaux + WCaux + Wdhumaux + WWaux;
            return Wauxtot;
        }

        // 5.21b
        public static double Formule5punt21b(double WHaux, double fPdelel)
        {
            double EEPusi = WHaux * fPdelel;
            return EEPusi;
        }

        // 5.22
        public static double Formule5punt22(double Eprusel, double EEPusel, double EnEPusel)
        {
            double EprEPusel = 0.0;
            // Splits Eprusel in proportion to EEPusel's share of combined use. Formule5punt23
            // takes the other share under the same guard, so the two results add up to Eprusel.
            // Eprusel 100, EEPusel 30 and EnEPusel 70 give 30 here and 70 there. A combined use of
            // 0.1 or less gives 0 in both.
            if (EEPusel + EnEPusel > 0.1)
            {
                EprEPusel = Eprusel * (EEPusel / (EEPusel + EnEPusel));
            }

            return EprEPusel;
        }

        // 5.23
        public static double Formule5punt23(double Eprusel, double EnEPusel, double EEPusel)
        {
            // The argument order differs from Formule5punt22: EnEPusel comes second here and
            // EEPusel third.
            double EprnEPusel = 0.0;
            if (EEPusel + EnEPusel > 0.1)
            {
                EprnEPusel = Eprusel * (EnEPusel / (EEPusel + EnEPusel));
            }
            return EprnEPusel;
        }

        // 5.24
        public static double Formule5punt24(double fuselgi, double Eprelgi)
        {
            double Eprelgioct = 0.0;
            Eprelgioct = fuselgi * Eprelgi;
            return Eprelgioct;
        }

        // 5.25
        public static double Formule5punt25(double Eprusel, double EEPusel, double EnEPusel)
        {
            double EprEPuseloct = 0.0;
            // First takes the smaller of production and combined use. Eprusel 500 with uses 200
            // and 100 gives 300, while Eprusel 250 stays 250.
            if (Eprusel > (EEPusel + EnEPusel))
            {
                EprEPuseloct = EEPusel + EnEPusel;
            }
            else {
                EprEPuseloct = Eprusel;
            }

            // The cap is applied after the minimum step, so it bounds both branches: any value
            // above 1.08e6 becomes exactly 1.08e6.
            double EprEPuselmax = 1.08e6;
            if (EprEPuseloct > EprEPuselmax)
            {
                EprEPuseloct = EprEPuselmax;
            }

            return EprEPuseloct;
        }

        // 5.26
        public static double Formule5punt26(double Eprelgi, double Eprusel, double Eprelgian)
        {
            double Eprelgiokt = 0.0;
            // Subtracts Eprusel scaled by Eprelgi's share of Eprelgian: Eprelgi 50, Eprusel 20 and
            // Eprelgian 200 give 50 − 20 × 0.25 = 45. An Eprelgian of 0.1 or less returns 0, not
            // Eprelgi.
            if (Eprelgian > 0.1)
            {
                Eprelgiokt = Eprelgi - Eprusel * (Eprelgi / Eprelgian);
            }

            return Eprelgiokt;
        }

        // 5.27
        public static double Formule5punt27(double enEPuseusi, double Agusi)
        {
            double EnEPruseuroli = 0.0;
            // Multiplies by area, by 365 × 24 and by the fixed 0.0036. Those three constants
            // multiply to 31.536, the same number written as a literal in Formule19punt52b,
            // 19punt54 and 19punt55.
            EnEPruseuroli = enEPuseusi * Agusi * 365d * 24d * 0.0036;
            return EnEPruseuroli;
        }

        // 6.2c
        public static double Formule6punt2c(double Agzi, double Agwoning)
        {
            double AgziAgwoning = 0.0;
            // Area share of a zone within the dwelling; an Agwoning of 0.1 or less yields 0.
            if (Agwoning > 0.1)
            {
                AgziAgwoning = Agzi / Agwoning;
            }
            return AgziAgwoning;
        }

        // 6.2c
        public static double Formule6punt2c2(double Agzi, double Agwoning, double Nwoon)
        {
            double AgziAgwoning = 0.0;
            // Same ratio as Formule6punt2c, scaled by Nwoon: Agzi 50, Agwoning 100 and Nwoon 4
            // give 2.
            if (Agwoning > 0.1)
            {
                AgziAgwoning = Agzi / Agwoning * Nwoon;
            }
            return AgziAgwoning;
        }

        // 6.3
        public static double Formule6punt3(double fls, double AT)
        {
            double Als = fls * AT;
            return Als;
        }

        // 7.1
        public static double Formule7punt1(double QHht, double nHgn, double QHgn)
        {
            // Transmission loss minus utilised gains, floored at 0. QHht 100, nHgn 0.9 and QHgn 50
            // give 55, while QHgn 200 would give −80, which is clamped to 0.
            double Qhn = QHht - nHgn * QHgn;
            if (Qhn < 0.0)
            {
                Qhn = 0.0;
            }
            return Qhn;
        }

        // 7.2
        public static double Formule7punt2(double aCred, double QCgn, double nCls, double QCht)
        {
            // aCred scales the whole difference, and the floor at 0 is applied after scaling.
            // aCred 0.5, QCgn 80, nCls 0.6 and QCht 100 give 0.5 × 20 = 10.
            double Qcn = aCred * (QCgn - nCls * QCht);
            if (Qcn < 0.0)
            {
                Qcn = 0.0;
            }
            return Qcn;
        }

        // 7.3
        public static double Formule7punt3(double Qtr, double Qve)
        {
            double QL = Qtr + Qve;
            return QL;
        }

        // 7.4
        public static double Formule7punt4(double Qint, double Qsol)
        {
            double QG = Qint + Qsol;
            return QG;
        }

        // 7.5
        public static double Formule7punt5(double QHndzimi, double QHAHUndsiahimi, double QCndzimi, double QCsensAHUndsiahimi)
        {
            double fHndzimi = 0.0;
            // Heating share of the four combined needs; needs of 60, 20, 10 and 10 give 0.8.
            // Formule7punt6 returns the cooling share of the same total, so the two add to 1
            // whenever Qtot exceeds 0.1.
            double Qtot = QHndzimi + QHAHUndsiahimi + QCndzimi + QCsensAHUndsiahimi;
            if (Qtot > 0.1)
            {
                fHndzimi = (QHndzimi + QHAHUndsiahimi) / Qtot;
            }
            return fHndzimi;
        }

        // 7.6
        public static double Formule7punt6(double QCndzimi, double QCsensAHUndsiahimi, double QHndzimi, double QHAHUndsiahimi)
        {
            double fCndzimi = 0.0;
            double Qtot = QHndzimi + QHAHUndsiahimi + QCndzimi + QCsensAHUndsiahimi;
            // The threshold here is 0.0001, not the 0.1 of Formule7punt5. For a Qtot between the
            // two, this method returns a share while the heating share is 0.
            if (Qtot > 0.0001)
            {
                fCndzimi = (QCndzimi + QCsensAHUndsiahimi) / Qtot;
            }
            return fCndzimi;
        }

        // 8.1
        public static double Formule8punt1(double Hhtradj, double fintsetHadj, double aHrednightmi, double aHredwkndmi, double TintsetH, double Temi, double tmi)
        {
            // All seven inputs multiply, so a zero reduction factor or a Temi equal to TintsetH
            // gives 0. A Temi above TintsetH makes the result negative; nothing floors it here.
            double QHht = Hhtradj * fintsetHadj * aHrednightmi * aHredwkndmi * (TintsetH - Temi) * tmi;
            return QHht;
        }

        // 8.2
        public static double Formule8punt2(double Hctradj, double TintsetC, double Temi, double tmi)
        {
            // The cooling side has no reduction factors. A Temi above TintsetC gives a negative
            // product.
            double QCht = Hctradj * (TintsetC - Temi) * tmi;
            return QCht;
        }

        // 8.2a en b
        public static double Formule8punt2ab(double Tintset, double Temi)
        {
            // The denominator is used only when its magnitude exceeds 0.0001; otherwise 0 is
            // returned. Tintset 20 and Temi 4 give 10 / 16 = 0.625.
            double aH0 = 0.0;
            double denominator = Tintset - Temi;
            if (denominator < -0.0001 || denominator > 0.0001)
            {
                aH0 = (Tintset - 10d) / denominator;
            }
            return aH0;
        }

        // 8.2c
        public static double Formule8punt2c(double Temi)
        {
            double aH0 = 0.0;
            // Same ratio as Formule8punt2ab, with Tintset fixed at 24 and the result halved. Temi
            // 4 gives 0.5 × 14 / 20 = 0.35.
            double Tintset = 24d;
            double denominator = Tintset - Temi;
            if (denominator < -0.0001 || denominator > 0.0001)
            {
                aH0 = 0.5 * ((Tintset - 10d) / denominator);
            }
            return aH0;
        }

        // 8.2d
        public static double Formule8punt2d(double Temi)
        {
            double aH0 = 0.0;
            // Tintset is fixed at 20 here. Temi 4 gives 0.5 × 10 / 16 = 0.3125.
            double Tintset = 20d;
            double denominator = Tintset - Temi;
            if (denominator < -0.0001 || denominator > 0.0001)
            {
                aH0 = 0.5 * ((Tintset - 10d) / denominator);
            }
            return aH0;
        }

        // 8.3
        public static double Formule8punt3(double at, double u)
        {
            double e1 = 0.0;
            double e2 = 0.0;
            // e2 falls as u rises and is clamped into 0..1. u 0.4 gives 0.1, u 0.8 gives 0, and
            // lower u raises e2 until it reaches 1 at u = −3.2. With at 2 and u 0.4, e1 is 2 × 0.5
            // = 1.0.
            e2 = 0.1 - 0.25 * (u - 0.4);
            if (e2 < 0.0) e2 = 0.0;
            if (e2 > 1.0) e2 = 1.0;
            e1 = at * (u + e2);
            return e1;
        }

        // 9.1.a
        public static double Formule9punt1a(double HHveadjmi, double fintsetHadj, double aHrednightmi, double aHredwkndmi, double TintsetH, double Temi, double tmi)
        {
            double QHve = 0.0;
            // Ventilation counterpart of Formule8punt1, with the same factor chain. Formule9punt1b
            // leaves out the night and weekend reductions.
            QHve = HHveadjmi * fintsetHadj * aHrednightmi * aHredwkndmi * (TintsetH - Temi) * tmi;
            return QHve;
        }

        // 9.1.b
        public static double Formule9punt1b(double HHveadjmi, double fintsetHadj, double TintsetH, double Temi, double tmi)
        {
            double QHve = HHveadjmi * fintsetHadj * (TintsetH - Temi) * tmi;
            return QHve;
        }

        // 9.2
        public static double Formule9punt2(double Hcveadj, double TintsetC, double Temi, double tmi)
        {
            double QCve = Hcveadj * (TintsetC - Temi) * tmi;
            return QCve;
        }

        // 9.3
        public static double Formule9punt3(double ra, double ca, double qvemnmi)
        {
            double Hvenmi = 0.0;
            // ra × ca is divided by 1000 before scaling the airflow. ra 1.2, ca 1000 and qvemnmi
            // 0.5 give 0.6.
            Hvenmi = (ra * ca / 1000d) * qvemnmi;
            return Hvenmi;
        }

        // 9.4
        public static double Formule9punt4(double qvekmi, double bvekmi)
        {
            double Hvekmi = 0.0;
            Hvekmi = qvekmi * bvekmi;
            return Hvekmi;
        }

        // 9.6 opgewarmde ventilatielucht verlies
        public static double Formule9punt6(double bHCvemechHRUongecorr, double dHCHRUfans, double THCintset, double Te)
        {
            double Hcveadj = 0.0;
            // Subtracts the fan term spread over the temperature difference, which must exceed
            // 0.001. A zero or negative difference yields 0 rather than the uncorrected value. b
            // 0.5, dHCHRUfans 2 and a difference of 16 give 0.375.
            if ((THCintset - Te) > 0.001)
            {
                Hcveadj = bHCvemechHRUongecorr - (dHCHRUfans / (THCintset - Te));
            }
            return Hcveadj;
        }

        // 10.1
        public static double Formule10punt1(double PhiInt, double tmi)
        {
            double Qint = 0.0;
            Qint = PhiInt * tmi;
            return Qint;
        }

        // 10.2a
        public static double Formule10punt2a(double NWzi, double Agzi)
        {
            double PhiIntW = 0.0;
            // Formule10punt2b uses exactly half of each coefficient, so for the same inputs its
            // result is half of this one. NWzi 1 and Agzi 100 give 410 here and 205 there.
            PhiIntW = 230d * NWzi + 1.8 * Agzi;
            return PhiIntW;
        }

        // 10.2b
        public static double Formule10punt2b(double NWzi, double Agzi)
        {
            double PhiIntW = 0.0;
            PhiIntW = 115d * NWzi + 0.9 * Agzi;
            return PhiIntW;
        }

        // 10.3
        public static double Formule10punt3(double PhiIntOc, double PhiIntA, double PhiIntL, double PhiIntV, double PhiIntdis)
        {
            double PhiInt = 0.0;
            PhiInt = PhiIntOc + PhiIntA + PhiIntL + PhiIntV + PhiIntdis;
            return PhiInt;
        }

        // 10.5
        public static double Formule10punt5(double qOcusi, double Tusi, double Agusi)
        {
            double PhiIntOc = qOcusi * Tusi * Agusi;
            return PhiIntOc;
        }

        // 10.6
        public static double Formule10punt6(double qAusi, double Agusi)
        {
            double PhiIntA = qAusi * Agusi;
            return PhiIntA;
        }

        // 10.7
        public static double Formule10punt7(double fL, double EL, double tan)
        {
            double PhiIntL = 0.0;
            // Spreads lighting energy over tan with the fraction fL; a tan of 0.1 or less yields
            // 0. Formule10punt8 does the same for EV over tmi.
            if(tan > 0.1)
            {
                PhiIntL = fL * EL / tan;
            }
            return PhiIntL;
        }

        // 10.8
        public static double Formule10punt8(double fV, double EV, double tmi)
        {
            double PhiIntV = 0.0;
            if (tmi > 0.1)
            {
                PhiIntV = fV * EV / tmi;
            }
            return PhiIntV;

        }

        // 11.1
        public static double Formule11punt1(double PhisolkTot, double tmi)
        {
            double Qsolk = 0.0;
            Qsolk = PhisolkTot * tmi;
            return Qsolk;
        }

        // 11.2
        public static double Formule11punt2(double Fshobk, double Asolk, double Isolk, double Frk, double Phirk)
        {
            double Phisolk = 0.0;
            // The second product is subtracted, so the result is negative when Frk × Phirk exceeds
            // the gain term.
            Phisolk = Fshobk * Asolk * Isolk - Frk * Phirk;
            return Phisolk;
        }

        // 11.3
        public static double Formule11punt3(double Fshgl, double ggl, double Ff, double Awp)
        {
            double Phisolgl = 0.0;
            // The frame fraction Ff removes its share of the window area. Formule11punt3AOS
            // instead multiplies by Fssgl directly.
            Phisolgl = Fshgl * ggl * (1.0 - Ff) * Awp;
            return Phisolgl;
        }

        // 11.3 AOS
        public static double Formule11punt3AOS(double Fshgl, double ggl, double Fssgl, double Awp)
        {
            double Phisolgl = 0.0;
            Phisolgl = Fshgl * ggl * Fssgl * Awp;
            return Phisolgl;
        }

        // 11.4
        public static double Formule11punt4(double aSc, double Rse, double Uc, double AT)
        {
            double Phirk = 0.0;
            Phirk = aSc * Rse * Uc * AT;
            return Phirk;
        }

        // 11.5
        public static double Formule11punt5(double Rse, double Uc, double AT, double hr, double dTer)
        {
            double Frk = 0.0;
            Frk = Rse * Uc * AT * hr * dTer;
            return Frk;
        }

        // 11.6
        public static double Formule11punt6(double Hue, double Hiu, double nHgnss, double Qsolss, double TintsetH, double Temi, double tmi)
        {
            double YHss = 0.0;
            // The guard only checks that one of the two coefficients exceeds 0.001, so their sum
            // is positive when neither is negative. The correction below divides by (TintsetH −
            // Temi) × tmi without its own guard, so equal temperatures or a zero tmi give infinity
            // or NaN under double arithmetic.
            if (Hue > 0.001 || Hiu > 0.001)
            {
                YHss = Hue / (Hiu + Hue);
                // Removes the utilised sun-space gain relative to the loss over the period. Hue 2,
                // Hiu 2, nHgnss 0.5, Qsolss 100, a difference of 10 and tmi 10 give 0.5 − 50 / 400
                // = 0.375.
                var corr = (nHgnss * Qsolss / ((Hiu + Hue) * (TintsetH - Temi) * tmi));
                YHss = YHss - corr;
            }
            return YHss;
        }

        // 11.7
        public static double Formule11punt7(double Hue, double Hiu)
        {
            double YHss = 0.0;
            // Formule11punt6 without the gain correction.
            if (Hue > 0.001 || Hiu > 0.001)
            {
                YHss = Hue / (Hiu + Hue);
            }
            return YHss;
        }

        // 11.8
        public static double Formule11punt8(double Psolss, double tmi)
        {
            double Qsolss = 0.0;
            Qsolss = Psolss * tmi;
            return Qsolss;
        }

        // 11.9
        public static double Formule11punt9(double Psolssin, double Psolw)
        {
            double Psolss = 0.0;
            // No floor is applied, so a Psolw larger than Psolssin gives a negative result.
            Psolss = Psolssin - Psolw;
            return Psolss;
        }

        // 11.10
        public static double Formule11punt10(double Fshobss, double Asolss, double Isolss)
        {
            double Psolssin = 0.0;
            Psolssin = Fshobss * Asolss * Isolss;
            return Psolssin;
        }

        // 11.11
        public static double Formule11punt11(double Ffss, double Assp)
        {
            double Awp = 0.0;
            Awp = (1.0 - Ffss) * Assp;
            return Awp;
        }

        // 11.13-14
        public static double Formule11punt13en14(double YHss, double aHss)
        {
            double nss = 0.0;
            // to avoid division by zero
            double tijdelijk = 0.00000001;
            double a = 1.0 - tijdelijk;
            double b = 1.0 + tijdelijk;
            // Within ±1e-8 of 1 the general expression would be 0/0, so its limit aHss / (aHss +
            // 1) is used; aHss 3 gives 0.75. Outside that band, YHss 0.5 and aHss 1 give 0.5 /
            // 0.75 ≈ 0.667. A YHss of 0 gives 1 for positive aHss.
            if (YHss > a && YHss < b)
            {
                nss = aHss / (aHss + 1.0);
            }
            else
            {
                nss = (1 - Math.Pow(YHss, aHss)) / (1 - Math.Pow(YHss, aHss + 1));
            }
            return nss;
        }

        // 11.15
        public static double Formule11punt15(double Qsolss, double Hue, double TintsetH, double Temi, double tmi)
        {
            double YHss = 0.0;
            // to avoid division by zero
            double denom = Hue * (TintsetH - Temi) * tmi;
            // The product must exceed 0.001, so a setpoint at or below Temi gives 0.
            if (denom > 0.001)
            {
                YHss = Qsolss / denom;
            }
            return YHss;
        }

        // 11.16
        public static double Formule11punt16(double Fw, double ggln)
        {
            double ggl = 0.0;
            ggl = Fw * ggln;
            return ggl;
        }

        // 11.17
        public static double Formule11punt17(double agl, double gglalt, double ggldif)
        {
            double ggln = 0.0;
            // Blend weighted by agl: agl 0.3, gglalt 0.6 and ggldif 0.4 give 0.18 + 0.28 = 0.46.
            ggln = agl * gglalt + (1 - agl) * ggldif;
            return ggln;
        }

        // 11.18
        public static double Formule11punt18(double fshwith, double ggl, double gglsh)
        {
            double Fw = 0.0;
            // Ratio of the shaded-weighted g-value to the unshaded one: fshwith 0 gives 1, and
            // fshwith 1 gives gglsh / ggl. A ggl of 0.001 or less returns 0.
            if (ggl > 0.001)
            {
                Fw = ((1.0 - fshwith) * ggl + fshwith * gglsh) / ggl;
            }
            return Fw;
        }

        // 11.19
        public static double Formule11punt19(double Re, double U, double ggl, double ai)
        {
            double Fshgl = 0.0;
            Fshgl = Re * U * ggl * ai;
            return Fshgl;
        }

        // 11.20
        public static double Formule11punt20()
        {
            // Takes no inputs and always returns 5 × 0.9 = 4.5.
            double Fshwith = 0.0;
            double Ff = 0.9; // Ff niet onderzocht; default wordt 0,9
            Fshwith = 5d * Ff;
            return Fshwith;
        }

        // 12.1-4
        public static double Formule12punt1tm4(double YH, double aH)
        {
            double nHgnss = 0.0;
            // to avoid division by zero
            double tijdelijk = 0.00000001;
            // The ±1e-8 tolerances stand in for exact comparisons with 0 and 1, which double
            // arithmetic would rarely hit.
            double a = 0.0 - tijdelijk;
            double b = 0.0 + tijdelijk;
            double c = 1.0 - tijdelijk;
            double d = 1.0 + tijdelijk;
            // YH < 0
            if (YH <= a)
            {
                // For YH at or below −1e-8 the result is 1 / YH, which is itself negative: YH −2
                // gives −0.5.
                nHgnss = 1 / YH;
            }
            // YH > 0, dus 0 =< YH < 1
            else if (YH >= b)
            {
                // 12.4
                if (YH > c && YH < d)
                {
                    // Limit of the general expression at YH = 1, where numerator and denominator
                    // both reach 0; aH 3 gives 0.75.
                    nHgnss = aH / (aH + 1.0);
                }

                // 12.2
                else
                {
                    // This branch also takes YH above 1. YH 2 with aH 1 gives (1 − 2) / (1 − 4) ≈
                    // 0.333, and YH 0.5 with aH 1 gives 0.5 / 0.75 ≈ 0.667.
                    nHgnss = (1 - Math.Pow(YH, aH)) / (1 - Math.Pow(YH, aH + 1)); 
                }
            }

            // YH = 0
            else
                nHgnss = 1.0;

            // A YH within ±1e-8 of 0 falls through to the last case and yields 1.
            return nHgnss;
        }

        // 12.5
        public static double Formule12punt5(double QHgn, double QHht)
        {
            double YH = 0.0;

            // To avoid division by zero
            double tijdelijk = 0.00000001;
            double a = 0.0 - tijdelijk;
            double b = 0.0 + tijdelijk;

            // normaal
            if (QHht < a || QHht > b)
            {
                // The division is skipped only when QHht lies within ±1e-8 of 0. A negative QHht
                // still divides and gives a negative ratio, which falls into the 1 / YH branch of
                // Formule12punt1tm4.
                YH = QHgn / QHht;
            }
            return YH;
        }

        // 12.6
        public static double Formule12punt6(double aH0, double TH, double TH0)
        {
            double aH = 0.0;
            // to avoid division by zero
            if (TH0 > 0.0001)
            {
                // A TH0 of 0.0001 or less returns 0, not aH0. aH0 1, TH 30 and TH0 15 give 3.
                aH = aH0 + TH / TH0;
            }
            return aH;
        }

        // 12.7-9
        public static double Formule12punt7tm9(double YC, double aC)
        {
            double nCls = 0.0;

            // to avoid division by zero
            double tijdelijk = 0.00000001;
            double a = 0.0 + tijdelijk;
            double b = 1.0 - tijdelijk;
            double c = 1.0 + tijdelijk;

            // als YC = 1
            if (YC > b && YC < c)
            {
                // Inside the tolerance band around YC = 1 the limit aC / (aC + 1) is used, as on
                // the heating side.
                nCls = aC / (aC + 1.0);
            }

            // als YC < 0
            else if (YC < a)
            {
                // Any YC below +1e-8, including 0 and negatives, gives 1. Unlike
                // Formule12punt1tm4, there is no separate reciprocal branch.
                nCls = 1.0;
            }

            // normaal, dus 0 < YC < 1
            else
            {
                // The negative exponents mirror the heating form: YC 2 and aC 1 give (1 − 0.5) /
                // (1 − 0.25) ≈ 0.667. This branch also takes YC between 0 and 1.
                nCls = (1 - Math.Pow(YC, -aC)) / (1 - Math.Pow(YC, -(aC + 1.0)));
            }

            return nCls;
        }

        // 12.10
        public static double Formule12punt10(double QCgn, double QCht)
        {
            // to avoid division by zero
            double tijdelijk = 0.00000001;
            double a = 0.0 - tijdelijk;
            double b = 0.0 + tijdelijk;

            double YC = 0.0;
            // Same ±1e-8 rule as Formule12punt5, applied to the cooling ratio.
            if (QCht < a || QCht > b)
            {
                YC = QCgn / QCht;
            }

            return YC;
        }

        // 12.11
        public static double Formule12punt11(double aC0, double TC, double TC0)
        {
            double aC = 0.0;

            // voorkomen deling door nul
            if (TC0 > 0.01)
            {
                // The threshold here is 0.01, against 0.0001 in Formule12punt6; below it aC is 0.
                aC = aC0 + TC / TC0;
            }

            return aC;
        }

        // 12.12
        public static double Formule12punt12(double Cm, double Htradj, double Hveadj)
        {
            double tau = 0.0;
            double HtotAdj = Htradj + Hveadj;

            // to avoid division by zero
            double tijdelijk = 0.00000001;
            double a = 0.0 - tijdelijk;
            double b = 0.0 + tijdelijk;

            // The sum is tested against ±1e-8, so a negative total still divides and gives a
            // negative tau. Cm 360000 with Htradj 80 and Hveadj 20 gives 360000 / 3.6 / 100 =
            // 1000.
            if (HtotAdj < a || HtotAdj > b)
            {
                tau = Cm / 3.6 / (Htradj + Hveadj);
            }

            return tau;
        }

        // 12.13-14
        public static double Formule12punt13en14(double Dm, double Ag)
        {
            double Cm = 0.0;
            Cm = Dm * Ag;
            return Cm;
        }

        // 13.1
        public static double Formule13punt1(double fmodt, double fmodsp, double Hespec, double Hintspec)
        {
            double ftoepH = 0.0;
            // The denominator fmodsp × Hespec + Hintspec has no guard; a zero there gives infinity
            // or NaN. With fmodt 0 and a non-zero denominator, the result is 1 whatever the other
            // values.
            ftoepH = ((1.0 - fmodt * fmodsp) * (fmodsp * Hespec) + Hintspec) / (fmodsp * Hespec + Hintspec);
            return ftoepH;
        }

        // 13.2
        public static double Formule13punt2(double fmodt, double fmodsp, double Hespec, double TintsetH, double TeHrepres, double Hintspec)
        {
            double Tptn1 = 0.0;
            // Shares the unguarded denominator of Formule13punt1; fmodt 0 gives 0 here.
            Tptn1 = fmodt * fmodsp * (fmodsp * Hespec) * (TintsetH - TeHrepres) / (fmodsp * Hespec + Hintspec);
            return Tptn1;
        }

        // 13.3
        public static double Formule13punt3(double Htradj, double Hveadj, double Ag)
        {
            double Htot = 0.0;
            if (Ag > 0.001)
            {
                // Per-area loss coefficient; an Ag of 0.001 or less returns 0.
                Htot = (Htradj + Hveadj) / Ag;
            }
            return Htot;
        }

        // 13.4-5
        public static double Formule13punt4en5(double tHhrlow, double THintern, double cHred1, double cHred2, double cHred3)
        {
            double ftimeHred = 0.0;
            double tfactor1 = 0.0;
            double tfactor2 = 0.0;
            // tfactor1 is the reduced hours over the time constant, and tfactor2 is the point
            // cHred2 / (2 cHred3). Each stays 0 when its own denominator is too small.
            if (THintern > 0.0001)
            {
                tfactor1 = tHhrlow / THintern;
            }
            if (cHred3 > 0.01)
            {
                tfactor2 = cHred2 / (2d * cHred3);
            }

            // punt 4 is b-kant
            if (tfactor1 > tfactor2)
            {
                // When tfactor1 passes tfactor2, the quadratic is replaced by its minimum cHred1 −
                // cHred2² / (4 cHred3). If cHred3 is 0.01 or less, tfactor2 is 0, so this branch
                // is taken for any positive tfactor1 and the result stays 0.
                if (cHred3 > 0.01)
                {
                    ftimeHred = (24d - tHhrlow + tHhrlow * (cHred1 - cHred2 * cHred2 / (4d * cHred3))) / 24d;
                }
            }

            // punt 5 is a-kant
            else if (THintern > 0.0001)
            {
                // Quadratic in tHhrlow / THintern, averaged over 24 hours. tHhrlow 8, THintern 40,
                // cHred1 1, cHred2 0.5 and cHred3 1 give tfactor1 0.2, below tfactor2 0.25, so the
                // result is (16 + 8 × 0.94) / 24 = 0.98.
                ftimeHred = (24d - tHhrlow + tHhrlow * (cHred1 - cHred2 * (tHhrlow / THintern) + cHred3 * (tHhrlow / THintern) * (tHhrlow / THintern))) / 24d;
            }
            return ftimeHred;
        }

        //13.6-7
        public static double Formule13punt6en7(double tHdaylow, double THintern, double cHred1, double cHred2, double cHred3)
        {
            double fweekH = 0.0;
            double tfactor1 = 0.0;
            double tfactor2 = 0.0;
            // Weekly version of Formule13punt4en5: the ratio uses 24 × tHdaylow over THintern, and
            // the average runs over 7 days instead of 24 hours.
            if (THintern > 0.0001)
            {
                tfactor1 = (24d * tHdaylow) / THintern;
            }
            if (cHred3 > 0.01)
            {
               tfactor2 = cHred2 / (2d * cHred3);
            }
            if (tfactor1 > tfactor2)
            {
                // formule 6
                if (cHred3 > 0.01)
                {
                    // Same minimum-value branch, with the same zero result when cHred3 is 0.01 or
                    // less.
                    fweekH = (7d - tHdaylow + tHdaylow * (cHred1 - cHred2 * cHred2 / (4d * cHred3))) / 7d;
                }
            }
            else if (THintern > 0.0001)
            {
                // formule 7 aleen, niet bij "aaneengesloten weekend" tov "def weekend"   
                fweekH = (7d - tHdaylow + tHdaylow * (cHred1 - cHred2 * (24d * tHdaylow / THintern) + cHred3 * (24d * tHdaylow / THintern * (24d * tHdaylow / THintern)))) / 7d;
            }
            return fweekH;
        }

        // 13.7a
        public static double Formule13punt7a(double TH)
        {
            double THintern = TH;
            return THintern;
        }

        // 13.7b
        public static double Formule13punt7b(double Cm, double Htradj)
        {
            double THintern = 0.0;
            if (Htradj > 0.0001)
            {
                // THintern is 0 when Htradj is 0.0001 or less. Cm 360000 and Htradj 100 give 1000.
                THintern = Cm / 3.6 / Htradj;
            }
            return THintern;
        }


        // 13.8
        public static double Formule13punt8(double tCdaylow, double bCred)
        {
            // tCdaylow days are weighted by bCred and the rest by 1. tCdaylow 2 and bCred 0.5 give
            // (5 + 1) / 7 ≈ 0.857.
            double fweekC = 0.0;
            // met bCred uit tabel 36 !
            fweekC = (7d - tCdaylow + bCred * tCdaylow) / 7d;
            return fweekC;
        }

        // 14.2
        public static double Formule14punt2 (double WHauxngensimisom, double WHauxgensimisom, double WHauxsolsimisom)
        {
            double WHauxsimi = 0.0;
            WHauxsimi = WHauxngensimisom + WHauxgensimisom + WHauxsolsimisom;
            return WHauxsimi;
        }

        // 14.3
        public static double Formule14punt3(double QHdisnrensimi, double FHgensigimi, double nHgensigimi)
        {
            double QHdissimi = 0.0;
            // Scales the demand by the generator share and divides by its efficiency. An
            // efficiency of 0.001 or less gives 0, not the unscaled demand.
            if (nHgensigimi > 0.001)
            {
                QHdissimi = QHdisnrensimi * FHgensigimi / nHgensigimi;
            }
            return QHdissimi;
        }
        
        // 14.4
        public static double Formule14punt4 (double QHdissimi, double QHrensimi)
        {
            double QHrajsimi = 0.0;
            // Floored at 0, so a recovered amount larger than the loss never yields a negative
            // value. Formule17punt5 and Formule19punt4 keep the same rule.
            QHrajsimi = QHdissimi - QHrensimi;
            if (QHrajsimi < 0)
            {
                QHrajsimi = 0.0;
            }
            return QHrajsimi;
        }
        
        // 14.5
        public static double Formule14punt5(double QHemsimi, double QHAHUsi, double nHdissimi)
        {
            double QHemsizimi = 0.0;
            // Efficiency must exceed 0.001, otherwise 0 is returned.
            if (nHdissimi > 0.001)
            {
                QHemsizimi = (QHemsimi + QHAHUsi) / nHdissimi;
            }
            return QHemsizimi;
        }

        // 14.6
        public static double Formule14punt6(double QHndzimi, double nHemsizimi)
        {
            double QHndsizimi = 0.0;
            if (nHemsizimi > 0.001)
            {
                QHndsizimi = QHndzimi / nHemsizimi;
            }
            return QHndsizimi;
        }

        // 14.8
        public static double Formule14punt8(double nHdisint, double nHdisext, double nHdisdistant)
        {
            double nHdissimi = 0.0;
            // Product of three efficiencies, so each one below 1 lowers the total: 0.9, 0.95 and 1
            // give 0.855.
            nHdissimi = nHdisint * nHdisext * nHdisdistant;
            return nHdissimi;
        }

        // 14.9
        public static double Formule14punt9(double nHdisintref, double nHdisintcor, double nHdisintsto)
        {
            double nHdisint = 0.0;
            // nHdisintsto is subtracted after the product, with no floor.
            nHdisint = nHdisintref * nHdisintcor - nHdisintsto;
            return nHdisint;
        }

        // 14.10
        public static double Formule14punt10(double aHdis)
        {
            double nHdisintref = 0.0;
            // aHdis 0.25 gives 0.8. Formule14punt11 has the identical form for cooling.
            nHdisintref = 1.0 / (1.0 + aHdis);
            return nHdisintref;
        }

        // 14.11
        public static double Formule14punt11(double aCdis)
        {
            double nCdisintref = 0.0;
            nCdisintref = 1.0 / (1.0 + aCdis);
            return nCdisintref;
        }

        // 14.14
        public static double Formule14punt14 (double QHdisintan, double QHdislsan)
        {
            double nHdisintcorj = 0.0;
            // Share of the first loss in the sum; a sum of 0.1 or less gives 0.
            if (QHdisintan + QHdislsan > 0.1)
            {
                nHdisintcorj = QHdisintan / (QHdisintan + QHdislsan);
            }
            return nHdisintcorj;
        }

        // 14.15
        public static double Formule14punt15(double QHemsian, double QHAHUsian, double nHdisint)
        {
            double QHemsiho = 0.0;
            // No threshold here: an nHdisint of 0 gives infinity or NaN under double arithmetic.
            QHemsiho = (QHemsian + QHAHUsian) / nHdisint;
            return QHemsiho;
        }

        // 14.16
        public static double Formule14punt16 (double tonmi, double THcircmi, double Teavgmi, double LjRjtot)
        {
            double QHdisintsban = 0.0;
            QHdisintsban = tonmi * (THcircmi - Teavgmi) * LjRjtot;
            return QHdisintsban;
        }

        // 14.17
        public static double Formule14punt17(double fxj, double Lkj, double Duj, double duj, double Lgj, double hj)
        {
            double LjRjtot = 0.0;
            double Rkj = 0.0;
            double Rgj = 0.0;
            // Each resistance is computed only when its own conductivity and diameter pass their
            // guard. A failed guard leaves that term at 0 while the other term still counts.
            if (Lkj > 0.001 && duj > 0.001)
            {
                // Resistance of a cylindrical layer, ln(Duj / duj) / (2π Lkj). Duj 0.05, duj 0.025
                // and Lkj 0.04 give ln 2 / 0.2513 ≈ 2.76.
                Rkj = 1.0 / (2.0 * Math.PI * Lkj) * Math.Log(Duj / duj);
            }
            if (Lgj > 0.01 && Duj > 0.001)
            {
                // Ground term uses ln(4 hj / Duj); a depth hj below Duj / 4 makes the logarithm,
                // and so this term, negative.
                Rgj = (1.0 / (2.0 * Math.PI * Lgj)) * Math.Log(4.0 * hj / Duj);
            }
            LjRjtot = fxj * (Rkj + Rgj);
            return LjRjtot;
        }

        // 14.18
        public static double Formule14punt18(double fHndmi, double QHAHUndmi, double nHAHUemmi)
        {
            double QHndmi = 0.0;
            if (nHAHUemmi > 0.01)
            {
                // The AHU efficiency must exceed 0.01, otherwise 0 is returned.
                QHndmi = fHndmi * (QHAHUndmi / nHAHUemmi);
            }
            return QHndmi;
        }

        // 14.19
        public static double Formule14punt19(double ra, double ca, double qHAHUve, double THAHUsup, double dTHAHUfans, double THAHUmix, double tmi)
        {
            double QHAHUsi = 0.0;
            // ra × ca / 1000 times the flow and the temperature difference of supply, less the fan
            // rise, over the mix.
            QHAHUsi = ((ra * ca )/ 1000d) * qHAHUve * (THAHUsup - dTHAHUfans - THAHUmix) * tmi;
            return QHAHUsi;
        }

        // 14.20
        public static double Formule14punt20(double fHAHUmix, double THAHUreturn, double Temi)
        {
            double THAHUmix = 0.0;
            // Linear mix of return and outdoor temperature: fHAHUmix 0.7, return 20 and outdoor 0
            // give 14. Formule17punt11 has the same form for cooling.
            THAHUmix = fHAHUmix * THAHUreturn + (1 - fHAHUmix) * Temi;
            return THAHUmix;
        }

        // 14.22
        public static double Formule14punt22(double TintsetH, double THAHUsupmi, double Temi)
        {
            double fHAHUsupi = 0.0;
            if (TintsetH - Temi > 0.001)
            {
                // The setpoint must exceed Temi by more than 0.001; otherwise 0 is returned.
                fHAHUsupi = (TintsetH - THAHUsupmi) / (TintsetH - Temi);
            }
            return fHAHUsupi;
        }

        // 14.23
        public static double Formule14punt23(double QHsolsimi)
        {
            double QHgensolsimi = QHsolsimi;
            return QHgensolsimi;
        }

        // 14.24
        public static double Formule14punt24(double fPVTth, double QHsolsimi)
        {
            double QHgensolsimi = 0.0;
            QHgensolsimi = fPVTth * QHsolsimi;
            return QHgensolsimi;
        }

        // 14.26
        public static double Formule14punt26(double FHgensigpref, double PHgensigi, double PHgensigiSom)
        {
            double fHgensigpref = 0.0;
            // Splits the non-preferred share 1 − FHgensigpref by each generator's power fraction.
            // FHgensigpref 0.4 with 10 out of 40 gives 0.15.
            if (PHgensigiSom > 0.1)
            {
                fHgensigpref = (1 - FHgensigpref) * (PHgensigi / PHgensigiSom);
            }
            return fHgensigpref;
        }

        //14.27
        public static double Formule14punt27(double FHgensigpref, double Nnpref)
        {
            double nHgensigpref = 0.0;
            // Equal split of the same share over Nnpref generators; an Nnpref of 0.1 or less gives
            // 0.
            if (Nnpref > 0.1)
            {
                nHgensigpref = (1 - FHgensigpref) / Nnpref;
            }
            return nHgensigpref;
        }

        // 14.28a
        public static double Formule14punt28a(double FHgensigi, double fPdelgici, double nHgensigi)
        {
            double nHgensiNpref = 0.0;
            if (nHgensigi > 0.01)
            {
                nHgensiNpref = FHgensigi * fPdelgici / nHgensigi;
            }
            return nHgensiNpref;
        }

        // 14.28
        public static double Formule14punt28(double nHgensigprefgem, double nHgensiNprefgem)
        {
            double nHgengpref = 0.0;
            // Reciprocal of the summed weighted terms; a sum of 0.01 or less gives 0.
            if (nHgensigprefgem + nHgensiNprefgem > 0.01)
            {
                nHgengpref = 1d / (nHgensigprefgem + nHgensiNprefgem);
            }
            return nHgengpref;
        }

        // 14.29
        public static double Formule14punt29(double PHgengpref, double PHemsi)
        {
            double fHelpref = 0.0;
            // The ratio is capped at 1 after the guard: PHgengpref 8 and PHemsi 5 give 1.6,
            // clamped to 1.
            if (PHemsi > 0.1)
            {
                fHelpref = PHgengpref / PHemsi;
            }
            if (fHelpref > 1.0)
            {
                fHelpref = 1.0;
            }
            return fHelpref;
        }

        // 14.30
        public static double Formule14punt30(double QHdisnrensi)
        {
            double QHdissi = 0.0;
            // Formule14punt40 performs the same division by 4000.
            QHdissi = QHdisnrensi / 4000d;
            return QHdissi;
        }

        //14.31
        public static double Formule14punt31(double PHauxpuhd, double tHauxpuhdmi, double PHauxpuad, double tHauxpuadmi)
        {
            double WHauxooc = 0.0;
            WHauxooc = PHauxpuhd * tHauxpuhdmi + PHauxpuad * tHauxpuadmi;
            return WHauxooc;
        }

        // 14.32
        public static double Formule14punt32(double PHauxpuhdspec, double Agzitot)
        {
            double PHauxpuhd = 0.0;
            PHauxpuhd = PHauxpuhdspec * Agzitot;
            return PHauxpuhd;
        }

        // 14.33
        public static double Formule14punt33(double PHauxpuadspec, double Agzitot)
        {
            double PHauxpuad = 0.0;
            PHauxpuad = PHauxpuadspec * Agzitot;
            return PHauxpuad;
        }

        // 14.35
        public static double Formule14punt35(double QHdisnrensimi, double PHgensi, double tmi)
        {
            double tHauxpuhdmi = 0.0;
            // Runtime estimate capped at half the period. QHdisnrensimi 4000, PHgensi 10 and tmi
            // 720 give 4000 / 10000 × 3.5 = 1.4, below the cap of 360. A PHgensi of 0.1 or less
            // returns 0.
            if (PHgensi > 0.1)
            {
                tHauxpuhdmi = (QHdisnrensimi / (1000.0 * PHgensi)) * 3.5;
                double tHauxpuhdcirc = tmi / 2.0;
                if (tHauxpuhdmi > tHauxpuhdcirc)
                {
                    tHauxpuhdmi = tHauxpuhdcirc;
                }
            }
            return tHauxpuhdmi;
        }

        // 14.36 en 14.37
        public static double Formule14punt36(double tmi, double fHauxpuhdctr)
        {
            // Formule14punt37 computes the same product; only the parameter names differ.
            double tHauxpuadmi = tmi * fHauxpuhdctr;
            return tHauxpuadmi;
        }
        public static double Formule14punt37(double tmi, double fHauxpuadctr)
        {
            double tHauxpuadmi = tmi * fHauxpuadctr;
            return tHauxpuadmi;
        }

        // 14.38
        public static double Formule14punt38(double PHauxgene, double tmi, double PHauxgenvspec, double PHauxgenspspec, double PHgengi, double tongimi)
        {
            double WHgenauxgi = 0.0;
            // The fixed power runs for the whole tmi; the specific parts scale with generator
            // power and run only for tongimi.
            WHgenauxgi = PHauxgene * tmi + (PHauxgenvspec + PHauxgenspspec) * PHgengi * tongimi;
            return WHgenauxgi;
        }

        // 14.39
        public static double Formule14punt39(double QHdissimi, double FHgensigimi, double PHgengi, double fHgenctrgi, double tmi)
        {
            double tongimi = 0.0;
            // to avoid division by zero
            if (PHgengi > 0.1 && fHgenctrgi > 0.1)
            {
                // Both PHgengi and fHgenctrgi must exceed 0.1, and the factor 1.1 raises the
                // on-time by a tenth.
                tongimi = QHdissimi * FHgensigimi * 1.1 / (1000.0 * PHgengi * fHgenctrgi);
            }
            return tongimi;
        }

        // 14.40
        public static double Formule14punt40(double QHdisnrensi)
        {
            double QHdissi = 0.0;
            QHdissi = QHdisnrensi / 4000d;
            return QHdissi;
        }

        // 16.1
        public static double Formule16punt1(double Wl, double Wp)
        {
            double Wel = 0.0;
            // Sum of the two parts times 3.6.
            Wel = (Wl + Wp) * 3.6;
            return Wel;
        }

        // 16.2
        public static double Formule16punt2(double Pn, double FC, double tD, double FoD, double FD, double tN, double FoN)
        {
            double Wl = 0.0;
            // Night hours tN carry only FoN, while day hours also take the daylight factor FD; the
            // sum is divided by 1000.
            Wl = Pn * FC * (tD * FoD * FD + tN * FoN) / 1000.0;
            return Wl;
        }

        // 16.3
        public static double Formule16punt3(double ep, double Ag)
        {
            double Pn = 0.0;
            Pn = ep * Ag;
            return Pn;
        }

        // 16.4
        public static double Formule16punt4a(double Ag)
        {
            double PnD = 0.0;
            const int Constante5 = 5;

            // Fixed 5 per unit area. Formule16punt4b uses 2.5, so it returns half as much for the
            // same Ag.
            PnD = Constante5 * Ag;
            return PnD;
        }
        public static double Formule16punt4b(double Ag)
        {
            double PnD = 0.0;
            const double Constante2punt5 = 2.5;
            PnD = Constante2punt5 * Ag;
            return PnD;
        }

        // 16.5a
        public static double Formule16punt5a()
        {
            // Takes no inputs and returns 0; Formule16punt5b is the same.
            double FC = 0.0;
            return FC;
        }

        // 16.5b
        public static double Formule16punt5b()
        {
            double FC = 0.0;
            return FC;
        }

        // 16.6
        public static double Formule16punt6(double Pnarmature)
        {
            double Pn = Pnarmature;
            return Pn;
        }

        // 16.7
        public static double Formule16punt7(double Pnspec, double Ag)
        {
            double Pn = 0.0;
            Pn = Pnspec * Ag;
            return Pn;
        }

        // 16.8
        public static double Formule16punt8(double FDart0)
        {
            double FDart = 0.0;
            FDart = FDart0;
            return FDart;
        }

        // 16.9
        public static double Formule16punt9(double FDdayl, double fdayl, double FDart)
        {
            double FD = 0.0;
            // Blend of daylight and artificial factors by fdayl: FDdayl 0.6, FDart 1 and fdayl
            // 0.25 give 0.15 + 0.75 = 0.9.
            FD = FDdayl * fdayl + FDart * (1 - fdayl);
            return FD;
        }

        // 16.10
        public static double Formule16punt10(double Adayl, double Ag)
        {
            double fdayl = 0.0;
            // Share of area with daylight, capped at 1 when Adayl exceeds Ag and floored at 0 for
            // negative ratios. The ratio has no guard on Ag, so Adayl and Ag both 0 give NaN,
            // which fails the floor test and is returned.
            if (Adayl <= Ag)
            {
                fdayl = Adayl / Ag;
                if (fdayl < 0)
                {
                    fdayl = 0.0;
                }
            }
            else
            {
                fdayl = 1.0;
            }
            return fdayl;
        }


        // 17.1
        public static double Formule17punt1(double QCndzian, double nCgenSC)
        {
            double QCndsizian = 0.0;
            // The generator factor must exceed 0.1, otherwise 0 is returned.
            if (nCgenSC > 0.1)
            {
                QCndsizian = QCndzian / nCgenSC;
            }
            return QCndsizian;
        }

        // 17.4
        public static double Formule17punt4(double QCdisnrensimi, double FCgensigimi, double nCgensigimi)
        {
            double QCdissimi = 0.0;
            // to avoid division by zero
            if (nCgensigimi > 0.1)
            {
                QCdissimi = QCdisnrensimi * FCgensigimi / nCgensigimi;
            }
            return QCdissimi;
        }

        // 17.5
        public static double Formule17punt5(double QCdissimi, double QCrensimi)
        {
            double QCrajsimi = 0.0;
            QCrajsimi = QCdissimi - QCrensimi;
            if (QCrajsimi < 0)
            {
                QCrajsimi = 0.0;
            }
            return QCrajsimi;
        }

        // 17.6
        public static double Formule17punt6(double QCemsimi, double QCAHUsimi, double nCdissimi, double Qdhumndsimi, double nCdisextsimi, double nCdisdistantsimi)
        {
            double QCemsizimi = 0.0;
            // All three efficiencies must exceed 0.01, or the whole result is 0. The
            // dehumidification term is divided only by the external and distant efficiencies.
            if (nCdissimi > 0.01 && nCdisextsimi > 0.01 && nCdisdistantsimi > 0.01)
            {
                QCemsizimi = (QCemsimi + QCAHUsimi) / nCdissimi + Qdhumndsimi / (nCdisextsimi * nCdisdistantsimi);
            }
            return QCemsizimi;
        }

        // 17.7
        public static double Formule17punt7(double QCndsizimi, double nCemsizimi)
        {
            double QCndsizizimi = 0.0;
            if (nCemsizimi > 0.01)
            {
                QCndsizizimi = QCndsizimi / nCemsizimi;
            }
            return QCndsizizimi;
        }

        // 17.8
        public static double Formule17punt8(double nCdisint, double nCdisext, double nCdisdistant)
        {
            double nCdissimi = 0.0;
            nCdissimi = nCdisint * nCdisext * nCdisdistant;
            return nCdissimi;
        }

        // 17.9
        public static double Formule17punt9(double fCndzimi, double QCsensAHUndsiahimi, double nCAHUemsiahimi)
        {
            double fCndzisiahimi = 0.0;
            if (nCAHUemsiahimi > 0.01)
            {
                // The factor 1.1 enlarges the AHU term before the division.
                fCndzisiahimi = fCndzimi * (1.1 * QCsensAHUndsiahimi / nCAHUemsiahimi);
            }
            return fCndzisiahimi;
        }

        // 17.10
        public static double Formule17punt10(double ra, double ca, double qCAHUvemnsiahimi, double TCAHUmixsiahimi, double TCAHUsupsiahimi, double dTCAHUfanssiahi, double tmi)
        {
            double QCsensAHUsiahimi = 0.0;
            // Here the supply temperature less the fan rise is subtracted from the mix
            // temperature, the reverse order of Formule14punt19.
            QCsensAHUsiahimi = (ra * ca / 1000d) * qCAHUvemnsiahimi * (TCAHUmixsiahimi - (TCAHUsupsiahimi - dTCAHUfanssiahi)) * tmi;
            return QCsensAHUsiahimi;
        }

        // 17.11
        public static double Formule17punt11(double fCAHUmix, double TCAHUreturn, double Temi)
        {
            double TCAHUmixsiahimi = 0.0;
            TCAHUmixsiahimi = fCAHUmix * TCAHUreturn + (1 - fCAHUmix) * Temi;
            return TCAHUmixsiahimi;
        }

        // 17.13
        public static double Formule17punt13(double fdhumC, double QCndzimi)
        {
            double Qdhumndsimi = 0.0;
            Qdhumndsimi = fdhumC * QCndzimi;
            return Qdhumndsimi;
        }

        // 17.14
        public static double Formule17punt14(double TintsetC, double TCAHUsupmi, double Temi)
        {
            double fCAHUsupsiahimi = 0.0;
            if (TintsetC - Temi > 0.0001)
            {
                // The setpoint must exceed Temi by more than 0.0001; otherwise 0 is returned.
                fCAHUsupsiahimi = (TintsetC - TCAHUsupmi) / (TintsetC - Temi);
            }
            return fCAHUsupsiahimi;
        }


        // 17.18
        public static double Formule17punt18 (double FCgensigpref, double PCgensigi, double PCgensitot, double PCgensigpref)
        {
            double fCgensigpref = 0.0;
            // Divides by total power minus the preferred generator's own power. FCgensigpref 0.5,
            // PCgensigi 10, total 50 and preferred 30 give 0.5 × 10 / 20 = 0.25.
            if (PCgensitot - PCgensigpref > 0.1)
            {
                fCgensigpref = (1 - FCgensigpref) * (PCgensigi / (PCgensitot - PCgensigpref));
            }
            return fCgensigpref;
        }

        // 17.20
        public static double Formule17punt20(double QCdisnrensian, double tCongenan)
        {
            double QCdissian = 0.0;
            // No threshold: a tCongenan of 0 gives infinity or NaN under double arithmetic.
            QCdissian = QCdisnrensian / (1000.0 * tCongenan);
            return QCdissian;
        }

        // 17.22
        public static double Formule17punt22 (double PCgensigpref, double PCgensitot)
        {
            double fCgenargpref = 0.0;
            if (PCgensitot > 0.1)
            {
                // Preferred share of total power; a total of 0.1 or less gives 0.
                fCgenargpref = PCgensigpref / PCgensitot;
            }
            return fCgenargpref;
        }

        // 17.23
        public static double Formule17punt23(double nCgensigi, double Pinsigi)
        {
            double PCaggi = 0.0;
            PCaggi = nCgensigi * Pinsigi;
            return PCaggi;
        }

        // 17.24
        public static double Formule17punt24(double PCgenAKM)
        {
            double PCgengi = 0.0;
            PCgengi = PCgenAKM;
            return PCgengi;
        }

        // 17.25
        public static double Formule17punt25(double dTsto, double Fsto)
        {
            double clegi = 0.0;
            clegi = 4180.0 * dTsto * Fsto;
            return clegi;
        }

        // 17.26
        public static double Formule17punt26(double fCngenctr, double PCauxngenspec, double Agzitot, double tConmi)
        {
            double PCgenauxgi = 0.0;
            PCgenauxgi = fCngenctr * PCauxngenspec * Agzitot * tConmi;
            return PCgenauxgi;
        }

        // 17.27
        public static double Formule17punt27(double QCdisnrensimi, double PCgensitot)
        {
            double tCongenimi = 0.0;
            // to avoid division by zero
            if (PCgensitot > 0.1)
            {
                // Running time is demand over 1000 times power; a power of 0.1 or less gives 0.
                tCongenimi = QCdisnrensimi / (1000.0 * PCgensitot);
            }
            return tCongenimi;
        }
        
        // 17.28
        public static double Formule17punt28(double PCauxgenspecgi, double PCgensourcegi, double tConmi, double PCgenauxgi, double tmi)
        {
            double WCgenauxgi = 0.0;
            // The specific part runs for tConmi and the fixed part for the whole tmi.
            // Formule17punt29 charges both parts for tmi.
            WCgenauxgi = PCauxgenspecgi * PCgensourcegi * tConmi + PCgenauxgi * tmi;
            return WCgenauxgi;
        }
        
        // 17.29
        public static double Formule17punt29 (double PCauxgenspecgi, double PCgensourcegi, double PCgenauxgi, double tmi)
        {
            double WCgenauxgiOC = 0.0;
            WCgenauxgiOC = (PCauxgenspecgi * PCgensourcegi + PCgenauxgi) * tmi;
            return WCgenauxgiOC;
        }

        // 17.30
        public static double Formule17punt30 (double PCgengi,double nCgengi)
        {
            double epsilonelpc = 0.0;
            if (nCgengi > 0.01)
            {
                // nCgengi 3 gives PCgengi × 4 / 3; a value of 0.01 or less returns 0.
                epsilonelpc = PCgengi * ((1 + nCgengi) / nCgengi);
            }
            return epsilonelpc;
        }

        // 17.31
        public static double Formule17punt31(double QCndjuliorzi, double Htradjjuliorzi, double Hveadjjuliorzi, double tjuli)
        {
            double MaandkouteWerkingsmand = 0.0;
            // to avoid division by zero
            double denom =  Htradjjuliorzi + Hveadjjuliorzi;
            // Both the summed coefficient and tjuli must exceed 0.1.
            if (denom > 0.1 && tjuli > 0.1)
            {
                MaandkouteWerkingsmand = QCndjuliorzi / (denom * (tjuli));
            }
            return MaandkouteWerkingsmand;
        }

        // 18.2
        public static double Formule18punt2abcd(double FHgensigi, double Qhumndzi, double nHgensigi)
        {
            double Qhumndsizi = 0.0;

            // to avoid division by zero
            if (nHgensigi > 0.01)
            {
                // The efficiency must exceed 0.01, otherwise 0 is returned.
                Qhumndsizi = FHgensigi * Qhumndzi / nHgensigi;
            }
            return Qhumndsizi;
        }

        // 18.3
        public static double Formule18punt3(double Qhumndzimi)
        {
            double QHdisnrensimi = Qhumndzimi;
            return QHdisnrensimi;
        }

        // 18.4
        public static double Formule18punt4(double fhummi, double nhumzi, double qvehummizi, double Xhumzi)
        {
            double Whumsizi = 0.0;
            // Factor 9.5 times the share 1 − nhumzi, so an nhumzi of 1 gives 0.
            Whumsizi = 9.5 * fhummi * (1 - nhumzi) * qvehummizi * Xhumzi;
            return Whumsizi;
        }

        // 18.7
        public static double Formule18punt7(double fghumzi, double qvesyszi)
        {
            double Xhumzi = 0.0;
            Xhumzi = fghumzi * qvesyszi;
            return Xhumzi;
        }

        // 19.3
        public static double Formule19punt3(double QWdisnrensimi, double FWgensigimi, double nWgensigimi)
        {
            double QWdissimi = 0.0;

            // to avoid division by zero
            if (nWgensigimi > 0.01)
            {
                QWdissimi = QWdisnrensimi * FWgensigimi / nWgensigimi;
            }
            return QWdissimi;
        }

        // 19.4
        public static double Formule19punt4(double QWdissimi, double QWrensimi)
        {
            double QWrajsimi = 0.0;
            QWrajsimi = QWdissimi - QWrensimi;
            if (QWrajsimi < 0)
            {
                QWrajsimi = 0.0;
            }
            return QWrajsimi;
        }

        // 19.5
        public static double Formule19punt5(double QWemsimi, double nWdissimi)
        {
            double QWemsizimi = 0.0;

            // to avoid division by zero
            if (nWdissimi > 0.01)
            {
                QWemsizimi = QWemsimi / nWdissimi;
            }
            return QWemsizimi;
        }

        // 19.6a
        public static double Formule19punt6a(double FWzisi, double QWndzimi, double nWemzimi)
        {
            double QWndsizizimi = 0.0;
            
            if (nWemzimi > 0.01)
            {
                QWndsizizimi = FWzisi * QWndzimi / nWemzimi;
            }
            return QWndsizizimi;
        }

        // 19.6b
        public static double Formule19punt6b(double QWemsizitotmi, double QWrcddsimi, double QWrcdusimi)
        {
            double QWrensimi = 0.0;
            // No floor is applied, so recoveries above the emitted amount give a negative value.
            QWrensimi = QWemsizitotmi - QWrcddsimi - QWrcdusimi;
            return QWrensimi;
        }

        // 19.11
        public static double Formule19punt11(double QWndspec,double NWzi, double Agzi, double tmi, double tan)
        {
            double QWndsoctweetriooggang = 0.0;
            // to avoid division by zero
            if (tan > 0.1)
            {
                // Takes the tmi / tan share of the amount; a tan of 0.1 or less gives 0.
                // Formule19punt12 scales in the same way.
                QWndsoctweetriooggang = QWndspec * (1.28 * NWzi + 0.01 * Agzi) * (tmi / tan);
            }
            return QWndsoctweetriooggang;
        }

        // 19.11a
        public static double Formule19punt11a(double QWndspec, double NWzi, double Agzi)
        {
            double QWndsojaarenopgang = 0.0;
            // Yearly form of Formule19punt11: the bracket is scaled by 1000 and divided by the
            // fixed 76467.5.
            QWndsojaarenopgang = QWndspec * ((1.28 * NWzi + 0.01 * Agzi) * 1000.0) / 76467.5;
            return QWndsojaarenopgang;
        }
        // 19.12
        public static double Formule19punt12(double QWndusitot, double tmi, double tan)
        {
            double QWndusizitot = 0.0;
            // to avoid division by zero
            if (tan > 0.1)
            {
                QWndusizitot = QWndusitot * (tmi / tan);
            }
            return QWndusizitot;
        }

        // 19.16
        public static double Formule19punt16(double CWndb, double nWemb, double CWndk, double nWemk)
        {
            double CWndbk = 0.0;
            // Series combination of two parts. CWndb 2 over nWemb 0.8 is 2.5, and CWndk 1 over
            // nWemk 0.5 is 2, giving 1 / 4.5 ≈ 0.222. Any of the four inputs at 0.01 or less makes
            // the result 0.
            if (CWndb > 0.01 && nWemb > 0.01 && CWndk > 0.01 && nWemk > 0.01)
            {
                double bdeel = CWndb / nWemb;
                double kdeel = CWndk / nWemk;
                CWndbk = 1.0 / (bdeel + kdeel);
            }
            return CWndbk;
        }

        // 19.17
        public static double Formule19punt17(double nWdisintext, double nWdisconv, double nWdisdistant)
        {
            double nWdissimi = 0.0;
            nWdissimi = nWdisintext * nWdisconv * nWdisdistant;
            return nWdissimi;
        }

        // 19.18
        public static double Formule19punt18(double QWemsian, double QWdisintextlsan)
        {
            double nWdisintext = 0.0;
            // Share of emitted heat in emitted plus loss. Formule19punt18b inverts it: QWemsian 80
            // and loss 20 give 0.8 here, and (1 / 0.8 − 1) × 80 recovers 20 there.
            if (QWemsian + QWdisintextlsan > 0.01)
            {
                nWdisintext = QWemsian / (QWemsian + QWdisintextlsan);
            }
            return nWdisintext;
        }

        // 19.18b
        public static double Formule19punt18b(double nWdisintextsi, double QWemsian)
        {
            double QWdisintextlsan = 0.0;
            if (nWdisintextsi > 0.01)
            {
                QWdisintextlsan = (1.0 / nWdisintextsi - 1.0) * QWemsian;
            }
            return QWdisintextlsan;
        }

        // 19.19
        public static double Formule19punt19(double QWemsimi)
        {
            double QWdissimi = 0.0;
            QWdissimi = QWemsimi;
            return QWdissimi;
        }

        // 19.20
        public static double Formule19punt20(double Lj, double Uj, double TWcirc, double TWambj, double fx, double fon, double ton, double QWdislsoffj)
        {
            double QWdisintextlsan = 0.0;

            // to avoid division by zero
            if (fx > 0.1)
            {
                // The running loss is scaled by fon × ton / fx, then the off-state loss is added
                // unchanged. An fx of 0.1 or less drops both terms, giving 0.
                double QWdislsonj = Lj * Uj * (TWcirc - TWambj);
                double waarde1 = fon * ton / fx;
                QWdisintextlsan = QWdislsonj * waarde1 + QWdislsoffj;
            }
            return QWdisintextlsan;
        }

        // 19.22
        public static double Formule19punt22(double Cw, double rw, double Vw, double Cm, double rm, double Vm, double TWcirc, double TWambj)
        {
            double QWdislsbckmi = 0.0;
            double waardeA = Cw * rw * Vw + Cm * rm * Vm;
            double waardeB = TWcirc - TWambj;
            // 10.0e-7 equals 1e-6, so the heat content times the temperature difference is taken
            // 365 times and scaled by one millionth.
            QWdislsbckmi = waardeA * waardeB * 365.0 * 10.0e-7;
            return QWdislsbckmi;
        }

        // 19.23
        public static double Formule19punt23(double Lj, double dinj)
        {
            double Vbkj = 0.0;
            // Inner bore volume from length and inner diameter, π d² / 4. Formule19punt24 takes
            // the ring between the outer and inner diameters.
            Vbkj = Lj * (dinj * dinj) * (Math.PI / 4.0);
            return Vbkj;
        }

        // 19.24
        public static double Formule19punt24(double Lj, double duitj, double dinj)
        {
            double Vmlj = 0.0;
            Vmlj = Lj * (duitj * duitj - dinj * dinj) * (Math.PI / 4.0);
            return Vmlj;
        }

        // 19.25
        public static double Formule19punt25(double Lj, double QWdislsspecj, double fon, double QWdislsoffj)
        {
            double QWdisrcddonj = 0.0;
            QWdisrcddonj = Lj * QWdislsspecj * fon + QWdislsoffj;
            return QWdisrcddonj;
        }

        // 19.28
        public static double Formule19punt28(double CWndsh, double QWndd, double nWshrcd, double CWshrcdT, double CWshrcdconf)
        {
            double QWdisrcddind = 0.0;
            QWdisrcddind = CWndsh * QWndd * nWshrcd * CWshrcdT * CWshrcdconf;
            return QWdisrcddind;
        }

        // 19.29
        public static double Formule19punt29(double CWndsh, double QWndu, double nWshrcd, double CWshrcdT, double CWshrcdconf)
        {
            double QWdisrcduin = 0.0;
            QWdisrcduin = CWndsh * QWndu * nWshrcd * CWshrcdT * CWshrcdconf;
            return QWdisrcduin;
        }

        // 19.30
        public static double Formule19punt30(double QWsolsimi, double QWbulsstosimi)
        {
            // No floor is applied here, unlike the clamp in Formule19punt31.
            double QWbgebsimi = QWsolsimi - QWbulsstosimi;
            return QWbgebsimi;
        }

        // 19.31
        public static double Formule19punt31(double QWsol45zuidan, double Fshobx, double Isolmi, double tmi, double Isol45zuidan, double tan)
        {
            double QWbgebwpzi = 0.0;
            // to avoid division by zero
            if (Isol45zuidan > 0.1 && tan > 0.1)
            {
                // Scales the reference yield by this period's irradiation over the reference
                // irradiation. Both denominators must exceed 0.1, and a negative result is set to
                // 0.
                double pom1 = Fshobx * Isolmi * tmi;
                double pom2 = Isol45zuidan * tan;
                QWbgebwpzi = QWsol45zuidan * (pom1 / pom2);
                if (QWbgebwpzi < 0.0) // mag niet negatief worden
                {
                    QWbgebwpzi = 0.0;
                }
            }
            return QWbgebwpzi;
        }

        // 19.32
        public static double Formule19punt32(double QL)
        {
            double QWbgebdistant = QL; // aanname: zelfde als in formule16.1
            return QWbgebdistant;
        }

        // 19.33
        public static double Formule19punt33(double QWdissian, double Qauxnet, double QWbulsstosimi)
        {
            double QWbgebauxsimi = 0.0;
            QWbgebauxsimi = QWdissian - Qauxnet + QWbulsstosimi;
            return QWbgebauxsimi;
        }

        // 19.35
        public static double Formule19punt35(double Vbu, double Tset, double Teavg, double tmi)
        {
            double QWdisbulsstosimi = 0.0;
            // Formule19punt36 uses the same 0.0096 factor but halves Tset before subtracting
            // Teavg.
            QWdisbulsstosimi = Vbu * 0.0096 * (Tset - Teavg) * tmi;
            return QWdisbulsstosimi;
        }

        // 19.36
        public static double Formule19punt36(double Vbu, double Tset, double Teavg, double tmi)
        {
            double QWdiswbozimi = 0.0;
            QWdiswbozimi = Vbu * 0.0096 * (0.5 * Tset - Teavg) * tmi;
            return QWdiswbozimi;
        }

        // 19.37
        public static double Formule19punt37(double QWdissian, double Twarm, double Tkoud, double Vbu)
        {
            double Twbzian = 0.0;

            // to avoid division by zero
            if (Vbu > 0.1)
            {
                // Turns the loss into a temperature rise above Tkoud, scaled by the warm–cold
                // spread over Vbu. A Vbu of 0.1 or less returns 0, not Tkoud.
                Twbzian = (QWdissian * 1000000 / 7.665e7) * ((Twarm - Tkoud) / Vbu) + Tkoud;
            }
            return Twbzian;
        }

        // 19.38
        public static double Formule19punt38(double FPVTth, double QWsolsimi, double QWbulsstosimi)
        {
            double QWgensolsimi = 0.0;
            QWgensolsimi = FPVTth * QWsolsimi - QWbulsstosimi;
            return QWgensolsimi;
        }

        // 19.39
        public static double Formule19punt39(double QWdisnrenmi)
        {
            double QWdisnrenimi = QWdisnrenmi;
            return QWdisnrenimi;
        }

        // 19.40
        public static double Formule19punt40(double cWgen, double nWgen)
        {
            double QWgenplsimi = 0.0;
            QWgenplsimi = cWgen * nWgen;
            return QWgenplsimi;
        }

        // 19.41
        public static double Formule19punt41(double QWdisnrenan, double FWgengpref)
        {
            double QWdisnrenboil = 0.0;
            QWdisnrenboil = QWdisnrenan * (1.0 - FWgengpref);
            return QWdisnrenboil;
        }

        // 19.42
        public static double Formule19punt42(double FWgengpref)
        {
            double fWgenopwekpreb = 0.0;
            // Complement of the preferred share: FWgengpref 0.3 gives 0.7.
            fWgenopwekpreb = 1.0 - FWgengpref;
            return fWgenopwekpreb;
        }

        // 19.43
        public static double Formule19punt43(double QWdisnrenan, double nWgen0gi, double QWgenstolsan, double QWgenplsan)
        {
            double fWgenpref = 0.0;
            double waarde1 = QWdisnrenan + QWgenstolsan + QWgenplsan;
            if (waarde1 > 0.1)
            {
                // Preferred efficiency weighted by demand over demand plus storage and standby
                // losses. Formule19punt45 has the same form with nWgengen.
                fWgenpref = QWdisnrenan * nWgen0gi / waarde1;
            }
            return fWgenpref;
        }

        // 19.44
        public static double Formule19punt44(double nWgensto, double nWgen0gi)
        {
            double nWgenopwekng0gi = 0.0;
            nWgenopwekng0gi = nWgensto * nWgen0gi;
            return nWgenopwekng0gi;
        }

        // 19.43 en 19.44b
        public static double Formule19punt43en44b(double QWdisnrenan, double nWgensto)
        {
            double QWgenstolsan = 0.0;
            // to avoid division by zero
            if (nWgensto > 0.1)
            {
                // Storage loss implied by the efficiency: 100 at 0.8 gives 125 − 100 = 25. An
                // efficiency of 0.1 or less gives 0.
                QWgenstolsan = QWdisnrenan / nWgensto - QWdisnrenan;
            }
            return QWgenstolsan;
        }

        // 19.45
        public static double Formule19punt45(double QWdisnrenan, double nWgengen, double QWgenstolsan, double QWgenplsan)
        {
            double fWgensupgengpref = 0.0;

            double waarde = QWdisnrenan + QWgenstolsan + QWgenplsan;
            // to avoid division by zero
            if (waarde > 0.1)
            {
                fWgensupgengpref = QWdisnrenan * nWgengen / waarde;
            }
            return fWgensupgengpref;
        }

        // 19.45b
        public static double Formule19punt45b(double nWgensto, double nWgengen)
        {
            double nWgengensupgengpref = 0.0;
            nWgengensupgengpref = nWgensto * nWgengen;
            return nWgengensupgengpref;
        }

        // 19.46
        public static double Formule19punt46a(double FWgengi, double fPdelgici, double nWgen0gi)
        {
            double nWgengi = 0.0;
            // to avoid division by zero
            if (nWgen0gi > 0.01)
            {
                // nWgen0gi must exceed 0.01, otherwise 0 is returned.
                nWgengi = FWgengi * fPdelgici / nWgen0gi;
            }
            return nWgengi;
        }

        // 19.46
        public static double Formule19punt46(double nWgensigprefgem, double nWgensiNprefgem)
        {
            double nWgengpref = 0.0;
            // to avoid division by zero
            if (nWgensigprefgem + nWgensiNprefgem > 0.01)
            {
                // Reciprocal of the summed terms; a sum of 0.01 or less gives 0.
                nWgengpref = 1.0 / (nWgensigprefgem + nWgensiNprefgem);
            }
            return nWgengpref;
        }

        // 19.47
        public static double Formule19punt47(double PWgengpref, double QWdisnrenan, double QWgenstolsan, double QWgenplsan)
        {
            double fWpref = 0.0;

            double waarde = QWdisnrenan + QWgenstolsan + QWgenplsan;
            // to avoid division by zero
            if (waarde > 0.1)
            {
                // Power times the fixed 0.75 × 31540 over total demand, capped at 1.
                // Formule19punt48 instead uses demand alone in the denominator and multiplies by
                // nWgensto.
                fWpref = 0.75 * PWgengpref * 31540.0 / waarde;
            }
            if (fWpref >= 1.0)
            {
                fWpref = 1.0;
            }
            return fWpref;
        }

        // 19.48
        public static double Formule19punt48(double PWgengpref, double nWgensto, double QWdisnrenan)
        {
            double fWpref = 0.0;
            // to avoid division by zero
            if (QWdisnrenan > 0.1)
            {
                fWpref = 0.75 * PWgengpref * 31540.0 * nWgensto / QWdisnrenan;
            }
            if (fWpref >= 1.0)
            {
                fWpref = 1.0;
            }
            return fWpref;
        }

        // 19.49
        public static double Formule19punt49(double FWgengpref, double Nnpref)
        {
            double nWpref = 0.0;
            // to avoid division by zero
            if (Nnpref > 0.1)
            {
                // Equal split of the non-preferred share; an Nnpref of 0.1 or less gives 0.
                nWpref = (1.0 - FWgengpref) / Nnpref;
            }
            return nWpref;
        }

        // 19.50
        public static double Formule19punt50(double TWsto, double TWambsto, double dTstosb, double Qstosbj)
        {
            double QWstolsan = 0.0;
            // to avoid division by zero
            if (dTstosb > 0.1)
            {
                // Scales Qstosbj by the ratio of the actual temperature difference to dTstosb,
                // then by 365 × 3600 × 0.001. A dTstosb of 0.1 or less gives 0.
                QWstolsan = (TWsto - TWambsto) / dTstosb * Qstosbj * 365.0 * 3600.0 * 0.001;
            }
            return QWstolsan;
        }

        // 19.51
        public static double Formule19punt51(double Asto, double asto, double TWsto, double TWambsto)
        {
            double QWstoplsan = 0.0;
            QWstoplsan = Asto * asto * (TWsto - TWambsto) * 24.0 * 0.001;
            return QWstoplsan;
        }

        // 19.52a and b
        public static double Formule19punt52a(double Lj, double Uj, double TWcirc, double TWambj, double tonj, double fx)
        {
            double WWsollsi = 0.0;

            // to avoid division by zero
            if (fx > 0.1)
            {
                // Same running-loss form as Formule19punt20, without the off-state term.
                WWsollsi = Lj * Uj * ((TWcirc - TWambj) * tonj / fx);
            }
            return WWsollsi;
        }

        // 19.52b
        public static double Formule19punt52b(double PHE)
        {
            double WWsol = 0.0;
            WWsol = PHE * 31.536;
            return WWsol;
        }

        // 19.53
        public static double Formule19punt53(double PHEspec, double PHEnom)
        {
            double PHE = 0.0;
            PHE = PHEspec * PHEnom;
            return PHE;
        }

        // 19.54
        public static double Formule19punt54(double WWdisauxp, double tmi, double WWdisauxthmi)
        {
            double WWdisauxsimi = 0.0;
            // The power term is scaled by tmi / 31.536 before the thermal part is added.
            WWdisauxsimi = WWdisauxp * (tmi / 31.536) + WWdisauxthmi;
            return WWdisauxsimi;
        }

        // 19.55
        public static double Formule19punt55(double PWdispump, double fon)
        {
            double WWdispump = 0.0;
            WWdispump = PWdispump * fon * 31.536;
            return WWdispump;
        }

        // 19.56
        public static double Formule19punt56(double dppump, double epump, double QWdisintextlsan, double ton, double rhow, double cw, double dTW)
        {
            double fppump = 0.0;

            double waarde1 = ton * rhow * cw * dTW;
            // to avoid division by zero
            if (epump > 0.01 && waarde1 > 0.01)
            {
                // Both epump and the product in waarde1 must exceed 0.01.
                fppump = dppump / epump * (QWdisintextlsan / waarde1);
            }
            return fppump;
        }

        // 19.57
        public static double Formule19punt57(double L1, double R1, double L2, double R2)
        {
            double Thulp = 0.0;
            Thulp = L1 * R1 + L2 * R2;
            return Thulp;
        }

        // 19.58
        public static double Formule19punt58(double PWauxgene, double tmi, double PWauxgenvspec, double PWauxgenhsspec, double PWauxgenspspec, double QWdissimi, double FWgengi)
        {
            double WWgenauxgi = 0.0;
            // The 1.1 and 1/1000 factors apply only to the demand-dependent part.
            WWgenauxgi = PWauxgene * tmi + (PWauxgenvspec + PWauxgenhsspec + PWauxgenspspec) * QWdissimi * FWgengi * 1.1 / 1000.0;
            return WWgenauxgi;
        }

        // 19.59
        public static double Formule19punt59(double WWauxsolpumpan, double WWauxsoldefrostan)
        {
            double WWauxsolan = 0.0;
            WWauxsolan = WWauxsolpumpan + WWauxsoldefrostan;
            return WWauxsolan;
        }

        // 19.60
        public static double Formule19punt60(double Ppump, double Pctr)
        {
            double WWauxsolpumpan = 0.0;
            // Ppump is weighted by 2000 and Pctr by 8760, then the sum is scaled by 3600 / 1e6.
            // Ppump 0.05 and Pctr 0.005 give 3600 × 143.8 / 1e6 ≈ 0.518.
            WWauxsolpumpan = 3600.0 * (2000.0 * Ppump + 8760.0 * Pctr) / 1.0e6;
            return WWauxsolpumpan;
        }

        // 19.61
        public static double Formule19punt61(double Pdefrost, double tdefrost)
        {
            double WWauxsoldefrostan = 0.0;
            // deze invoer mag echter maximaal het product van 3600 * Pdefrost * 0,421 zijn
            WWauxsoldefrostan = Pdefrost * tdefrost * 3600.0 / 1.0e6;
            return WWauxsoldefrostan;
        }

        // 19.62
        public static double Formule19punt62(double Acol)
        {
            double Vsto = 0.0;
            // Acol 4 gives 33.
            Vsto = 25 + 2.0 * Acol;
            return Vsto;
        }

        // 20.1
        public static double Formule20punt1(double EprelHsichpan, double EprelWsichpan)
        {
            double EprelsichpinsoctH2017WTW = 0.0;
            EprelsichpinsoctH2017WTW = EprelHsichpan + EprelWsichpan;
            return EprelsichpinsoctH2017WTW;
        }

        // 20.2
        public static double Formule20punt2(double FHgensichpmi, double QHdisnrensimi, double Echpelsi, double Echpthsi)
        {
            double QHsolOC = 0.0;
            // to avoid division by zero
            if (Echpthsi > 0.01)
            {
                // Scales by the electric-to-thermal ratio; an Echpthsi of 0.01 or less gives 0.
                // Formule20punt3 has the same form for hot water.
                QHsolOC = FHgensichpmi * QHdisnrensimi * (Echpelsi / Echpthsi);
            }
            return QHsolOC;
        }

        // 20.3
        public static double Formule20punt3(double FWgensichp, double QWdisnrenan, double EWchpelsi, double EWchpthsi)
        {
            double QWsolOP = 0.0;
            // to avoid division by zero
            if (EWchpthsi > 0.01)
            {
                QWsolOP = FWgensichp * QWdisnrenan * (EWchpelsi / EWchpthsi);
            }
            return QWsolOP;
        }

        // 20.4
        public static double Formule20punt4(double FWgensichp, double QWdisnrenan, double QWgenstolsan, double QWgenplsan, double Echpelsi, double nWgen0sichp)
        {
            double QWsolbuf = 0.0;
            // to avoid division by zero
            if (nWgen0sichp > 0.01)
            {
                // Demand plus both loss terms is multiplied by the generator share before applying
                // the electric yield over efficiency.
                double waardeA = FWgensichp * (QWdisnrenan + QWgenstolsan + QWgenplsan);
                QWsolbuf = waardeA * (Echpelsi / nWgen0sichp);
            }
            return QWsolbuf;
        }

        // 20.5
        public static double Formule20punt5(double EprelPVi)
        {
            double EprelPVsinoct = 0.0;
            EprelPVsinoct = EprelPVi;
            return EprelPVsinoct;
        }

        // 20.6
        public static double Formule20punt6(double RFpvi, double Spvi, double Cspvi, double Qpviopv)
        {
            double CpvsiOPVi = 0.0;
            CpvsiOPVi = RFpvi * Spvi * Cspvi * Qpviopv / 1000.0;
            return CpvsiOPVi;
        }

        // 20.7
        public static double Formule20punt7(double Ppvi, double Apvi)
        {
            double CpvsiAPVi = 0.0;
            if (Apvi > 0.1)
            {
                // Per-area value; an Apvi of 0.1 or less gives 0.
                CpvsiAPVi = Ppvi / Apvi;
            }
            return CpvsiAPVi;
        }

        // 20.8
        public static double Formule20punt8(double Fshoban, double Apvi, double Isoltmian)
        {
            double Qpvimoan = 0.0;
            Qpvimoan = Fshoban * Apvi * Isoltmian;
            return Qpvimoan;
        }

        // 20.8b
        public static double Formule20punt8b(double Isolmi, double tmi)
        {
            double Isoltmian = 0.0;
            Isoltmian = Isolmi * tmi;
            return Isoltmian;
        }

        // bijlage C 1) Elektriciteitsbehoefte voor correctie erft
        public static double FormuleBijlageCpunt1(double A, double N, double B, double EHci, double fPdelci, double C, double Bnom)
        {
            double Dcorr = 0.0;
            // to avoid division by zero
            if (C > 0.01 && Bnom > 0.1)
            {
                // The division by C × Bnom applies only to the heating term. A × N is added
                // outside it, and the sum is scaled by 3.6.
                Dcorr = 3.6 * (A * N + (B * EHci) * fPdelci / (C * Bnom));
            }
            return Dcorr;
        }

        // bijlage C 2)
        public static double FormuleBijlageCpunt2(double qele0)
        {
            double qele = 0.0;
            qele = qele0 * 8.76;
            return qele;
        }

        // bijlage D 1) 
        public static double FormuleBijlageDpunt1(double QCndfczi, double Qsolregi, double QHdisnrensitot, double nel, double nHgensi, double QWdisnrensitot, double nWgensi)
        {
            double fsolregoct = 0.0;
            double QHrengi = 0.0;
            double QWrengi = 0.0;

            // to avoid division by zero
            if (nHgensi > 0.01)
            {
                // Each use contributes (1 − nel / n) of its total, and a generator efficiency of
                // 0.01 or less drops that use to 0. The final ratio is taken only if the summed
                // shares exceed 0.1.
                QHrengi = QHdisnrensitot * (1.0 - nel / nHgensi);
            }

            // to avoid division by zero
            if (nWgensi > 0.01)
            {
                QWrengi = QWdisnrensitot * (1.0 - nel / nWgensi);
            }
            double waarde1 = QHrengi + QWrengi;

            // to avoid division by zero
            if (waarde1 > 0.1)
            {
                fsolregoct = (QCndfczi + Qsolregi) / waarde1;
            }
            return fsolregoct;
        }

        // bijlage D 4)
        public static double FormuleBijlageDpunt4(double nsolreg, double Qsolregrec)
        {
            double Qsolregbr = 0.0;
            Qsolregbr = nsolreg * Qsolregrec;
            return Qsolregbr;
        }

        // bijlage D 5)
        public static double FormuleBijlageDpunt5(double Fshobani, double Acoli, double Isolizomer)
        {
            double Qsolregrec = 0.0;
            Qsolregrec = Fshobani * Acoli * Isolizomer;
            return Qsolregrec;
        }

        // bijlage D 6)
        public static double FormuleBijlageDpunt6(double QHdisnrensi, double nel, double nHgensi, double QWdisnrensi, double nWgensi, double Qsolreg)
        {
            double fsolregokt = 0.0;

            // to avoid division by zero
            if (nHgensi > 0.01 && nWgensi > 0.01 && Qsolreg > 0.01)
            {
                // Uses the same shares as FormuleBijlageDpunt1, but divides them by Qsolreg
                // instead of into it. All three guards must pass.
                double waardeA = QHdisnrensi * (1.0 - nel / nHgensi) + QWdisnrensi * (1.0 - nel / nWgensi);
                fsolregokt = waardeA / Qsolreg;
            }
            return fsolregokt;
        }

        // bijlage E 4.4
        public static double FormuleBijlageEpunt44(double fWthponmi, double fHthponmi)
        {
            double fefftpmi = 0.0;
            fefftpmi = fWthponmi + fHthponmi;
            // The combined fraction is capped at 1: 0.7 plus 0.5 gives 1.
            if (fefftpmi > 1.0) // mag maximaal 100% zijn
            {
                fefftpmi = 1.0;
            }
            return fefftpmi;
        }

        // bijlage E 4.5 - niet in werking! te veel onzekerheid
        public static double FormuleBijlageEpunt45()
        {
            // Takes no inputs and always returns 0; FormuleBijlageEpunt47 does the same.
            double the = 0.0;
            return the;
        }

        // bijlage E 4.6
        public static double FormuleBijlageEpunt46(double QWdisnrensimi, double FWgensigprefmi, double tmi, double PWhpmax, double nWgen)
        {
            double CWhp = 0.0;
            double waarde1 = tmi * PWhpmax;
            // to avoid division by zero
            if (waarde1 > 0.01 && nWgen > 0.01)
            {
                // Demand share per unit capacity over the period, times (nWgen − 1) / nWgen and
                // 1.2. An nWgen of 4 multiplies by 0.75 × 1.2 = 0.9.
                double waarde2 = QWdisnrensimi * FWgensigprefmi / (tmi * PWhpmax * 1000.0);
                CWhp = waarde2 * ((nWgen - 1.0) / nWgen) * 1.2;
            }
            return CWhp;
        }

        // bijlage E 4.6a - Bepaling volumestroom
        public static double FormuleBijlageEpunt46a(double rhol, double cl, double qvehp, double Tevapin, double Tevapout)
        {
            double QWhp = 0.0;
            QWhp = rhol * cl * qvehp * (Tevapin - Tevapout) / 1.0e6;
            return QWhp;
        }

        // bijlage E 4.6b -  Geveegd oppervlak/ gebruikersoppervlak
        public static double FormuleBijlageEpunt46b(double Agtot)
        {
            double Agevwp = 0.0;
            // Floor of 44: Agtot 50 gives 22, raised to 44, while Agtot 200 gives 88.
            Agevwp = 0.44 * Agtot;
            if (Agevwp < 44.0)
            {
                Agevwp = 44.0;
            }
            return Agevwp;
        }

        // bijlage E 4.7 - niet in werking! te veel onzekerheid
        public static double FormuleBijlageEpunt47()
        {
            double pwhp = 0.0;
            return pwhp;
        }

        // bijlage I 1a). Formule 174
        public static double FormuleBijlageIpunt1(double Ymi, double Xmi, double QWdissimi, double QWrenlsstocorrsimi)
        {
            double QWdistapsi = 0.0;
            // Six coefficients read from the shared table by index 1 to 6; FormuleBijlageIpunt10
            // reads the same six.
            double A = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(1);
            double B = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(2);
            double C = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(3);
            double D = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(4);
            double E = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(5);
            double F = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(6);
            
            // Cubic polynomial in Ymi and Xmi with no cross terms, then scaled by QWdissimi and
            // reduced by the correction, with no floor.
            QWdistapsi = A * Ymi;
            QWdistapsi += B * Xmi;
            QWdistapsi += C * Ymi * Ymi;
            QWdistapsi += D * Xmi * Xmi;
            QWdistapsi += E * Ymi * Ymi * Ymi;
            QWdistapsi += F * Xmi * Xmi * Xmi;
            QWdistapsi = QWdistapsi * QWdissimi - QWrenlsstocorrsimi;
            return QWdistapsi;
        }

        // bijlage I 1) Formules voor de beste aanpak uit beslisboom 4
        public static double FormuleBijlageIpunt4(double fWmi, double Acol, double hloop, double nloop, double dTmi, double fsto, double tmi, double QWdissimi)
        {
            double QWdistapsi = 0.0;

            // to avoid division by zero
            if (QWdissimi > 0.1)
            {
                // Product of collector terms over demand, clamped into 0..18; a QWdissimi of 0.1
                // or less gives 0. FormuleBijlageIpunt11 is the heating version with the same
                // bounds.
                double waardeA = fWmi * Acol;
                double waardeB = hloop * nloop;
                double waardeC = waardeA * waardeB*  dTmi * fsto * tmi;
                QWdistapsi = waardeC / QWdissimi;
                if (QWdistapsi < 0.0)
                {
                    QWdistapsi = 0;
                }
                if (QWdistapsi > 18.0)
                {
                    QWdistapsi = 18.0;
                }
            }
            return QWdistapsi;
        }

        // bijlage I 1) Formules voor de beste aanpak uit beslisboom 5
        public static double FormuleBijlageIpunt5(double fWmi, double Acol, double IAM, double n0, double nloop, double Fshobx, double Isolmi, double tmi, double QWdissimi)
        {
            double QWdistapsi = 0.0;

            // to avoid division by zero
            if (QWdissimi > 0.1)
            {
                // Same pattern with the collector efficiency chain, clamped into 0..3.
                // FormuleBijlageIpunt12 repeats it for heating.
                double waardeA = fWmi * Acol;
                double waardeB = waardeA * IAM;
                double waardeC = waardeB * n0 * nloop;
                double waardeD = waardeC * Fshobx;
                double waardeE = waardeD * Isolmi * tmi;
                QWdistapsi = waardeE / QWdissimi;
                if (QWdistapsi < 0.0)
                {
                    QWdistapsi = 0.0;
                }
                if (QWdistapsi > 3.0)
                {
                    QWdistapsi = 3.0;
                }
            }
            return QWdistapsi;
        }

        // Bijlage I 1) De berekening van fW fH en fKmi is vereenvoudigd ten opzichte van voorheen
        public static double FormuleBijlageIpunt6(double QWdissimi, double QHdissimi)
        {
            double fWmi = 0.0;
            // Hot-water share of the two losses. FormuleBijlageIpunt13 returns the heating share,
            // so both add to 1 when the sum exceeds 0.1.
            if (QHdissimi + QWdissimi > 0.1)
            {
                fWmi = QWdissimi / (QHdissimi + QWdissimi);
            }
            return fWmi;
        }

        // Bijlage I 1) Formules voor de beste aanpak uit beslisboom 7
        public static double FormuleBijlageIpunt7(double fWmi, double Hsto, double Tset, double Taavgmi, double tmi)
        {
            double QWdistapsi = 0.0;
            // A quarter of the storage loss over the period, weighted by fWmi;
            // FormuleBijlageIpunt14 does the same with fHmi.
            double waardeA = Hsto * (Tset - Taavgmi);
            QWdistapsi = fWmi * waardeA * (1.0 / 4.0) * tmi;
            return QWdistapsi;
        }

        // Bijlage I 1a). Formule 174
        public static double FormuleBijlageIpunt10(double Ymi, double Xmi, double QHdissimi, double QHrenlsstocorrsimi)
        {
            double QHdistapsi = 0.0;
            // Same table coefficients and polynomial as FormuleBijlageIpunt1, applied to the
            // heating values.
            double A = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(1);
            double B = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(2);
            double C = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(3);
            double D = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(4);
            double E = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(5);
            double F = Tabellen.TabellenNEN7120.TabelBijlageIpunt1(6);

            QHdistapsi = A * Ymi;
            QHdistapsi += B * Xmi;
            QHdistapsi += C * Ymi * Ymi;
            QHdistapsi += D * Xmi * Xmi;
            QHdistapsi += E * Ymi * Ymi * Ymi;
            QHdistapsi += F * Xmi * Xmi * Xmi;
            QHdistapsi = QHdistapsi * QHdissimi - QHrenlsstocorrsimi;
            return QHdistapsi;
        }

        // bijlage I 1) Formules voor de beste aanpak uit beslisboom 11
        public static double FormuleBijlageIpunt11(double fHmi, double Acol, double hloop, double nloop, double dTmi, double fsto, double tmi, double QHdissimi)
        {
            double QHdistapsi = 0.0;

            // to avoid division by zero
            if (QHdissimi > 0.1)
            {
                double waardeA = fHmi * Acol;
                double waardeB = waardeA * hloop * nloop * dTmi;
                double waardeC = waardeB * fsto * tmi;
                QHdistapsi = waardeC / QHdissimi;
                if (QHdistapsi < 0.0)
                {
                    QHdistapsi = 0;
                }
                if (QHdistapsi > 18.0)
                {
                    QHdistapsi = 18.0;
                }
            }
            return QHdistapsi;
        }

        // Bijlage I 1) Formules voor de beste aanpak uit beslisboom 12
        public static double FormuleBijlageIpunt12(double fHmi, double Acol, double IAM, double n0, double nloop, double Fshobx, double Isolmi, double tmi, double QHdissimi)
        {
            double QHdistapsi = 0.0;

            // to avoid division by zero
            if (QHdissimi > 0.1)
            {
                double waardeA = fHmi * Acol;
                double waardeB = waardeA * IAM;
                double waardeC = waardeB * n0 * nloop;
                double waardeD = waardeC * Fshobx;
                double waardeE = waardeD * Isolmi * tmi;
                QHdistapsi = waardeE / QHdissimi;
                if (QHdistapsi < 0.0)
                {
                    QHdistapsi = 0.0;
                }
                if (QHdistapsi > 3.0)
                {
                    QHdistapsi = 3.0;
                }
            }
            return QHdistapsi;
        }

        // Bijlage I 1) Formules voor de beste aanpak uit beslisboom 13
        public static double FormuleBijlageIpunt13(double QHdissimi, double QWdissimi)
        {
            double fHmi = 0.0;
            if (QHdissimi + QWdissimi > 0.1)
            {
                fHmi = QHdissimi / (QHdissimi + QWdissimi);
            }
            return fHmi;
        }

        // Bijlage I 1) Formules voor de beste aanpak uit beslisboom 15
        public static double FormuleBijlageIpunt14(double fHmi, double Hsto, double Tset, double Taavgmi, double tmi)
        {
            double QHdistapsi = 0.0;
            double waardeA = Hsto * (Tset - Taavgmi);
            QHdistapsi = fHmi * waardeA * (1.0 / 4.0) * tmi;
            return QHdistapsi;
        }

        // I 7)
        public static double FormuleBijlageIpunt16(double Teavgmi)
        {
            // Average of 20 and Teavgmi: Teavgmi 10 gives 15.
            double THcircmi = 20 + Teavgmi;
            THcircmi /= 2.0; // 20 mag verschoven worden, dan hoef de deling niet in de aanroep plaats te vinden.
            return THcircmi;
        }

        // I 6)
        public static double FormuleBijlageIpunt17(double a1, double a2, double Hloopp, double Acol)
        {
            double ajn = 0.0;
            // To avoid division by zero
            if (Acol > 0.1)
            {
                // An Acol of 0.1 or less returns 0, dropping the a1 and a2 terms as well.
                ajn = a1 + a2 * 40.0 + Hloopp / Acol;
            }

            return ajn;
        }

        // I 8)
        public static double FormuleBijlageIpunt18(double T0, double Teavgmi)
        {
            double dTmi = 0.0;
            dTmi = T0 - Teavgmi;
            return dTmi;
        }

        // I 9)
        public static double FormuleBijlageIpunt19(double TW, double Tcw, double Teavgmi)
        {
            double T0 = 0.0;
            // Linear in the three temperatures: TW 50, Tcw 10 and Teavgmi 10 give 11.6 + 59 + 38.6
            // − 13.2 = 96.
            T0 = 11.6 + 1.18 * TW + 3.86 * Tcw - 1.32 * Teavgmi;
            return T0;
        }

        // I 11)
        public static double FormuleBijlageIpunt20(double Acol, double Vsto, double fctr, double Vbu)
        {
            double hstom = 0.0;
            // Fourth root of 75 × Acol over the volume left after fctr × Vbu. Acol 4, Vsto 300,
            // fctr 1 and Vbu 0 give (300 / 300)^0.25 = 1. A remainder of 0.01 or less returns 0.
            double teller = Vsto - fctr * Vbu;
            // to avoid division by zero
            if (teller > 0.01)
            {
                double denominator = (75.0 * Acol) / teller;
                hstom = Math.Pow(denominator, 1.0 / 4.0);
            }
            return hstom;
        }

       // I 12)
        public static double FormuleBijlageIpunt21(double Liso, double Asto, double diso)
        {
            double Ustohx = 0.0;

            // to avoid division by zero
            if (diso > 0.005)
            {
                // diso must exceed 0.005, otherwise 0 is returned.
                Ustohx = 1.2 * Liso * Asto / diso;
            }
            return Ustohx;
        }

        // I 13)
        public static double FormuleBijlageIpunt22(double Hlooppm, double Acol)
        {
            double Hloopp = 0.0;
            // Acol 4 gives a multiplier of 7.
            Hloopp = Hlooppm * (5 + 0.50 * Acol);
            return Hloopp;
        }

        // I 14)
        public static double FormuleBijlageIpunt23(double n0, double Acol, double a1, double Ustohx)
        {
            double Hlooppm = 0.0;

            // to avoid division by zero
            if (Ustohx > 0.001)
            {
                // Ustohx must exceed 0.001, otherwise 0 is returned.
                Hlooppm = (1 - n0) * Acol * (a1 / Ustohx);
            }

            return Hlooppm;
        }

        // I 3)
        public static double FormuleBijlageIpunt24(double Vsto)
        {
            double U = 0.0;
            const double uconst = 2.0 / 3.0;
            // Vsto 8 gives 5.6 × 4 / 100 = 0.224.
            U = (5.6 * Math.Pow(Vsto, uconst)) / 100.0;
            return U;
        }

        // L1
        public static double FormuleBijlageLpunt1(double QHndschiltot, double Agtot)
        {
            double qhndsoct =0.0;
            // to avoid division by zero
            if (Agtot > 0.1)
            {
                // Per-area value; FormuleBijlageLpunt2 repeats this for cooling with the same 0.1
                // guard.
                qhndsoct = QHndschiltot / Agtot;
            }
            return qhndsoct;
        }

        // L2
        public static double FormuleBijlageLpunt2(double QCndschiltot, double Agtot)
        {
            double qcndsoct = 0.0;
            // to avoid division by zero
            if (Agtot > 0.1)
            {
                qcndsoct = QCndschiltot / Agtot;
            }
            return qcndsoct;
        }
    }

}
