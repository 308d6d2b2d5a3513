/*
 * Stores the monthly results of one calculation zone (rekenzone), mostly as pairs of twelve-slot
 * arrays, one for heating and one for cooling. Each result has a Get and a Set method that take a
 * Rekenzone.RekenzoneMaand and usually a Rekenzone.RekenzoneBehoefte; the month's integer value is
 * the array index. The calculation writes values through the Set methods and reads them back
 * through the Get methods. A month whose integer lies outside 0–11 is ignored on set and returns 0
 * on get. Six boolean flags record whether certain results have been stored at least once. Reading
 * one of those results before its Set call adds a fatal FoutMelding to
 * FoutAfhandeling.Instantie.Fouten, but the stored value is still returned.
 */
using Fouten;

namespace EPGberekeningModel
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Slot i of every array holds the
    /// result for the month whose integer value is i. Nothing in the class computes a result: each
    /// value a getter returns is either a constructor default or what a setter stored.
    /// </summary>
    class ResultatenRekenzone
    {
        #region Constructors

        /// <summary>
        /// Clears all six flags, gives every array exactly twelve slots, and then runs
        /// InitRekenMaand for each enum value from januari to december. The arrays must be
        /// allocated before the loop, because InitRekenMaand indexes into every one of them and a
        /// null array would throw.
        /// </summary>
        public ResultatenRekenzone()
        {
            // The flags start false so that each guarded getter (demand, season fraction,
            // air-handling demand and air-handling energy) logs a fatal error if it is read before
            // the matching setter has run once.
            this.behoefteBerekend = false;
            this.fractieSeizoenBerekend = false;
            this.vwAHUndBerekend = false;
            this.klAHUndBerekend = false;
            this.voorverwarmdBerekend = false;
            this.voorgekoeldBerekend = false;
            // Twelve slots per array match the `i >= 0 && i < 12` guard used in every accessor. If
            // one length changes without the guards changing, either the index goes out of range
            // (shorter array) or slots can never be reached (longer array).
            this.QHtr = new double[12];
            this.QCtr = new double[12];
            this.QHve = new double[12];
            this.QCve = new double[12];
            this.bHve = new double[12];
            this.bCve = new double[12];
            this.qvesysH = new double[12];
            this.qvesysC = new double[12];
            this.qvInstH = new double[12];
            this.qvInstC = new double[12];
            this.qvespuiH = new double[12];
            this.qvespuiC = new double[12];
            this.qveverbrH = new double[12];
            this.qveverbrC = new double[12];
            this.qveinfH = new double[12];
            this.qveinfC = new double[12];
            this.qvemnH = new double[12];
            this.qvemnC = new double[12];
            // qveHAHU and qveCAHU hold the air-handling-unit volume flow for heating and cooling.
            // They are read and written only through GetLuchtvolumestroomLBK and
            // SetLuchtvolumestroomLBK.
            this.qveHAHU = new double[12];
            this.qveCAHU = new double[12];
            this.qHvemech = new double[12];
            this.qCvemech = new double[12];
            this.Pefffor = new double[12];
            this.Peff = new double[12];
            this.fPeff = new double[12];
            this.LDH = new double[12];
            this.LDC = new double[12];
            this.LSH = new double[12];
            this.LSC = new double[12];
            this.HUH = new double[12];
            this.HUC = new double[12];
            this.HHtradj = new double[12];
            this.HCtradj = new double[12];
            this.HHveadj = new double[12];
            this.HCveadj = new double[12];
            this.nHgn = new double[12];
            this.nCls = new double[12];
            this.fintsetHadj = new double[12];
            this.aHrednight = new double[12];
            this.aHredwknd = new double[12];
            this.aCred = new double[12];
            this.QintOcH = new double[12];
            this.QintOcC = new double[12];
            this.QintAH = new double[12];
            this.QintAC = new double[12];
            this.QintLH = new double[12];
            this.QintLC = new double[12];
            this.QintVH = new double[12];
            this.QintVC = new double[12];
            // QintH and QintC hold the monthly total of internal heat production. They are stored
            // on their own and are not summed from the QintOc, QintA, QintL and QintV component
            // arrays.
            this.QintH = new double[12];
            this.QintC = new double[12];
            this.QsolH = new double[12];
            this.QsolC = new double[12];
            this.QHnd = new double[12];
            this.QCnd = new double[12];
            this.QHAHUnd = new double[12];
            this.QCAHUnd = new double[12];
            this.QCAHUdhumnd = new double[12];
            this.QHAHU = new double[12];
            this.QCAHU = new double[12];
            this.fHnd = new double[12];
            this.fCnd = new double[12];
            this.THAHUmix = new double[12];
            this.TCAHUmix = new double[12];
            this.THAHUsup = new double[12];
            this.TCAHUsup = new double[12];
            // EV, QWnd and QWem are single arrays with no heating/cooling split, so their
            // accessors take only a month.
            this.EV = new double[12];
            this.QWnd = new double[12];
            this.QWem = new double[12];

            // The loop steps the enum value itself, from januari up to and including december. Any
            // value in that range whose integer falls outside 0–11 is skipped by the guard in
            // InitRekenMaand. C# already fills a new double[] with zeros, so for months the loop
            // reaches, the visible effect is that fHnd and fCnd start at 1.
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                InitRekenMaand(rmaand);
        }

        #endregion

        #region "Private" functies

        /// <summary>
        /// Writes the starting value for a single month into every result array: 0 everywhere
        /// except the two season-fraction arrays. It is called only from the constructor for each
        /// month, so calling it later would wipe that month's stored results.
        /// </summary>
        private void InitRekenMaand(Rekenzone.RekenzoneMaand rmaand)
        {
            // The enum is cast straight to an int index. For example, a month whose integer value
            // is 3 uses slot 3 of each array. A value such as 12 or -1 fails the check below, and
            // the whole reset is skipped without an exception.
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                this.QHtr[i] = 0;
                this.QCtr[i] = 0;
                this.QHve[i] = 0;
                this.QCve[i] = 0;
                this.bHve[i] = 0;
                this.bCve[i] = 0;
                this.qvesysH[i] = 0;
                this.qvesysC[i] = 0;
                this.qvInstH[i] = 0;
                this.qvInstC[i] = 0;
                this.qvespuiH[i] = 0;
                this.qvespuiC[i] = 0;
                this.qveverbrH[i] = 0;
                this.qveverbrC[i] = 0;
                this.qveinfH[i] = 0;
                this.qveinfC[i] = 0;
                this.qvemnH[i] = 0;
                this.qvemnC[i] = 0;
                this.qveHAHU[i] = 0;
                this.qveCAHU[i] = 0;
                this.qHvemech[i] = 0;
                this.qCvemech[i] = 0;
                this.Pefffor[i] = 0;
                this.Peff[i] = 0;
                this.fPeff[i] = 0;
                this.LDH[i] = 0;
                this.LDC[i] = 0;
                this.LSH[i] = 0;
                this.LSC[i] = 0;
                this.HUH[i] = 0;
                this.HUC[i] = 0;
                this.HHtradj[i] = 0;
                this.HCtradj[i] = 0;
                this.HHveadj[i] = 0;
                this.HCveadj[i] = 0;
                this.nHgn[i] = 0;
                this.nCls[i] = 0;
                this.fintsetHadj[i] = 0;
                this.aHrednight[i] = 0;
                this.aHredwknd[i] = 0;
                this.aCred[i] = 0;
                this.QintOcH[i] = 0;
                this.QintOcC[i] = 0;
                this.QintAH[i] = 0;
                this.QintAC[i] = 0;
                this.QintLH[i] = 0;
                this.QintLC[i] = 0;
                this.QintVH[i] = 0;
                this.QintVC[i] = 0;
                this.QintH[i] = 0;
                this.QintC[i] = 0;
                this.QsolH[i] = 0;
                this.QsolC[i] = 0;
                this.QHnd[i] = 0;
                this.QCnd[i] = 0;
                this.QHAHUnd[i] = 0;
                this.QCAHUnd[i] = 0;
                this.QCAHUdhumnd[i] = 0;
                this.QHAHU[i] = 0;
                this.QCAHU[i] = 0;
                // Season fractions default to 1 rather than 0. A month that is never passed to
                // SetFractieSeizoen therefore reads back as 1 for both heating and cooling, while
                // every other unset result reads back as 0.
                this.fHnd[i] = 1;
                this.fCnd[i] = 1;
                this.THAHUmix[i] = 0;
                this.TCAHUmix[i] = 0;
                this.THAHUsup[i] = 0;
                this.TCAHUsup[i] = 0;
                this.EV[i] = 0;
                this.QWnd[i] = 0;
                this.QWem[i] = 0;
            }
        }

        #endregion

        #region "Public" functies

        /// <summary>
        /// Returns the stored net monthly demand: QHnd when behoefte is warmte, otherwise QCnd. Any
        /// behoefte value other than warmte falls to the cooling array. The value is only what
        /// SetWarmteKoudebehoefteMaand stored; nothing is computed here.
        /// </summary>
        public double GetWarmteKoudebehoefteMaand(Rekenzone.RekenzoneMaand rmaand,
                                                  Rekenzone.RekenzoneBehoefte behoefte)
        {
            // With the default 0 and the range check, an out-of-range month returns 0 and also
            // bypasses the flag test, so nothing is logged for it.
            double qMaand = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qMaand = this.QHnd[i];
                else
                    qMaand = this.QCnd[i];
                // behoefteBerekend turns true after the first SetWarmteKoudebehoefteMaand call for
                // any month and either demand type. Example: after setting heating for one month,
                // reading cooling for another month returns that slot's 0 and logs nothing. When
                // the flag is still false, the fatal message is added and the stored value (0) is
                // still returned.
                if (!this.behoefteBerekend)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                         (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: warmte- en koudebehoefte rekenzone nog niet berekend"));
            }
            return qMaand;
        }

        /// <summary>
        /// Returns LDH for warmte and LDC for any other behoefte. No flag guards it, so a month
        /// never written through SetLD returns the constructor default 0 without any error.
        /// </summary>
        public double GetLD(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double ld = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    ld = this.LDH[i];
                else
                    ld = this.LDC[i];
            }
            return ld;
        }

        /// <summary>
        /// Returns LSH or LSC for the month, chosen by behoefte in the same way as GetLD. It has no
        /// completeness check; an unset or out-of-range month gives 0.
        /// </summary>
        public double GetLS(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double ls = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    ls = this.LSH[i];
                else
                    ls = this.LSC[i];
            }
            return ls;
        }

        /// <summary>
        /// Returns the stored HUH or HUC value for the month and demand type. An unset month reads
        /// 0, with no error message.
        /// </summary>
        public double GetHU(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double hu = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    hu = this.HUH[i];
                else
                    hu = this.HUC[i];
            }
            return hu;
        }

        /// <summary>
        /// Returns the adjusted transmission heat-transfer coefficient, HHtradj for heating or
        /// HCtradj for cooling, exactly as SetWarmteOverdrachtCoefficientTransmissie stored it.
        /// </summary>
        public double GetWarmteOverdrachtCoefficientTransmissie(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double Hadj = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    Hadj = this.HHtradj[i];
                else
                    Hadj = this.HCtradj[i];
            }
            return Hadj;
        }

        /// <summary>
        /// Counterpart for ventilation: reads HHveadj or HCveadj for the month. It is kept separate
        /// from the transmission coefficient, so callers that need the total must add the two
        /// themselves.
        /// </summary>
        public double GetWarmteOverdrachtCoefficientVentilatie(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double Hadj = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    Hadj = this.HHveadj[i];
                else
                    Hadj = this.HCveadj[i];
            }
            return Hadj;
        }

        /// <summary>
        /// Returns the monthly transmission loss from QHtr or QCtr. It is unguarded, so reading
        /// before SetWarmteverliesTransmissie gives 0 silently.
        /// </summary>
        public double GetWarmteverliesTransmissie(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double q = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    q = this.QHtr[i];
                else
                    q = this.QCtr[i];
            }
            return q;
        }

        /// <summary>
        /// Returns QHve or QCve for the month. Only SetWarmteverliesVentilatie writes these arrays.
        /// </summary>
        public double GetWarmteverliesVentilatie(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double q = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    q = this.QHve[i];
                else
                    q = this.QCve[i];
            }
            return q;
        }

        /// <summary>
        /// Returns the corrected supply-air flow, which is stored in the qvemnH and qvemnC arrays,
        /// for the month and demand type.
        /// </summary>
        public double GetGecorrigeerdeToevoerluchtvolumestroom(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qve = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qve = this.qvemnH[i];
                else
                    qve = this.qvemnC[i];
            }
            return qve;
        }

        /// <summary>
        /// Returns the air-handling-unit flow, qveHAHU for warmte or qveCAHU otherwise.
        /// SetLuchtvolumestroomLBK is the only writer of these arrays.
        /// </summary>
        public double GetLuchtvolumestroomLBK(Rekenzone.RekenzoneMaand rmaand,
                                              Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qve = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qve = this.qveHAHU[i];
                else
                    qve = this.qveCAHU[i];
            }
            return qve;
        }

        /// <summary>
        /// Returns the ventilation temperature correction factor, bHve or bCve. Unlike the season
        /// fraction, its default for an unset month is 0, not 1.
        /// </summary>
        public double GetTemperatuurCorrectiefactorVentilatie(Rekenzone.RekenzoneMaand rmaand,
                                                              Rekenzone.RekenzoneBehoefte behoefte)
        {
            double bve = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    bve = this.bHve[i];
                else
                    bve = this.bCve[i];
            }
            return bve;
        }

        /// <summary>
        /// Returns the flow matching the minimum ventilation capacity (qvesysH or qvesysC) as
        /// stored. Nothing here relates it to the installed capacity read by
        /// GetDaadwerkelijkeVentilatiecapaciteit.
        /// </summary>
        public double GetLuchtvolumestroomVentilatievoorziening(Rekenzone.RekenzoneMaand rmaand,
                                                                Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qvesys = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qvesys = this.qvesysH[i];
                else
                    qvesys = this.qvesysC[i];
            }
            return qvesys;
        }

        /// <summary>
        /// Returns the installed ventilation capacity, qvInstH or qvInstC, for the month and demand
        /// type.
        /// </summary>
        public double GetDaadwerkelijkeVentilatiecapaciteit(Rekenzone.RekenzoneMaand rmaand,
                                                            Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qvInst = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qvInst = this.qvInstH[i];
                else
                    qvInst = this.qvInstC[i];
            }
            return qvInst;
        }

        /// <summary>
        /// Returns the requested mechanical ventilation flow from qHvemech (heating) or qCvemech
        /// (cooling). An out-of-range month gives 0.
        /// </summary>
        public double GetLuchtvolumestroomMechanischeVentilatie(Rekenzone.RekenzoneMaand rmaand,
                                                                Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qvemech = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qvemech = this.qHvemech[i];
                else
                    qvemech = this.qCvemech[i];
            }
            return qvemech;
        }

        /// <summary>
        /// Returns the purge-ventilation flow assigned to the zone, taken from qvespuiH or
        /// qvespuiC.
        /// </summary>
        public double GetLuchtvolumestroomSpuivoorziening(Rekenzone.RekenzoneMaand rmaand,
                                                          Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qvespui = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qvespui = this.qvespuiH[i];
                else
                    qvespui = this.qvespuiC[i];
            }
            return qvespui;
        }

        /// <summary>
        /// Returns the flow assigned for combustion appliances, qveverbrH or qveverbrC, as stored
        /// by the matching setter.
        /// </summary>
        public double GetLuchtvolumestroomVerbrandingstoestellen(Rekenzone.RekenzoneMaand rmaand,
                                                                 Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qveverbr = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qveverbr = this.qveverbrH[i];
                else
                    qveverbr = this.qveverbrC[i];
            }
            return qveverbr;
        }

        /// <summary>
        /// Returns the infiltration flow, qveinfH or qveinfC. Like the other flow components, it is
        /// kept per month and per demand type.
        /// </summary>
        public double GetLuchtvolumestroomInfiltratie(Rekenzone.RekenzoneMaand rmaand,
                                                      Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qveinf = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qveinf = this.qveinfH[i];
                else
                    qveinf = this.qveinfC[i];
            }
            return qveinf;
        }

        /// <summary>
        /// Returns the lump-sum fan power Pefffor for the month. There is no heating/cooling split,
        /// so no behoefte is taken.
        /// </summary>
        public double GetForfaitairEffectiefVentilatorvermogen(Rekenzone.RekenzoneMaand rmaand)
        {
            double Peffmi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                Peffmi = this.Pefffor[i];
            return Peffmi;
        }

        /// <summary>
        /// Returns the effective specific fan power Peff for the month. This array is separate from
        /// Pefffor, and nothing here chooses between the two.
        /// </summary>
        public double GetEffectiefVentilatorvermogen(Rekenzone.RekenzoneMaand rmaand)
        {
            double Peffmi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                Peffmi = this.Peff[i];
            return Peffmi;
        }

        /// <summary>
        /// Returns the control-system correction factor fPeff for the month. Its default is 0, so
        /// an unset month yields 0 rather than a neutral factor of 1.
        /// </summary>
        public double GetCorrectiefactorRegelsysteem(Rekenzone.RekenzoneMaand rmaand)
        {
            double fPeffmi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                fPeffmi = this.fPeff[i];
            return fPeffmi;
        }

        /// <summary>
        /// Returns the occupant share of internal heat production, QintOcH or QintOcC.
        /// </summary>
        public double GetInterneWarmteproductiePersonen(Rekenzone.RekenzoneMaand rmaand,
                                                        Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qintOc = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qintOc = this.QintOcH[i];
                else
                    qintOc = this.QintOcC[i];
            }
            return qintOc;
        }

        /// <summary>
        /// Returns the appliance share of internal heat production, QintAH or QintAC, for the given
        /// month and demand type.
        /// </summary>
        public double GetInterneWarmteproductieApparatuur(Rekenzone.RekenzoneMaand rmaand,
                                                          Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qintA = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qintA = this.QintAH[i];
                else
                    qintA = this.QintAC[i];
            }
            return qintA;
        }

        /// <summary>
        /// Returns the lighting share of internal heat production, QintLH or QintLC.
        /// </summary>
        public double GetInterneWarmteproductieVerlichting(Rekenzone.RekenzoneMaand rmaand,
                                                           Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qintL = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qintL = this.QintLH[i];
                else
                    qintL = this.QintLC[i];
            }
            return qintL;
        }

        /// <summary>
        /// Returns the fan share of internal heat production, QintVH or QintVC, as written by
        /// SetInterneWarmteproductieVentilatoren.
        /// </summary>
        public double GetInterneWarmteproductieVentilatoren(Rekenzone.RekenzoneMaand rmaand,
                                                            Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qintV = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qintV = this.QintVH[i];
                else
                    qintV = this.QintVC[i];
            }
            return qintV;
        }

        /// <summary>
        /// Returns QintH or QintC, the total stored by SetInterneWarmteproductieMaand. It does not
        /// add up the four component getters above, so the total and the components can differ if a
        /// caller stores them inconsistently.
        /// </summary>
        public double GetInterneWarmteproductieMaand(Rekenzone.RekenzoneMaand rmaand,
                                                     Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qint = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qint = this.QintH[i];
                else
                    qint = this.QintC[i];
            }
            return qint;
        }

        /// <summary>
        /// Returns QsolH or QsolC. Its setter has a different name,
        /// SetWarmtewinstZonnestralingMaand, which is worth knowing when searching for where these
        /// values come from.
        /// </summary>
        public double GetZonnewarmtewinstMaand(Rekenzone.RekenzoneMaand rmaand,
                                               Rekenzone.RekenzoneBehoefte behoefte)
        {
            double qsol = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    qsol = this.QsolH[i];
                else
                    qsol = this.QsolC[i];
            }
            return qsol;
        }

        /// <summary>
        /// Returns the sensible air-handling demand, QHAHUnd for warmte or QCAHUnd otherwise. Each
        /// branch checks its own flag, so heating and cooling completeness are tracked
        /// independently.
        /// </summary>
        public double GetBehoefteCentraleLuchtbehandeling(Rekenzone.RekenzoneMaand rmaand,
                                                          Rekenzone.RekenzoneBehoefte behoefte)
        {
            double QAHUnd = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    QAHUnd = this.QHAHUnd[i];
                    // vwAHUndBerekend is set only by the heating branch of
                    // SetBehoefteCentraleLuchtbehandeling. Storing a cooling value leaves heating
                    // reads still logging the error.
                    if (!this.vwAHUndBerekend)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                             (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: warmtebehoefte voorverwarmde lucht LBK nog niet berekend"));
                }
                else
                {
                    QAHUnd = this.QCAHUnd[i];
                    // klAHUndBerekend is set by the cooling branch of
                    // SetBehoefteCentraleLuchtbehandeling and also by
                    // SetBehoefteCentraleLuchtbehandelingLatent. Storing either the sensible or
                    // the latent cooling result clears this check for both getters.
                    if (!this.klAHUndBerekend)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                             (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: koudebehoefte voorgekoelde lucht LBK nog niet berekend"));
                }
            }
            return QAHUnd;
        }

        /// <summary>
        /// Returns the latent cooling demand QCAHUdhumnd for the month. It has no heating
        /// counterpart, so only a month is taken. It shares the klAHUndBerekend flag and the error
        /// text with the sensible cooling branch above.
        /// </summary>
        public double GetBehoefteCentraleLuchtbehandelingLatent(Rekenzone.RekenzoneMaand rmaand)
        {
            double QAHUdhumnd = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                // The value is read before the flag is tested, so even when the error is logged
                // the caller gets whatever the slot holds (0 if never set).
                QAHUdhumnd = this.QCAHUdhumnd[i];
                if (!this.klAHUndBerekend)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                         (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: koudebehoefte voorgekoelde lucht LBK nog niet berekend"));
            }
            return QAHUdhumnd;
        }
        /// <summary>
        /// Returns the energy supplied to pre-heat (QHAHU) or pre-cool (QCAHU) the air. These
        /// arrays and their two flags are separate from the demand arrays read by
        /// GetBehoefteCentraleLuchtbehandeling.
        /// </summary>
        public double GetEnergieCentraleLuchtbehandeling(Rekenzone.RekenzoneMaand rmaand,
                                                          Rekenzone.RekenzoneBehoefte behoefte)
        {
            double QAHU = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    QAHU = this.QHAHU[i];
                    // voorverwarmdBerekend is set only by the heating branch of
                    // SetEnergieCentraleLuchtbehandeling. Storing the heating demand with
                    // SetBehoefteCentraleLuchtbehandeling does not satisfy this check.
                    if (!this.voorverwarmdBerekend)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                             (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: voorverwarmde lucht LBK nog niet berekend"));
                }
                else
                {
                    QAHU = this.QCAHU[i];
                    // voorgekoeldBerekend is set only by the cooling branch of
                    // SetEnergieCentraleLuchtbehandeling. Storing a latent or sensible cooling
                    // demand does not clear it.
                    if (!this.voorgekoeldBerekend)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                             (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: voorgekoelde lucht LBK nog niet berekend"));
                }
            }
            return QAHU;
        }

        /// <summary>
        /// Returns the stored mixed-air temperature inside the air-handling unit, THAHUmix or
        /// TCAHUmix. An unset month reads 0, which is indistinguishable from a real temperature of
        /// 0.
        /// </summary>
        public double GetLuchttemperatuurInLBK(Rekenzone.RekenzoneMaand rmaand,
                                               Rekenzone.RekenzoneBehoefte behoefte)
        {
            double TAHUmix = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    TAHUmix = this.THAHUmix[i];
                else
                    TAHUmix = this.TCAHUmix[i];
            }
            return TAHUmix;
        }

        /// <summary>
        /// Returns the supply-air temperature leaving the unit, THAHUsup or TCAHUsup, for the month
        /// and demand type.
        /// </summary>
        public double GetLuchttemperatuurUitLBK(Rekenzone.RekenzoneMaand rmaand,
                                                Rekenzone.RekenzoneBehoefte behoefte)
        {
            double TAHUsup = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    TAHUsup = this.THAHUsup[i];
                else
                    TAHUsup = this.TCAHUsup[i];
            }
            return TAHUsup;
        }

        /// <summary>
        /// Returns fHnd or fCnd for the month. Unset months read 1 because of InitRekenMaand, and
        /// out-of-range months read 0 from the local default.
        /// </summary>
        public double GetFractieSeizoen(Rekenzone.RekenzoneMaand rmaand,
                                        Rekenzone.RekenzoneBehoefte behoefte)
        {
            double fndmi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    fndmi = this.fHnd[i];
                else
                    fndmi = this.fCnd[i];
                // fractieSeizoenBerekend turns true after the first SetFractieSeizoen call for any
                // month or demand type. After that, unset months still return their default 1
                // without any message.
                if (!this.fractieSeizoenBerekend)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: fractie van het seizoen nog niet berekend"));
            }
            return fndmi;
        }

        /// <summary>
        /// Returns the fan energy use EV for the month; it is a single array with no demand split.
        /// </summary>
        public double GetEnergiegebruikVentilatoren(Rekenzone.RekenzoneMaand rmaand)
        {
            double EVmi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                EVmi = this.EV[i];
            return EVmi;
        }

        /// <summary>
        /// Returns the net domestic hot-water demand QWnd for the month, as stored by
        /// SetNettoWarmtebehoefteTapwater.
        /// </summary>
        public double GetNettoWarmtebehoefteTapwater(Rekenzone.RekenzoneMaand rmaand)
        {
            double QWndmi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                QWndmi = this.QWnd[i];
            return QWndmi;
        }

        /// <summary>
        /// Returns the hot-water heat emission QWem for the month. It is stored separately from
        /// QWnd, and no relation between the two is enforced here.
        /// </summary>
        public double GetEnergieAfgifteTapwater(Rekenzone.RekenzoneMaand rmaand)
        {
            double QWemsimi = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                QWemsimi = this.QWem[i];
            return QWemsimi;
        }

        /// <summary>
        /// Returns the gain utilisation factor: nHgn when behoefte is warmte, otherwise nCls.
        /// </summary>
        public double GetBenuttingsfactorWarmtewinst(Rekenzone.RekenzoneMaand rmaand,
                                                     Rekenzone.RekenzoneBehoefte behoefte)
        {
            double n = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    n = this.nHgn[i];
                else
                    n = this.nCls[i];
            }
            return n;
        }

        /// <summary>
        /// Returns the levelling correction factor fintsetHadj for the month. The default is 0, so
        /// a caller that multiplies by it gets 0 for any month never set.
        /// </summary>
        public double GetCorrectiefactorNivellering(Rekenzone.RekenzoneMaand rmaand)
        {
            double fsetHadj = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                fsetHadj = this.fintsetHadj[i];
            return fsetHadj;
        }

        /// <summary>
        /// Returns the night-setback reduction factor aHrednight for the month.
        /// </summary>
        public double GetReductiefactorNachtverlaging(Rekenzone.RekenzoneMaand rmaand)
        {
            double aHrnight = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                aHrnight = this.aHrednight[i];
            return aHrnight;
        }

        /// <summary>
        /// Returns the weekend-setback reduction factor aHredwknd. It is kept apart from the night
        /// factor so callers can combine them as they need.
        /// </summary>
        public double GetReductiefactorWeekendverlaging(Rekenzone.RekenzoneMaand rmaand)
        {
            double aHrwknd = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                aHrwknd = this.aHredwknd[i];
            return aHrwknd;
        }

        /// <summary>
        /// Returns the non-continuous-cooling reduction factor aCred. There is no heating variant,
        /// so only a month is taken.
        /// </summary>
        public double GetReductiefactorNietContinuKoelen(Rekenzone.RekenzoneMaand rmaand)
        {
            double aCr = 0;
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                aCr = this.aCred[i];
            return aCr;
        }

        /// <summary>
        /// Stores q in QHtr for warmte or QCtr for any other behoefte. An out-of-range month
        /// discards the value without logging anything, so a wrong enum value leaves the slot at
        /// its previous contents.
        /// </summary>
        public void SetWarmteverliesTransmissie(Rekenzone.RekenzoneMaand rmaand,
                                               Rekenzone.RekenzoneBehoefte behoefte, double q)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QHtr[i] = q;
                else
                    this.QCtr[i] = q;
            }
        }

        /// <summary>
        /// Stores the monthly ventilation loss in QHve or QCve. A later call for the same month and
        /// type overwrites the earlier value.
        /// </summary>
        public void SetWarmteverliesVentilatie(Rekenzone.RekenzoneMaand rmaand,
                                               Rekenzone.RekenzoneBehoefte behoefte, double q)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QHve[i] = q;
                else
                    this.QCve[i] = q;
            }
        }

        /// <summary>
        /// Stores ld in LDH or LDC. No flag is involved, so GetLD cannot tell whether this was
        /// called.
        /// </summary>
        public void SetLD(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte,
                          double ld)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.LDH[i] = ld;
                else
                    this.LDC[i] = ld;
            }
        }

        /// <summary>
        /// Stores ls in LSH or LSC for the month, following the same warmte/else split as every
        /// other paired setter.
        /// </summary>
        public void SetLS(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte,
                  double ls)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.LSH[i] = ls;
                else
                    this.LSC[i] = ls;
            }
        }

        /// <summary>
        /// Stores hu in HUH or HUC. An out-of-range month is ignored.
        /// </summary>
        public void SetHU(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte,
                double hu)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.HUH[i] = hu;
                else
                    this.HUC[i] = hu;
            }
        }

        /// <summary>
        /// Stores the adjusted transmission coefficient in HHtradj or HCtradj.
        /// </summary>
        public void SetWarmteOverdrachtCoefficientTransmissie(Rekenzone.RekenzoneMaand rmaand,
                                                              Rekenzone.RekenzoneBehoefte behoefte, double Hadj)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.HHtradj[i] = Hadj;
                else
                    this.HCtradj[i] = Hadj;
            }
        }

        /// <summary>
        /// Stores the adjusted ventilation coefficient in HHveadj or HCveadj. This is the only
        /// writer of those arrays.
        /// </summary>
        public void SetWarmteOverdrachtCoefficientVentilatie(Rekenzone.RekenzoneMaand rmaand,
                                                              Rekenzone.RekenzoneBehoefte behoefte, double Hadj)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.HHveadj[i] = Hadj;
                else
                    this.HCveadj[i] = Hadj;
            }
        }

        /// <summary>
        /// Stores the net demand in QHnd or QCnd and marks demand as calculated. This is the call
        /// that must come before GetWarmteKoudebehoefteMaand to avoid the fatal message.
        /// </summary>
        public void SetWarmteKoudebehoefteMaand(Rekenzone.RekenzoneMaand rmaand,
                                                Rekenzone.RekenzoneBehoefte behoefte, double qnd)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QHnd[i] = qnd;
                else
                    this.QCnd[i] = qnd;
                // Set inside the range check, so an out-of-range month changes neither the array
                // nor the flag. One valid call sets the flag for all months and both demand types.
                this.behoefteBerekend = true;
            }
        }

        /// <summary>
        /// Stores the corrected supply-air flow in qvemnH or qvemnC.
        /// </summary>
        public void SetGecorrigeerdeToevoerluchtvolumestroom(Rekenzone.RekenzoneMaand rmaand,
                                                             Rekenzone.RekenzoneBehoefte behoefte, double qve)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qvemnH[i] = qve;
                else
                    this.qvemnC[i] = qve;
            }
        }

        /// <summary>
        /// Stores the air-handling-unit flow in qveHAHU or qveCAHU for the month.
        /// </summary>
        public void SetLuchtvolumestroomLBK(Rekenzone.RekenzoneMaand rmaand,
                                            Rekenzone.RekenzoneBehoefte behoefte, double qve)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qveHAHU[i] = qve;
                else
                    this.qveCAHU[i] = qve;
            }
        }

        /// <summary>
        /// Stores bve in bHve or bCve. No range check is made on the factor itself; any double is
        /// kept.
        /// </summary>
        public void SetTemperatuurCorrectiefactorVentilatie(Rekenzone.RekenzoneMaand rmaand,
                                                            Rekenzone.RekenzoneBehoefte behoefte, double bve)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.bHve[i] = bve;
                else
                    this.bCve[i] = bve;
            }
        }

        /// <summary>
        /// Stores the minimum-capacity flow in qvesysH or qvesysC.
        /// </summary>
        public void SetLuchtvolumestroomVentilatievoorziening(Rekenzone.RekenzoneMaand rmaand,
                                                              Rekenzone.RekenzoneBehoefte behoefte, double qvesys)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qvesysH[i] = qvesys;
                else
                    this.qvesysC[i] = qvesys;
            }
        }

        /// <summary>
        /// Stores the installed capacity in qvInstH or qvInstC. The value is not compared with
        /// qvesys here.
        /// </summary>
        public void SetDaadwerkelijkeVentilatiecapaciteit(Rekenzone.RekenzoneMaand rmaand,
                                                          Rekenzone.RekenzoneBehoefte behoefte, double qvInst)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qvInstH[i] = qvInst;
                else
                    this.qvInstC[i] = qvInst;
            }
        }

        /// <summary>
        /// Stores the requested mechanical flow in qHvemech or qCvemech.
        /// </summary>
        public void SetLuchtvolumestroomMechanischeVentilatie(Rekenzone.RekenzoneMaand rmaand,
                                                              Rekenzone.RekenzoneBehoefte behoefte, double qvemech)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qHvemech[i] = qvemech;
                else
                    this.qCvemech[i] = qvemech;
            }
        }

        /// <summary>
        /// Stores the purge flow in qvespuiH or qvespuiC for the month.
        /// </summary>
        public void SetLuchtvolumestroomSpuivoorziening(Rekenzone.RekenzoneMaand rmaand,
                                                        Rekenzone.RekenzoneBehoefte behoefte, double qvespui)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qvespuiH[i] = qvespui;
                else
                    this.qvespuiC[i] = qvespui;
            }
        }

        /// <summary>
        /// Stores the combustion-appliance flow in qveverbrH or qveverbrC.
        /// </summary>
        public void SetLuchtvolumestroomVerbrandingstoestellen(Rekenzone.RekenzoneMaand rmaand,
                                                               Rekenzone.RekenzoneBehoefte behoefte, double qveverbr)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qveverbrH[i] = qveverbr;
                else
                    this.qveverbrC[i] = qveverbr;
            }
        }

        /// <summary>
        /// Stores the infiltration flow in qveinfH or qveinfC. Like the other flow setters, it
        /// accepts any double, including negative values.
        /// </summary>
        public void SetLuchtvolumestroomInfiltratie(Rekenzone.RekenzoneMaand rmaand,
                                                    Rekenzone.RekenzoneBehoefte behoefte, double qveinf)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.qveinfH[i] = qveinf;
                else
                    this.qveinfC[i] = qveinf;
            }
        }

        /// <summary>
        /// Writes the lump-sum fan power into Pefffor for the month. It leaves Peff unchanged.
        /// </summary>
        public void SetForfaitairEffectiefVentilatorvermogen(Rekenzone.RekenzoneMaand rmaand,
                                                             double Peffformi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.Pefffor[i] = Peffformi;
        }

        /// <summary>
        /// Writes the effective fan power into Peff for the month, independently of Pefffor and
        /// fPeff.
        /// </summary>
        public void SetEffectiefVentilatorvermogen(Rekenzone.RekenzoneMaand rmaand, double Peffmi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.Peff[i] = Peffmi;
        }

        /// <summary>
        /// Writes the control correction factor into fPeff. Until this is called, the month holds
        /// 0.
        /// </summary>
        public void SetCorrectiefactorRegelsysteem(Rekenzone.RekenzoneMaand rmaand, double fPeffmi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.fPeff[i] = fPeffmi;
        }

        /// <summary>
        /// Stores the occupant heat gain in QintOcH or QintOcC. QintH and QintC are not updated, so
        /// the total must be set separately.
        /// </summary>
        public void SetInterneWarmteproductiePersonen(Rekenzone.RekenzoneMaand rmaand,
                                                      Rekenzone.RekenzoneBehoefte behoefte, double qintOc)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QintOcH[i] = qintOc;
                else
                    this.QintOcC[i] = qintOc;
            }
        }

        /// <summary>
        /// Stores the appliance heat gain in QintAH or QintAC for the month.
        /// </summary>
        public void SetInterneWarmteproductieApparatuur(Rekenzone.RekenzoneMaand rmaand,
                                                        Rekenzone.RekenzoneBehoefte behoefte, double qintA)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QintAH[i] = qintA;
                else
                    this.QintAC[i] = qintA;
            }
        }

        /// <summary>
        /// Stores the lighting heat gain in QintLH or QintLC.
        /// </summary>
        public void SetInterneWarmteproductieVerlichting(Rekenzone.RekenzoneMaand rmaand,
                                                         Rekenzone.RekenzoneBehoefte behoefte, double qintL)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QintLH[i] = qintL;
                else
                    this.QintLC[i] = qintL;
            }
        }

        /// <summary>
        /// Stores the fan heat gain in QintVH or QintVC. It has no link to EV or Peff in this
        /// class.
        /// </summary>
        public void SetInterneWarmteproductieVentilatoren(Rekenzone.RekenzoneMaand rmaand,
                                                          Rekenzone.RekenzoneBehoefte behoefte, double qintV)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QintVH[i] = qintV;
                else
                    this.QintVC[i] = qintV;
            }
        }

        /// <summary>
        /// Stores the total internal heat gain in QintH or QintC. This is what
        /// GetInterneWarmteproductieMaand returns, regardless of the component arrays.
        /// </summary>
        public void SetInterneWarmteproductieMaand(Rekenzone.RekenzoneMaand rmaand,
                                                   Rekenzone.RekenzoneBehoefte behoefte, double qint)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QintH[i] = qint;
                else
                    this.QintC[i] = qint;
            }
        }

        /// <summary>
        /// Writes QsolH or QsolC. It is the setter paired with GetZonnewarmtewinstMaand despite the
        /// different name.
        /// </summary>
        public void SetWarmtewinstZonnestralingMaand(Rekenzone.RekenzoneMaand rmaand,
                                                     Rekenzone.RekenzoneBehoefte behoefte, double qsol)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.QsolH[i] = qsol;
                else
                    this.QsolC[i] = qsol;
            }
        }

        /// <summary>
        /// Stores the sensible air-handling demand and raises the flag for whichever demand type
        /// was written. Heating and cooling each need at least one call before their getter stops
        /// logging.
        /// </summary>
        public void SetBehoefteCentraleLuchtbehandeling(Rekenzone.RekenzoneMaand rmaand,
                                                        Rekenzone.RekenzoneBehoefte behoefte, double QAHUndsiahi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    this.QHAHUnd[i] = QAHUndsiahi;
                    // Marks heating demand as available for every month, not just month i.
                    this.vwAHUndBerekend = true;
                }
                else
                {
                    this.QCAHUnd[i] = QAHUndsiahi;
                    // The same flag is also raised by SetBehoefteCentraleLuchtbehandelingLatent,
                    // so either setter satisfies the cooling check.
                    this.klAHUndBerekend = true;
                }
            }
        }

        /// <summary>
        /// Stores the latent (dehumidification) cooling demand for the month. It takes no behoefte
        /// because only a cooling array exists for it.
        /// </summary>
        public void SetBehoefteCentraleLuchtbehandelingLatent(Rekenzone.RekenzoneMaand rmaand,
                                                      double QCAHUdhumndsiahi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                this.QCAHUdhumnd[i] = QCAHUdhumndsiahi;
                // Shares klAHUndBerekend with sensible cooling. For example, calling only this
                // setter lets GetBehoefteCentraleLuchtbehandeling(month, koude) return QCAHUnd = 0
                // without an error.
                this.klAHUndBerekend = true;
            }
        }

        /// <summary>
        /// Stores the pre-heating or pre-cooling energy and raises voorverwarmdBerekend or
        /// voorgekoeldBerekend accordingly.
        /// </summary>
        public void SetEnergieCentraleLuchtbehandeling(Rekenzone.RekenzoneMaand rmaand,
                                                       Rekenzone.RekenzoneBehoefte behoefte, double QAHU)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    this.QHAHU[i] = QAHU;
                    // Only heating energy sets this flag; the demand setters never touch it.
                    this.voorverwarmdBerekend = true;
                }
                else
                {
                    this.QCAHU[i] = QAHU;
                    // Only cooling energy sets this flag, so GetEnergieCentraleLuchtbehandeling
                    // with koude stays guarded until this branch runs.
                    this.voorgekoeldBerekend = true;
                }
            }
        }

        /// <summary>
        /// Stores the mixed-air temperature in THAHUmix or TCAHUmix.
        /// </summary>
        public void SetLuchttemperatuurInLBK(Rekenzone.RekenzoneMaand rmaand,
                                             Rekenzone.RekenzoneBehoefte behoefte, double TAHUmix)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.THAHUmix[i] = TAHUmix;
                else
                    this.TCAHUmix[i] = TAHUmix;
            }
        }

        /// <summary>
        /// Stores the supply-air temperature in THAHUsup or TCAHUsup. It is independent of the
        /// mixed-air value above.
        /// </summary>
        public void SetLuchttemperatuurUitLBK(Rekenzone.RekenzoneMaand rmaand,
                                              Rekenzone.RekenzoneBehoefte behoefte, double TAHUsup)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.THAHUsup[i] = TAHUsup;
                else
                    this.TCAHUsup[i] = TAHUsup;
            }
        }

        /// <summary>
        /// Replaces the default 1 in fHnd or fCnd with the given fraction and marks fractions as
        /// calculated. No check keeps fndmi within 0–1.
        /// </summary>
        public void SetFractieSeizoen(Rekenzone.RekenzoneMaand rmaand,
                                      Rekenzone.RekenzoneBehoefte behoefte, double fndmi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.fHnd[i] = fndmi;
                else
                    this.fCnd[i] = fndmi;
                // Raised for both demand types at once, so after setting heating for one month, a
                // cooling read for any month returns 1 (or its stored value) without an error.
                this.fractieSeizoenBerekend = true;
            }
        }

        /// <summary>
        /// Stores fan energy use EV for the month. An out-of-range month is dropped silently.
        /// </summary>
        public void SetEnergiegebruikVentilatoren(Rekenzone.RekenzoneMaand rmaand, double EVmi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.EV[i] = EVmi;
        }

        /// <summary>
        /// Stores net hot-water demand QWnd for the month.
        /// </summary>
        public void SetNettoWarmtebehoefteTapwater(Rekenzone.RekenzoneMaand rmaand, double QWndmi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.QWnd[i] = QWndmi;
        }

        /// <summary>
        /// Stores hot-water emission energy QWem for the month, separately from QWnd.
        /// </summary>
        public void SetEnergieAfgifteTapwater(Rekenzone.RekenzoneMaand rmaand, double QWemsimi)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.QWem[i] = QWemsimi;
        }

        /// <summary>
        /// Stores n in nHgn for warmte or in nCls otherwise.
        /// </summary>
        public void SetBenuttingsfactorWarmtewinst(Rekenzone.RekenzoneMaand rmaand,
                                                   Rekenzone.RekenzoneBehoefte behoefte, double n)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    this.nHgn[i] = n;
                else
                    this.nCls[i] = n;
            }
        }

        /// <summary>
        /// Stores the levelling correction fintsetHadj for the month.
        /// </summary>
        public void SetCorrectiefactorNivellering(Rekenzone.RekenzoneMaand rmaand, double fsetHadj)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.fintsetHadj[i] = fsetHadj;
        }

        /// <summary>
        /// Stores the night-setback factor aHrednight for the month.
        /// </summary>
        public void SetReductiefactorNachtverlaging(Rekenzone.RekenzoneMaand rmaand, double aHrnight)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.aHrednight[i] = aHrnight;
        }

        /// <summary>
        /// Stores the weekend-setback factor aHredwknd for the month.
        /// </summary>
        public void SetReductiefactorWeekendverlaging(Rekenzone.RekenzoneMaand rmaand, double aHrwknd)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.aHredwknd[i] = aHrwknd;
        }

        /// <summary>
        /// Stores the non-continuous-cooling factor aCred for the month. Like every month-only
        /// setter, it has no flag and no error path.
        /// </summary>
        public void SetReductiefactorNietContinuKoelen(Rekenzone.RekenzoneMaand rmaand, double aCr)
        {
            int i = (int)rmaand;
            if (i >= 0 && i < 12)
                this.aCred[i] = aCr;
        }
        #endregion

        #region Private variabelen

        /// <summary>
        /// Six completeness flags, one per guarded result group. Each setter only ever sets its
        /// flag to true, and the constructor is the only place that clears it. Because a flag
        /// covers all twelve months, it shows that at least one value was stored, not that every
        /// month was filled.
        /// </summary>
        bool behoefteBerekend, fractieSeizoenBerekend, vwAHUndBerekend, klAHUndBerekend, voorverwarmdBerekend, voorgekoeldBerekend;

        //--------------------------------------------------------------------------------------------------
        // Transmissieverliezen maand
        // QHtr: Warmteverlies via transmissie [kWh]
        // QCtr: Koudeverlies via transmissie [kWh]
        private double[] QHtr, QCtr;

        //--------------------------------------------------------------------------------------------------
        // Overige maandgegevens ventilatie
        // QHve: Warmteverlies via ventilatie [kWh]
        // QCve: Koudeverlies via ventilatie [kWh]
        // bH: Temperatuurcorrectiefactor ventilatie voor verwarmingsperiode [-]
        // bC: Temperatuurcorrectiefactor ventilatie voor koelingsperiode [-]
        // qvesysH: Luchtvolumestroom voor verwarmingsperiode overeenkomend met minimale ventilatiecapaciteit [dm3/s]
        // qvesysC: Luchtvolumestroom voor koelingsperiode overeenkomend met minimale ventilatiecapaciteit [dm3/s]
        // qvInstH: Daadwerkelijke ventilatiecapaciteit voor verwarmingsperiode [dm3/s]
        // qvInstC: Daadwerkelijke ventilatiecapaciteit voor koelingsperiode [dm3/s]
        // qvespuiH: Luchtvolumestroom spuivoorziening die is toegekend aan de rekenzone voor verwarmingsperiode [dm3/s]
        // qvespuiC: Luchtvolumestroom spuivoorziening die is toegekend aan de rekenzone voor koelingsperiode [dm3/s]
        // qveverbrH: Luchtvolumestroom verbrandingstoestellen die is toegekend aan de rekenzone voor verwarmingsperiode [dm3/s]
        // qveverbrC: Luchtvolumestroom verbrandingstoestellen die is toegekend aan de rekenzone voor koelingsperiode [dm3/s]
        // qveinfH: Luchtvolumestroom infiltratie die is toegekend aan de rekenzone voor verwarmingsperiode [dm3/s]
        // qveinfC: Luchtvolumestroom infiltratie die is toegekend aan de rekenzone voor koelingsperiode [dm3/s]
        // qvemnH: Gecorrigeerde luchtvolumestroom [dm3/s]
        // qvemnC: Gecorrigeerde luchtvolumestroom [dm3/s]
        // qHvemech: Luchtvolumestroom mechanische ventilatie die door de rekenzone is gevraagd voor verwarming [dm3/s]
        // qCvemech: Luchtvolumestroom mechanische ventilatie die door de rekenzone is gevraagd voor koeling [dm3/s]
        // Pefffor: Forfaitair vastgesteld spec. effectief ventilator vermogen voor de rekenzone [W/dm3/s]
        // Peff: Effectief specifiek ventilatorvermogen onder rekenomstandigheden volgens de bouwvergunning [W/dm3/s]
        // fPeff: Correctiefactor regelsysteem voor effectief specifiek ventilatorvermogen [-]
        private double[] QHve, QCve, bHve, bCve, qvesysH, qvesysC, qvInstH, qvInstC, qvespuiH, qvespuiC, qveverbrH, qveverbrC, qveinfH, qveinfC, qvemnH, qvemnC, qveHAHU, qveCAHU, qHvemech, qCvemech, Pefffor, Peff, fPeff;

        //--------------------------------------------------------------------------------------------------
        // Overige maandgegevens rendementen en andere variabelen
        // LDH: Warmterendement transmissie per maand voor verwarmingsbehoefte [-]
        // LDC: Warmterendement transmissie per maand voor koelingsbehoefte [-]
        // LSH: Warmterendement transmissie per maand voor verwarmingsbehoefte [-]
        // LSC: Warmterendement transmissie per maand voor koelingsbehoefte [-]
        // HUH: Benuttingsfactor warmteverliezen per maand voor verwarmingsbehoefte [-]
        // HUC: Benuttingsfactor warmteverliezen per maand voor koelingsbehoefte [-]
        // HHtradj: Warmteoverdrachtscoëfficiënt transmissie per maand voor verwarmingsbehoefte [W/K]
        // HCtradj: Warmteoverdrachtscoëfficiënt transmissie per maand voor koelingsbehoefte [W/K]
        // HHveadj: Warmteoverdrachtscoëfficiënt ventilatie per maand voor verwarmingsbehoefte [W/K]
        // HCveadj: Warmteoverdrachtscoëfficiënt ventilatie per maand voor koelingsbehoefte [W/K]
        // nHgn: Maandelijkse benuttingsfactor warmtewinsten voor verwarming [-]
        // nCls: Maandelijkse benuttingsfactor warmtewinsten voor koeling [-]
        // fintsetHadj: Correctiefactor voor ontbreken nivellering van de reguleer- en regeluitrusting [-]
        // aHrednight: Maandelijkse reductiefactor nachtverlaging [-]
        // aHredwknd: Maandelijkse reductiefactor weekendverlaging [-]
        // aCred: Maandelijkse reductiefactor niet-continu koelen [-]
        // QintOcH: Interne warmteproductie personen [kWh] 
        // QintOcC: Interne warmteproductie personen [kWh] 
        // QintAH: Interne warmteproductie apparatuur [kWh] 
        // QintAC: Interne warmteproductie apparatuur [kWh] 
        // QintLH: Interne warmteproductie verlichting [kWh] 
        // QintLC: Interne warmteproductie verlichting [kWh] 
        // QintVH: Interne warmteproductie ventilatoren [kWh] 
        // QintVC: Interne warmteproductie ventilatoren [kWh] 
        // QsolH: Warmtewinst door zonnestraling in maand voor verwarmingsperiode [kWh]
        // QsolC: Warmtewinst door zonnestraling in maand voor koelingsperiode [kWh] 
        private double[] LDH, LDC, LSH, LSC, HUH, HUC, HHtradj, HCtradj, HHveadj, HCveadj, nHgn, nCls, fintsetHadj, aHrednight, aHredwknd, aCred,
            QintOcH, QintOcC, QintAH, QintAC, QintLH, QintLC, QintVH, QintVC, QintH, QintC, QsolH, QsolC;

        //--------------------------------------------------------------------------------------------------
        // Rekengegevens per maand
        // QHnd: Netto warmtebehoefte voor verwarming van de rekenzone [kWh]
        // QCnd: Netto warmtebehoefte voor koeling van de rekenzone [kWh]
        // QHAHUnd: Behoeftes centrale luchtbehandeling voor verwarmingsbehoefte [kWh]
        // QCAHUnd: Behoeftes centrale luchtbehandeling voor koeling sensibele behoefte [kWh]
        // QCAHUdhumnd: Behoeftes centrale luchtbehandeling voor koeling latente behoefte [kWh]
        // QHAHU: Energie toegevoerd voor voorverwarmen lucht [kWh]
        // QCAHU: Energie toegevoerd voor voorkoelen lucht [kWh]
        // fHnd: Fractie van het seizoen waarin aan de gebruikseis wordt voldaan [-]
        // fCnd: Fractie van het seizoen waarin aan de gebruikseis wordt voldaan [-]
        // THAHUmix: Luchttemperatuur lucht in de system per maand voor verwarmingsperiode [°C]
        // TCAHUmix: Luchttemperatuur tussen keer in de system per maand voor koelingsperiode [°C]
        // THAHUsup: Luchttemperatuur afgifte warmte in de system per maand voor verwarmingsperiode [°C]
        // TCAHUsup: Luchttemperatuur na terugverwarming van de system per maand voor koelingsperiode [°C] 
        // EV: Energiegebruik ventilatoren [kWh]
        // QWnd: Netto warmtebehoefte tapwater [kWh]
        // QWem: Energie-afgifte warmtapwater door sanitaire of combiapparaat [kWh]
        private double[] QHnd, QCnd, QHAHUnd, QCAHUnd, QCAHUdhumnd, QHAHU, QCAHU, fHnd, fCnd, THAHUmix, TCAHUmix, THAHUsup, TCAHUsup, EV, QWnd, QWem;
        #endregion
    }
}
