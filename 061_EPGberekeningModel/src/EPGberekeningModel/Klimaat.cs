/*
 * Supplies fixed climate data to the calculation: two monthly values from a 12-row table, a
 * constant year length, a constant yearly radiation, and the monthly radiation on a surface chosen
 * by month, slope and orientation. The constructor fills both tables once, so each lookup reads
 * arrays that already exist. The radiation lookup maps the slope to one of seven table rows, or to
 * the two rows around it with a linear weight, and maps the orientation to one of eight sectors.
 * Inputs it cannot place are added as fatal errors to the list at
 * Fouten.FoutAfhandeling.Instantie, and the method then returns 0.0.
 */
namespace EPGberekeningModel
{
    /// <summary>
    /// Holds no per-zone state: every public method reads only the two tables filled by the
    /// constructor, or returns a constant.
    /// </summary>
    class Klimaat
    {
        /// <summary>
        /// Twelve rows, one per month with index 0 to 11, each with two columns: column 0 is
        /// returned by LengteMaand and column 1 by Buitentemperatuur.
        /// </summary>
        private double[,] _tabel21Punt1;
        /// <summary>
        /// Indexed as [slope row 0..6, month 0..11, orientation sector 0..7]; the slope rows match
        /// the exact slopes 0, 30, 45, 60, 90, 135 and 180 that MaandGemiddeldeZonnestraling tests
        /// for.
        /// </summary>
        private double[,,] _tabel21Punt2;

       
        #region constructors


        /// <summary>
        /// The tables must be filled here, because the lookups index them without checking for
        /// null.
        /// </summary>
        public Klimaat()
        {
            VulTabellen();
        }
        
        #endregion

     

        /// <summary>
        /// Uses the enum's integer value directly as the row index; any value outside 0..11 returns
        /// 0.0 and records no error.
        /// </summary>
        public double LengteMaand(Rekenzone.RekenzoneMaand rmaand)
        {
            int maand = (int)rmaand;
            if (maand >= 0 && maand < 12)
            {
                return _tabel21Punt1[maand, 0];
            }
            return 0.0;
        }

        /// <summary>
        /// Returns the same constant on every call and does not depend on the monthly table.
        /// </summary>
        public double LengteJaar()
        {

            double lengte = 31536.0/1000;
            return lengte;
        }

        /// <summary>
        /// Same month check as LengteMaand, but reads column 1 of the monthly table; out-of-range
        /// months return 0.0 without an error.
        /// </summary>
        public double Buitentemperatuur(Rekenzone.RekenzoneMaand rmaand)
        {
            int maand = (int)rmaand;
            if (maand >= 0 && maand < 12)
            {
                return _tabel21Punt1[maand, 1];
            }
            return 0.0;
        }

        /// <summary>
        /// A month outside 0..11 skips all work and returns 0.0 with no error recorded; only a
        /// slope or orientation that cannot be placed adds an error.
        /// </summary>
        public double MaandGemiddeldeZonnestraling(Rekenzone.RekenzoneMaand rmaand, double helling, double orientatie)
        {
            double straling = 0.0;
            int maand = (int)rmaand;
            if (maand >= 0 && maand < 12)
            {
                // IHelling is the row for an exact slope match; IHelling1 and IHelling2 are the
                // rows on either side when the slope has to be interpolated; -1 means not set.
                int IHelling = -1;
                int IHelling1 = -1;
                int IHelling2 = -1;

                // Linear weight between IHelling1 and IHelling2: 0 gives the lower row and 1 gives
                // the upper row.
                double FHelling = 0.0;

                int IOrientatie = -1;

                bool interpolatiehellingnodig = false;
                
                // Each exact check uses Afronding.WaardeGelijk rather than ==, so a slope that
                // counts as equal under that comparison takes the exact row and skips
                // interpolation.
                if (Afronding.WaardeGelijk(helling, 0.0))
                {
                    IHelling = 0;
                }
                if (Afronding.WaardeGelijk(helling, 30.0))
                {
                    IHelling = 1;
                }
                if (Afronding.WaardeGelijk(helling, 45.0))
                {
                    IHelling = 2;
                }
                if (Afronding.WaardeGelijk(helling, 60.0))
                {
                    IHelling = 3;
                }
                if (Afronding.WaardeGelijk(helling, 90.0))
                {
                    IHelling = 4;
                }
                if (Afronding.WaardeGelijk(helling, 135.0))
                {
                    IHelling = 5;
                }
                if (Afronding.WaardeGelijk(helling, 180.0))
                {
                    IHelling = 6;
                }
                // With no exact match, the weight is (slope - lower bound) / (upper bound - lower
                // bound) for the interval that holds the slope. Example: slope 40 falls in (30,
                // 45], so rows 1 and 2 with weight (40 - 30) / 15 = 0.667.
                if (IHelling < 0)
                {
                    //hellin ligt tussen de hellingen uit de tabel21punt2 in.
                    //interpoleren
                    double OHelling = helling;
                    interpolatiehellingnodig = true;
                    // Each interval excludes its lower bound and includes its upper bound; a slope
                    // of 0 or less, or above 180, matches no interval, leaves IHelling1 at -1 and
                    // later leads to the error branch.
                    if (helling > 0 && helling <= 30)
                    {
                        IHelling1 = 0;
                        IHelling2 = 1;
                        FHelling = OHelling/30.0;
                    }
                    if (helling > 30 && helling <= 45)
                    {
                        IHelling1 = 1;
                        IHelling2 = 2;
	
                        double A = helling - 30.0;
                        double B = 15.0;

                        FHelling = A/B;
                    }
                    if (helling > 45 && helling <= 60)
                    {
                        IHelling1 = 2;
                        IHelling2 = 3;
            
                        FHelling = (OHelling - 45.0)/15.0;
                    }

                    if (helling > 60 && helling <= 90)
                    {
                        IHelling1 = 3;
                        IHelling2 = 4;
            
                        double A = helling - 60.0;
                        double B = 30;

                        FHelling = A/B;
                    }

                    if (helling > 90 && helling <= 135)
                    {
                        IHelling1 = 4;
                        IHelling2 = 5;
            
                        FHelling = (OHelling - 90.0)/45.0;
                    }

                    // The upper bound is exclusive here; a slope of exactly 180 is handled by the
                    // exact match to row 6.
                    if (helling > 135 && helling < 180)
                    {
                        IHelling1 = 5;
                        IHelling2 = 6;
                        FHelling = (helling - 135.0) / 45.0;
                    }
                }

                // Eight sectors of 45 degrees each; sector 0 is centred on 0 degrees and covers
                // both [0, 22.5) and [337.5, 360). A value below 0 or at 360 and above leaves
                // IOrientatie at -1.
                if (orientatie >= 0 && orientatie < 22.5)
                {
                    IOrientatie = 0;
                }
                if (orientatie >= 22.5 && orientatie < 67.5)
                {
                    IOrientatie = 1;
                }
                if (orientatie >= 67.5 && orientatie < 112.5)
                {
                    IOrientatie = 2;
                }
                if (orientatie >= 112.5 && orientatie < 157.5)
                {
                    IOrientatie = 3;
                }
                if (orientatie >= 157.5 && orientatie < 202.5)
                {
                    IOrientatie = 4;
                }
                if (orientatie >= 202.5 && orientatie < 247.5)
                {
                    IOrientatie = 5;
                }
                if (orientatie >= 247.5 && orientatie < 292.5)
                {
                    IOrientatie = 6;
                }
                if (orientatie >= 292.5 && orientatie < 337.5)
                {
                    IOrientatie = 7;
                }
                // Wraps the top of the circle back to sector 0, so 350 degrees uses the same
                // column as 10 degrees.
                if (orientatie >= 337.5 && orientatie < 360)
                {
                    IOrientatie = 0;
                }


                // Marks an orientation that lies exactly on a border between two sectors, and
                // records the sectors on either side of that border.
                bool interpolatieoriennodig = false;
                int IOrientatie1 = -1;
                int IOrientatie2 = -1;

                if (Afronding.WaardeGelijk(orientatie, 22.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 0;
                    IOrientatie2 = 1;
                }
                if (Afronding.WaardeGelijk(orientatie, 67.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 1;
                    IOrientatie2 = 2;
                }
                if (Afronding.WaardeGelijk(orientatie, 112.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 2;
                    IOrientatie2 = 3;
                }
                if (Afronding.WaardeGelijk(orientatie, 157.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 3;
                    IOrientatie2 = 4;
                }
                if (Afronding.WaardeGelijk(orientatie, 202.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 4;
                    IOrientatie2 = 5;
                }
                if (Afronding.WaardeGelijk(orientatie, 247.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 5;
                    IOrientatie2 = 6;
                }
                if (Afronding.WaardeGelijk(orientatie, 292.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 6;
                    IOrientatie2 = 7;
                }
                // The border at 337.5 lies between the last sector and sector 0, so the pair wraps
                // to 7 and 0.
                if (Afronding.WaardeGelijk(orientatie, 337.5))
                {
                    interpolatieoriennodig = true;
                    IOrientatie1 = 7;
                    IOrientatie2 = 0;
                }

                // The border handling below is used only when the slope is also interpolated; for
                // an exact slope, a border orientation just uses the sector whose half-open range
                // holds it.
                if (interpolatiehellingnodig)
                {
                    //GetWaarde doen indien IOrientatie>-1
                    if (IOrientatie >= 0 && IHelling1 >= 0 && IHelling2 >= 0)
                    {
                        // Values from the two slope rows for the same month and sector; these are
                        // the ends of the slope interpolation.
                        double m1a = _tabel21Punt2[IHelling1, maand, IOrientatie];
                        double m2a = _tabel21Punt2[IHelling2, maand, IOrientatie];

                        // On a sector border, each slope row takes the larger of its two
                        // neighbouring sectors rather than an average. Example for month 0, slope
                        // 40, orientation 22.5: row 1 gives max(14.5, 15.7) = 15.7 and row 2 gives
                        // max(13.5, 14.2) = 14.2.
                        if (interpolatieoriennodig)
                        {
                            m1a = _tabel21Punt2[IHelling1, maand, IOrientatie1];
                            m2a = _tabel21Punt2[IHelling2, maand, IOrientatie1];
                            double m1b = _tabel21Punt2[IHelling1, maand, IOrientatie2];
                            double m2b = _tabel21Punt2[IHelling2, maand, IOrientatie2];
                            if (m1b > m1a)
                            {
                                m1a = m1b;
                            }
                            if (m2b > m2a)
                            {
                                m2a = m2b;
                            }
                        }
                        // Linear interpolation between the two slope rows. Example for month 0,
                        // slope 40, orientation 90 (sector 2): 25.5 + 0.667 * (24.9 - 25.5) =
                        // 25.1; with the border example above, 15.7 + 0.667 * (14.2 - 15.7) =
                        // 14.7.
                        double M = m2a - m1a;
                        straling = m1a + (FHelling * M);
                    }
                    else
                    {
                        // Reached when the slope falls in no interval or the orientation falls in
                        // no sector; the error is recorded and straling stays 0.0, so callers
                        // still get a number.
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geenwaarde
                            , "waarde tabel 21.2 niet te bepalen"));
                    }
                }
                else
                {
                    // An exact slope row needs no weighting, so the table value is returned as it
                    // is.
                    if (IHelling >= 0 && IOrientatie >= 0)
                    {
                        straling = _tabel21Punt2[IHelling, maand, IOrientatie];
                    }
                    else
                    {
                        // With an exact slope, this branch is reached only when the orientation
                        // has no sector.
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geenwaarde
                            , "waarde tabel 21.2 niet te bepalen"));

                    }
                }
            }
            // Holds 0.0 for an invalid month or after an error; otherwise it holds the looked-up
            // or interpolated value.
            return straling ;
        }

        /// <summary>
        /// A fixed value, not derived from the monthly table.
        /// </summary>
        public double JaarGemiddeldeZonnestraling()
        {
            return 135.9;
        }
      
        #region helper methodes 

        /// <summary>
        /// The monthly table is filled before the radiation table, although neither fill reads the
        /// other.
        /// </summary>
        void VulTabellen()
        {
            VulTabel21Punt1();
            VulTabel21Punt2();
        }

        private void VulTabel21Punt1()
        {
            // Row order is month 0 to 11, matching the integer values used by LengteMaand and
            // Buitentemperatuur.
            _tabel21Punt1 = new double[,]
            {
                { 2.6784,	2.6},
                { 2.4192,	5},
                { 2.6784,	6.8},
                { 2.592,	9.3},
                { 2.6784,	13.3},
                { 2.592,	16},
                { 2.6784,	17.4},
                { 2.6784,	17.4},
                { 2.592,	14.6},
                { 2.6784,	11.3},
                { 2.592,	7.1},
                { 2.6784,	4}
            };
        }

        private void VulTabel21Punt2()
        {
            
            // Seven blocks of twelve rows of eight values, in the order [slope][month][sector]; in
            // the first and last blocks each month has the same value in all eight sectors, so
            // orientation has no effect on the result there.
            _tabel21Punt2 = new double[,,]  
                                {
                                {
                                { 26.8,	26.8,	26.8,	26.8,	26.8,	26.8,	26.8,	26.8 },
                                { 49.4,	49.4,	49.4,   49.4,   49.4,   49.4,   49.4,   49.4 },
                                { 79.6, 79.6,	79.6,   79.6,   79.6,   79.6,   79.6,   79.6 },
                                { 164.1,164.1,	164.1,  164.1,	164.1,	164.1,	164.1,	164.1 },
                                { 212.3,212.3,	212.3,	212.3,	212.3,	212.3,	212.3,	212.3 },
                                { 225.2,225.2,	225.2,	225.2,	225.2,	225.2,	225.2,	225.2 },
                                { 199.1,199.1,	199.1,	199.1,	199.1,	199.1,	199.1,  199.1 },
                                { 184.9,184.9,	184.9,	184.9,	184.9,	184.9,	184.9,  184.9 },
                                { 117.5,117.5,	117.5,	117.5,	117.5,	117.5,	117.5,	117.5 },
                                { 72.7,	72.7,	72.7,	72.7,	72.7,	72.7,	72.7,	72.7 },
                                { 32.6,	32.6,	32.6,	32.6,	32.6,	32.6,	32.6,	32.6 },
                                { 20.9,	20.9,	20.9,	20.9,	20.9,	20.9,	20.9,	20.9 }},
                                {
                                { 14.5,	15.7,	25.5,	39.5,	47,	41.4,	27.6,	16 },
                                { 27.3,	34.3,	49.8,	64.8,	70.1,	61.7,	46,	32.6 },
                                { 49.2,	58.2,	75.4,	92.1,	99.5,	92.7,	76.2,	58.2 },
                                { 107,	124.9,	158.6,	185.2,	194.5,	183.8,	156.7,	123.5 },
                                { 161,	168.7,	195.4,	218.1,	228.4,	224,	204,	176.1 },
                                { 184.6,187.3,	205.6,	221.3,	229,	229.6,	217.9,	196.7 },
                                { 157.7,169.2,	190.4,	205.3,	208.1,	200.5,	183.5,  163.2 },
                                { 132.4,150,	180.7,	202.8,	207.7,	195,	169.8,	142 },
                                { 72.4,	87.8,	115,	137.7,	145.5,	133.6,	109,	83.8 },
                                { 35.6,	47.3,	71,	    94.9,	105.1,	93.8,	69.5,	46.4 },
                                { 18.4,	20.6,	31.8,	45.1,	51.3,	45.3,	31.7,	20.7 },
                                { 11.3,	12,	    20.6,	32.7,	38.1,	32.3,	20.2,	12 }},
                                {
                                { 13.5,	14.2,	24.9,	43.4,	54,	46.1,	27.4,	14.5 },
                                { 24.8,	30.1,	48.5,	68.2,	75.6,	63.9,	43.7,	28.6 },
                                { 41.2,	50,	    71.1,	92.6,	102.6,	93.4,	72.1,	50.6 },
                                { 74.5,	106.7,	151.7,	184.3,	195.2,	182.2,	149.2,	105.5 },
                                { 124.6,141.1,	180.4,	208.3,	219.3,	215.4,	191,	150.2 },
                                { 151.3,159.7,	190,	207.7,	214.8,	218.6,	205.4,	172.1 },
                                { 126.7,146,	177.8,	192.7,	197.8,	190,	169.5,	138.6 },
                                { 99.1,	128.9,	171.5,	199,	203.6,	187.9,	157.6,	119.3 },
                                { 53.5,	74.8,	110,	138.8,	148.9,	132.8,	102.1,	71.1 },
                                { 31.8,	40.2,	68.2,	99.4,	113.5,	97.8,	66.3,	39.6 },
                                { 16.9,	18.4,	30.8,	48.6,	57.3,	48.8,	30.7,	18.6 },
                                { 10.7,	11.1,	20.2,	36.7,	44.3,	36.1,	19.6,	11.1 }},
                                {
                                { 12.7,	13.1,	23.6,	45,	58,	48.3,	26.5,	13.3 },
                                { 22.9,	26.9,	46,     68.3,	77.3,	63.1,	40.9,	25.7 },
                                { 37.1,	44.1,	65.4,	89.1,	100.8,	90,	66.5,	44.8 },
                                { 62,	93.7,	141.5,	175.5,	185.8,	173.1,	139.1,	92.6 },
                                { 89.8,	119,	162.9,	190.6,	199.6,	198.2,	174.7,	129 },
                                { 114.3,136.7,	171.7,	187.3,	191.1,	199.7,	188.8,	149.4 },
                                { 94.5,	125.2,	161.4,	178.6,	178.5,	172.9,	152.7,  117.4 },
                                { 75.1,	110,	158,	186.6,	189.5,	174,	143.3,	102.4 },
                                { 47.7,	65,	    102.2,	133.9,	144.7,	126.4,	94.2,	62.9 },
                                { 29.6,	35.8,	63.9,	98.9,	115.8,	97,	    61.9,	35.2 },
                                { 15.8,	16.8,	29,	49.6,	60.3,	49.8,	29,	17 },
                                { 10,	10.3,	19.4,	38.7,	48,	38,	18.8,	10.3 }},
                                {
                                { 10.5,	10.8,	19.6,	41.3,	56.1,	44.9,	22.3,	10.9 },
                                { 18.8,	21.2,	37.4,	59,	68.5,	53,	32.6,	20.4 },
                                { 30.1,	34.2,	50.5,	71.3,	82.9,	72.3,	51.6,	34.7 },
                                { 52.6,	73.7,	112.1,	136.9,	140.2,	133.9,	109.5,	73.1 },
                                { 68.6,	88.9,	122,	136.9,	134.6,	143.2,	132.8,	97.9 },
                                { 81.6,	104,	130.6,	131.9,	123.4,	142.9,	143.6,	111.5 },
                                { 70.4,	95,	    121.8,	127.6,	119.2,	122.9,	112.5,	86.5 },
                                { 60.8,	84.1,	121.5,	140.6,	135.5,	128.3,	109.2,	79.1 },
                                { 40.3,	49.7,	79.3,	107,	115.1,	98.6,	73.5,	50 },
                                { 25.4,	28.7,	51,		83.6,	101.6,	81.1,	49,	    28.3 },
                                { 12.9,	13.5,	23.4,	44.3,	56.4,	44.3,	23.5,	13.6 },
                                { 8.3,	8.3,	16.1,	36.4,	47.2,	35.5,	15.4,	8.5 }},
                                {
                                { 7.1,	7.3,	10.8,	21.4,	31.3,	23.9,	12.3,	7.3 },
                                { 12.7,	13.6,	19.3,	28.1,	32.3,	25,	    17.5,	13.2 },
                                { 20.4,	21.5,	26.4,	31.6,	33.7,	32.3,	27.2,	22 },
                                { 40.8,	47,	    58.4,	58.1,	44.4,	57.3,	57.9,   47.1 },
                                { 52.7,	56.7,	63.2,	57.8,	51.8,	60,	    68.6,	61.1 },
                                { 58.1,	63.8,	68.9,   59.5,	54.4,	60.6,	72.6,	66.5 },
                                { 50.8,	57.6,	63.4,	55.1,	49.1,	53.7,	59.2,	54.4 },
                                { 46.3,	52.1,	61.7,   58.3,	47.9,	56.2,   58.8,	51.3 },
                                { 29.7,	31.8,	39.7,   45.1,	40.3,	43.5,	40,	    32.5 },
                                { 18.5,	19.5,	26.6,	37.7,	44.7,	36.6,	26.1,	19.4 },
                                { 8.6,	8.9,	12.6,	22.3,	29.8,	22.4,	13,	    9 },
                                { 5.6,	5.7,	8.8,	19.6,	27.1,	19.1,   8.6,	5.7 }},
                                {
                                { 5.8,	5.8,	5.8,	5.8,	5.8,	5.8,	5.8,	5.8 },
                                { 10.1,	10.1,	10.1,	10.1,	10.1,	10.1,	10.1,	10.1 },
                                { 16.2,	16.2,	16.2,	16.2,	16.2,	16.2,	16.2,	16.2 },
                                { 33.2,	33.2,	33.2,	33.2,	33.2,	33.2,	33.2,	33.2 },
                                { 42.7,	42.7,	42.7,	42.7,	42.7,	42.7,	42.7,	42.7 },
                                { 45.4,	45.4,	45.4,	45.4,	45.4,	45.4,   45.4,	45.4 },
                                { 40.1,	40.1,	40.1,	40.1,	40.1,	40.1, 	40.1,	40.1 },
                                { 37.3,	37.3,	37.3,	37.3,	37.3,	37.3,	37.3,	37.3 },
                                { 23.8,	23.8,	23.8,	23.8,	23.8,	23.8,	23.8,	23.8 },
                                { 14.8,	14.8,	14.8,	14.8,	14.8,	14.8,	14.8,	14.8 },
                                { 7,	7,	    7,	    7,	    7,	    7,	    7,	    7 },
                                { 4.6,	4.6,	4.6,	4.6,	4.6,	4.6,	4.6,	4.6 }}
                                };
        }
       
    
        #endregion 



    }
          
}
