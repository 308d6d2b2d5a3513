/*
 * Represents one cooling generator in an energy-performance calculation, from its input through
 * checks to its output. The constructor sets defaults. LeesXml then reads the fields that belong
 * to the chosen type from the shared XmlParser.Parser, and registers a
 * KwaliteitsVerklaringOpwekker in the global list whenever a deviating value is declared. Controle
 * checks the type against the energy carrier, clamps negative numbers to zero and reports problems
 * through FoutAfhandeling.Instantie. Results such as nCgen, fCgen, the monthly arrays and the
 * annual totals are set from outside through setters. SchrijfXml, SchrijfResultaten,
 * SchrijfInvoerGeneriekeXML and SchrijfTekstUitvoer then emit them. Every XML writer opens an
 * element with SchrijfElement and must close it with MaakOuderActief, so the parser's current
 * element stays in step.
 */
using System;
using IxvoNex;
using Fouten;
using Verklaring;
using System.IO;
using System.Globalization;
using Formules;

namespace EPGberekeningModel
{
    /// <summary>
    /// One instance holds one generator: its input choices, the derived values the calculation
    /// stores on it, and per-month arrays. Nummer identifies the instance in the generic XML
    /// output.
    /// </summary>
    class OpwekkerKoeling
    {
        /// <summary>
        /// Element names shared by LeesXml and SchrijfXml. Changing a value here changes both the
        /// read and the write format at once, so files written before the change no longer read
        /// back.
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// Used both as the element holding the integer type code and, through AttType, as the
            /// source of the lower-case attribute on the wrapping element.
            /// </summary>
            public const string Type = "Type";
            public const string AttType = "type";
            public const string TypeCompressie = "TypeCompressie";
            public const string SpecificatieCompressie = "SpecificatieCompressie";
            public const string TypeAbsorptie = "TypeAbsorptie";
            public const string Energiedrager = "Energiedrager";
            public const string Preferent = "PreferenteOpwekker";
            public const string AfwijkendRendement = "AfwijkendRendement";
            public const string Rendement = "Rendement";
            public const string HulpenergieInRendement = "HulpenergieInRendement";
            public const string ElektronicaInRendement = "ElektronicaInRendement";
            public const string NominaalVermogenBekend = "NominaalVermogenBekend";
            public const string NominaalVermogen = "NominaalVermogen";
            public const string BouwjaarGasmotor = "BouwjaarGasmotor";
            public const string ElektrischVermogen = "ElektrischVermogen";
            public const string AfwijkendOmzettingsGetal = "AfwijkendOmzettingsGetal";
            public const string ThermischOmzettingsGetal = "ThermischOmzettingsGetal";
            public const string ElektrischOmzettingsGetal = "ElektrischOmzettingsGetal";
            public const string AsVermogen = "AsVermogen";
            public const string LuchtwaterWarmtepomp = "LuchtwaterWarmtepomp";
            public const string ThermischVermogen = "ThermischVermogen";
            public const string WaterDebiet = "WaterDebiet";
            public const string Koeltoren = "Koeltoren";
            public const string GeslotenCircuit = "GeslotenCircuit";
            /// <summary>
            /// The wrapping element that SchrijfXml and SchrijfResultaten open. Its value differs
            /// from the class name, so look for this string, not the class name, in the files.
            /// </summary>
            public const string OpwekkerKoeling = "CoolingGenerator";
            /// <summary>
            /// SchrijfXml writes this element, but LeesXml never reads it back.
            /// </summary>
            public const string NCgen = "nCgen";
        }
        #region constructor
        /// <summary>
        /// Default state: an electric compression machine without specifications, with natural gas
        /// as carrier, a closed circuit and auxiliary energy counted in a deviating efficiency.
        /// LeesXml overwrites most of these, depending on the type it reads.
        /// </summary>
        public OpwekkerKoeling()
        {
            type = OpwekkerKoelingType.compressie;
            typeCompressie = OpwekkerKoelingCompressieType.elektrisch;
            specificatieCompressie = OpwekkerKoelingCompressieSpecificatie.geenspecificaties;
            typeAbsorptie = OpwekkerKoelingAbsorptieType.gasaangedreven;
            energiedrager = EnergieDrager.EnergiedragerBrandstof.aardgas;
            preferent = false;
            afwijkendRendement = false;
            rendement = 0.0;
            hulpenergieInAfwijkendRendement = true;
            // Kept unless LeesXml is called with bestaandeBouw true for a gas-motor compressor or
            // a WKK absorber. Those are the only paths that read a construction year.
            bouwjaar = 2012;
            asVermogen = 0;
            luchtwaterWarmtepomp = false;
            afwijkendOmzettingsgetal = false;
            thermischOmzettingsGetal = 0;
            elektrischOmzettingsGetal = 0;
            thermischVermogenAbsorptie = 0;
            elektrischVermogen = 0;
            waterDebiet = 0;
            nominaalVermogen = 0;
            koeltorenCondensor = false;
            geslotenCircuit = true;
            elektronicaInRendement = false;
            nummer = 0;
            kwVerklaringToestel = false;
            NrKwaliteitsverklaringRendement = 0;
            hulpenergieInRendement = false;
            pcgen = 0;
            fCgen = 0;
            fPdelci = 0;
            nCgen = 0;
            nCgenZ = 0;
            eCchpTh = 0;
            eCchpEl = 0;
            pcauxGene = 0;
            pcauxGenSpec = 0;
            pcauxGenSource = 0;
            ECsigian = 0;
            ECPsigian = 0;
            // Both arrays are sized to the integer value of december plus one, so every month's
            // integer value is a valid index whatever value januari has.
            WCauxgen = new double[(int)Rekenzone.RekenzoneMaand.december + 1];
            ECcimi = new double[(int)Rekenzone.RekenzoneMaand.december + 1];
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari;
                 rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
            {
                int i = (int)rmaand;
                // Uses the same bounds check as the getters and setters further down.
                if ((i >= 0) && (i < (int)Rekenzone.RekenzoneMaand.december + 1))
                {
                    WCauxgen[i] = 0.0;
                    ECcimi[i] = 0.0;
                }
            }
        }
        #endregion constructor
        #region invoer
        /// <summary>
        /// Reads the current XML element's children into the fields. Type comes first because it
        /// decides which children are read at all. bestaandeBouw only controls whether a
        /// construction year is read for the gas-motor and WKK variants. The return value reflects
        /// the global error state, so a fatal error recorded earlier by any other object also makes
        /// this return false.
        /// </summary>
        public bool LeesXml(bool bestaandeBouw)
        {
            XmlParser.Parser.LeesEnum(OpwekkerKoeling.EigenschapNamen.Type, ref type);
            // External delivery forces the carrier instead of reading it. That keeps the carrier
            // check in Controle for this type satisfied whatever the file holds.
            if (type == OpwekkerKoelingType.externelevering)
            {
                energiedrager = EnergieDrager.EnergiedragerBrandstof.externekoudelevering;
            }
            else
            {
                XmlParser.Parser.LeesEnum(OpwekkerKoeling.EigenschapNamen.Energiedrager, ref energiedrager);
            }

            // Derived from type, so it must come after type is read. The
            // KwaliteitsVerklaringOpwekker objects created below receive it.
            KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring typeOpwekkerKVerklaring =
                BepaalTypeOpwekkerKwaliteitsVerklaring();

            // The preferred flag is read for every type; SchrijfTekstUitvoer shows it only when
            // more than one generator exists.
            preferent = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.Preferent);
            switch (type)
            {
                case OpwekkerKoelingType.compressie:
                    XmlParser.Parser.LeesEnum(OpwekkerKoeling.EigenschapNamen.TypeCompressie, ref typeCompressie);
                    XmlParser.Parser.LeesEnum(OpwekkerKoeling.EigenschapNamen.SpecificatieCompressie, ref specificatieCompressie);
                    asVermogen = XmlParser.Parser.LeesDouble(OpwekkerKoeling.EigenschapNamen.AsVermogen);
                    luchtwaterWarmtepomp = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.LuchtwaterWarmtepomp);
                    // Only gas-motor compression has a construction year and a conversion number;
                    // electric compression reads nothing more here.
                    if (typeCompressie == OpwekkerKoelingCompressieType.gasmotor)
                    {
                        if (bestaandeBouw)
                        {
                            bouwjaar = XmlParser.Parser.LeesInt(OpwekkerKoeling.EigenschapNamen.BouwjaarGasmotor);
                        }
                        afwijkendOmzettingsgetal = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.AfwijkendOmzettingsGetal);
                        // A deviating conversion number is not read as a plain element. The
                        // verklaring object supplies it, it is appended to the global
                        // KwaliteitsVerklaringen list, and its Nummer is kept for the generic XML
                        // output.
                        if (afwijkendOmzettingsgetal)
                        {
                            // behandelen GelijkwaardigheidsVerklaring voor omzettingsgetal E
                            KwaliteitsVerklaringOpwekker kwOpwek =
                                        new KwaliteitsVerklaringOpwekker(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.OmzgetalklE,
                                                                         typeOpwekkerKVerklaring);
                            elektrischOmzettingsGetal = kwOpwek.ElektrischOmzettingsGetal;
                            KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwOpwek);
                            kwVerklaringToestel = true;
                            NrKwaliteitsverklaringRendement = kwOpwek.Nummer;
                        }

                    }
                    break;
                case OpwekkerKoelingType.absorptie:
                    XmlParser.Parser.LeesEnum(OpwekkerKoeling.EigenschapNamen.TypeAbsorptie, ref typeAbsorptie);
                    thermischVermogenAbsorptie = XmlParser.Parser.LeesDouble(OpwekkerKoeling.EigenschapNamen.ThermischVermogen);
                    // WKK absorption has two exclusive paths. With a deviating conversion number
                    // the thermal value comes from a verklaring; otherwise only the electric
                    // capacity is read.
                    if (typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK)
                    {
                        if (bestaandeBouw)
                        {
                            bouwjaar = XmlParser.Parser.LeesInt(OpwekkerKoeling.EigenschapNamen.BouwjaarGasmotor);
                        }
                        afwijkendOmzettingsgetal = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.AfwijkendOmzettingsGetal);
                        if (afwijkendOmzettingsgetal)
                        {

                            // behandelen GelijkwaardigheidsVerklaring voor omzettingsgetal T
                            KwaliteitsVerklaringOpwekker kwOpwek =
                                       new KwaliteitsVerklaringOpwekker(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.OmzgetalklT,
                                                                        typeOpwekkerKVerklaring);
                            thermischOmzettingsGetal = kwOpwek.ThermischOmzettingsGetal;
                            KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwOpwek);
                            kwVerklaringToestel = true;
                            NrKwaliteitsverklaringRendement = kwOpwek.Nummer;
                        }
                        else
                        {
                            // Read only on this path. With a deviating conversion number
                            // elektrischVermogen stays 0, so the capacity banding in
                            // SchrijfInvoerGeneriekeXML then reports the lowest band.
                            elektrischVermogen = XmlParser.Parser.LeesDouble(OpwekkerKoeling.EigenschapNamen.ElektrischVermogen);
                        }

                    }
                    break;
                // Split is stored as an electric compressor with HT delivery, set in code rather
                // than read. Later code that checks typeCompressie or specificatieCompressie
                // treats it that way, e.g. the "Standaard" subtype in the generic XML.
                case OpwekkerKoelingType.split:
                    typeCompressie = OpwekkerKoelingCompressieType.elektrisch;
                    specificatieCompressie = OpwekkerKoelingCompressieSpecificatie.HTafgifte;
                    asVermogen = XmlParser.Parser.LeesDouble(OpwekkerKoeling.EigenschapNamen.AsVermogen);
                    break;
                // Only the water flow is read; ThermischVermogenOpwekker turns it into a capacity.
                case OpwekkerKoelingType.koudeopslag:
                   waterDebiet = XmlParser.Parser.LeesDouble(OpwekkerKoeling.EigenschapNamen.WaterDebiet);
                 
                    break;
                case OpwekkerKoelingType.dauwpunt:
                    nominaalVermogen = XmlParser.Parser.LeesDouble(OpwekkerKoeling.EigenschapNamen.NominaalVermogen);
                    break;
                // No further inputs; the carrier was already forced above.
                case OpwekkerKoelingType.externelevering:
                    break;
            }

            // Gas-motor compression and WKK absorption never get a deviating efficiency; their
            // deviation goes through the conversion number instead. Because of this split, each
            // LeesXml call adds at most one verklaring, and NrKwaliteitsverklaringRendement points
            // to that one. SchrijfXml uses the same condition, negated, so what it writes reads
            // back the same way.
            if ((type == OpwekkerKoelingType.compressie && typeCompressie == OpwekkerKoelingCompressieType.gasmotor) ||
                (type == OpwekkerKoelingType.absorptie && typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK))
            {
                afwijkendRendement = false;
            }
            else
            {

                afwijkendRendement = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.AfwijkendRendement);
                if (afwijkendRendement)
                {
                    // behandelen GelijkwaardigheidsVerklaring voor rendement
                    KwaliteitsVerklaringOpwekker kwOpwek = new KwaliteitsVerklaringOpwekker(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Rendementkl,
                                                                                            typeOpwekkerKVerklaring);
                    rendement = kwOpwek.Rendement;
                    KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwOpwek);
                    kwVerklaringToestel = true;
                    // The auxiliary-energy flag is read only together with a deviating efficiency;
                    // otherwise it keeps its constructor default of true.
                    hulpenergieInAfwijkendRendement = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.HulpenergieInRendement);
                    NrKwaliteitsverklaringRendement = kwOpwek.Nummer;
                }

            }
            // The electronics flag is optional in the file, and a missing element means false. It
            // is not read for split, for external delivery or when a deviating efficiency is
            // declared; the field then keeps its earlier value.
            if (!afwijkendRendement && (type != OpwekkerKoelingType.split) && (type != OpwekkerKoelingType.externelevering))
            {
                if (XmlParser.Parser.BestaatKindElement(OpwekkerKoeling.EigenschapNamen.ElektronicaInRendement))
                {
                    elektronicaInRendement = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.ElektronicaInRendement);
                }
                else
                {
                    elektronicaInRendement = false;
                }

            }
            // Cooling-tower data exists only for compression and absorption machines. The
            // closed-circuit flag is read only when a cooling tower is present and otherwise stays
            // at its default of true.
            if ((type == OpwekkerKoelingType.compressie) || (type == OpwekkerKoelingType.absorptie))
            {
                koeltorenCondensor = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.Koeltoren);
                if (koeltorenCondensor)
                {
                    geslotenCircuit = XmlParser.Parser.LeesBool(OpwekkerKoeling.EigenschapNamen.GeslotenCircuit);
                }
            }


            return (!FoutAfhandeling.Instantie.IsFataleFout());
        }
        /// <summary>
        /// Maps the generator type to the matching verklaring category. A type value outside the
        /// enum matches no case and yields Nvt.
        /// </summary>
        private KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring BepaalTypeOpwekkerKwaliteitsVerklaring()
        {
            KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring result
                 = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Nvt;
            switch (type)
            {
                case OpwekkerKoelingType.externelevering:
                    result = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Externelevering;
                    break;
                case OpwekkerKoelingType.compressie:
                    result = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Compressie;
                    break;
                case OpwekkerKoelingType.absorptie:
                    result = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Absorptie;
                    break;
                case OpwekkerKoelingType.koudeopslag:
                    result = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Koudeopslag;
                    break;
                case OpwekkerKoelingType.dauwpunt:
                    result = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Dauwpunt;
                    break;
                case OpwekkerKoelingType.split:
                    result = KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Split;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Validates the values read and normalises them in place. Invalid enum values and a
        /// carrier that does not fit the type add fatal errors, the dew-point case adds a warning,
        /// and negative numbers are clamped to 0. The return value reflects every fatal error held
        /// globally, not only those added here. gebouw is only read for a dew-point generator
        /// without a deviating efficiency.
        /// </summary>
        public bool Controle(Gebouw gebouw)
        {
            // Catches integer codes outside the declared enum range, such as 0 or 7, which a cast
            // from file input can hold.
            if ((type < OpwekkerKoelingType.compressie) || (type > OpwekkerKoelingType.externelevering))
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.typeopwekker,
                    "Koeling: type opwekker niet goed opgegeven"));
            }
            // A code outside 1 to 8 is fatal by itself and skips the per-type check in the else
            // branch, so only one carrier error is reported for it.
            if (((int)energiedrager < 1) || ((int)energiedrager > 8))
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.energiedrager,
                                                                                     "Koeling: energiedrager opwekker niet goed opgegeven"));
            }
            else
            {
                Boolean fout = false;
                // Required carrier per type: electric compression, storage, dew point and split
                // need electricity. Gas-motor compression and gas or WKK absorption need natural
                // gas. Absorption on external heat needs external heat delivery, and external
                // delivery needs external cold delivery. Example: a gas-motor compressor with
                // electricity sets fout and adds one fatal error.
                switch (type)
                {
                    case OpwekkerKoelingType.compressie:
                        if (typeCompressie == OpwekkerKoelingCompressieType.elektrisch)
                        {
                            if (energiedrager != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                            {
                                fout = true;
                            }
                        }
                        else
                        {
                            if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                            {
                                fout = true;
                            }
                        }
                        break;
                    case OpwekkerKoelingType.absorptie:
                        if ((typeAbsorptie == OpwekkerKoelingAbsorptieType.gasaangedreven) || (typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK))
                        {
                            if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                            {
                                fout = true;
                            }
                        }
                        else
                        {
                            if (energiedrager != EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
                            {
                                fout = true;
                            }
                        }
                        break;
                    case OpwekkerKoelingType.koudeopslag:
                    case OpwekkerKoelingType.dauwpunt:
                    case OpwekkerKoelingType.split:

                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                        {
                            fout = true;
                        }
                        break;
                    case OpwekkerKoelingType.externelevering:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.externekoudelevering)
                        {
                            fout = true;
                        }
                        break;
                }
                if (fout)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.energiedrager,
                                                                                         "Koeling: energiedrager voor de opwekker niet goed opgegeven"));
                }
            }
            // A negative deviating efficiency is clamped to 0 without an error. Without a
            // deviating efficiency the value is left alone.
            if (afwijkendRendement && (rendement < 0))
            {
                rendement = 0;
            }

            // Only a warning, so the method's return value does not change. The gebouw property is
            // evaluated only when the first two conditions hold.
            if ((type == OpwekkerKoelingType.dauwpunt) && !afwijkendRendement && (gebouw.VentilatorForfaitair))
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing,
                    (int)KoelSysteem.KoelSysteemFoutNummer.dauwpuntventilator,
                    "Koeling: de forfaitare waarde van het rendement voor dauwpuntkoeling wordt niet toegelaten indien het energiegebruik voor ventilatoren forfaitair wordt bepaald"));
            }
            if (type == OpwekkerKoelingType.compressie)
            {
                // The compression checks run only for compression. Split carries compression
                // values that are set in LeesXml, so they are not rechecked.
                if ((typeCompressie < OpwekkerKoelingCompressieType.elektrisch) || (typeCompressie > OpwekkerKoelingCompressieType.gasmotor))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)KoelSysteem.KoelSysteemFoutNummer.typecompressie,
                        "Koeling: type compressiekoelmachine niet goed opgegeven"));
                }
                if ((specificatieCompressie < OpwekkerKoelingCompressieSpecificatie.geenspecificaties) || (specificatieCompressie > OpwekkerKoelingCompressieSpecificatie.HTafgifteLTkoudebron))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)KoelSysteem.KoelSysteemFoutNummer.specificatiecompressie,
                        "Koeling: specificatie compressiekoelmachine niet goed opgegeven"));
                }
                // Negative shaft power is clamped to 0 silently; ThermischVermogenOpwekker then
                // rounds that 0.
                if (asVermogen < 0)
                {
                    asVermogen = 0;
                }

                // Both conversion numbers are clamped, although this path only obtains the
                // electric one from its verklaring.
                if ((typeCompressie == OpwekkerKoelingCompressieType.gasmotor) && afwijkendOmzettingsgetal)
                {
                    if (thermischOmzettingsGetal < 0)
                    {
                        thermischOmzettingsGetal = 0;
                    }
                    if (elektrischOmzettingsGetal < 0)
                    {
                        elektrischOmzettingsGetal = 0;
                    }

                }
            }
            if (type == OpwekkerKoelingType.absorptie)
            {
                if ((typeAbsorptie < OpwekkerKoelingAbsorptieType.gasaangedreven) || (typeAbsorptie > OpwekkerKoelingAbsorptieType.WKK))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)KoelSysteem.KoelSysteemFoutNummer.typeabsorptie,
                        "Koeling: type absorptiekoelmachine niet goed opgegeven"));
                }

                // Negative thermal capacity is clamped to 0, as is shaft power for compression.
                if (thermischVermogenAbsorptie < 0)
                {
                    thermischVermogenAbsorptie = 0;
                }

                if ((typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK) && afwijkendOmzettingsgetal)
                {
                    if (thermischOmzettingsGetal < 0)
                    {
                        thermischOmzettingsGetal = 0;
                    }
                    if (elektrischOmzettingsGetal < 0)
                    {
                        elektrischOmzettingsGetal = 0;
                    }
                }
            }
            // Only the water flow needs clamping for storage; dew point and external delivery have
            // no numeric checks here.
            if (type == OpwekkerKoelingType.koudeopslag)
            {
                if (waterDebiet < 0)
                {
                    waterDebiet = 0;
                } 
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            else
            {
                return (true);
            }
        }
        #endregion invoer
        #region uitvoer
        /// <summary>
        /// Writes the input back in the element layout LeesXml expects, mirroring its branches so a
        /// re-read gives the same fields. If SchrijfElement fails, nothing is written, but the
        /// global error state is still returned. MaakOuderActief at the end moves the parser back
        /// to the parent element.
        /// </summary>
        public bool SchrijfXml(bool bestaandeBouw)
        {
            if (XmlParser.Parser.SchrijfElement(OpwekkerKoeling.EigenschapNamen.OpwekkerKoeling))
            {
                // The attribute holds the enum name, and the Type element holds its integer value,
                // which is what LeesXml reads back.
                XmlParser.Parser.VoegAttribuutToe(OpwekkerKoeling.EigenschapNamen.AttType, type.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.Type, (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.Energiedrager, (int)energiedrager);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.Preferent, preferent);

                switch (type)
                {
                    case OpwekkerKoelingType.compressie:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.TypeCompressie, (int)typeCompressie);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.SpecificatieCompressie,
                                                                                (int)specificatieCompressie);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.AsVermogen, asVermogen);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.LuchtwaterWarmtepomp, luchtwaterWarmtepomp);
                        // Construction year and conversion-number elements are written under the
                        // same conditions LeesXml reads them, including the bestaandeBouw switch.
                        if (typeCompressie == OpwekkerKoelingCompressieType.gasmotor)
                        {
                            if (bestaandeBouw)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.BouwjaarGasmotor, bouwjaar);                            
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.AfwijkendOmzettingsGetal, afwijkendOmzettingsgetal);
                            if (afwijkendOmzettingsgetal)
                            {
                                // Writes the stored electric conversion number, which LeesXml
                                // itself takes from the verklaring rather than from this element.
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.ElektrischOmzettingsGetal,  elektrischOmzettingsGetal);
                            }
                        }
                        break;
                    case OpwekkerKoelingType.absorptie:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.TypeAbsorptie, (int)typeAbsorptie);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.ThermischVermogen, thermischVermogenAbsorptie);
                        if (typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK)
                        {
                            if (bestaandeBouw)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.BouwjaarGasmotor, bouwjaar);
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.AfwijkendOmzettingsGetal, afwijkendOmzettingsgetal);
                            
                            // Mirrors the two exclusive WKK paths of LeesXml: the thermal
                            // conversion number with a verklaring, the electric capacity without
                            // one.
                            if (afwijkendOmzettingsgetal)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.ThermischOmzettingsGetal, 
                                        thermischOmzettingsGetal);
                            }
                            else
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.ElektrischVermogen, elektrischVermogen);
                            }
                        }
                        break;
                    case OpwekkerKoelingType.split:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.AsVermogen, asVermogen);
                        break;
                    case OpwekkerKoelingType.koudeopslag:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.WaterDebiet, waterDebiet);
                   
                        break;
                    case OpwekkerKoelingType.dauwpunt:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.NominaalVermogen, nominaalVermogen);
                        break;
                    case OpwekkerKoelingType.externelevering:
                        // niet nodig, want geen extra eigenschappen
                        break;
                }

                // Equivalent to the else branch of the matching test in LeesXml: neither a
                // gas-motor compressor nor a WKK absorber.
                if ((type != OpwekkerKoelingType.compressie || typeCompressie != OpwekkerKoelingCompressieType.gasmotor) &&
                    (type != OpwekkerKoelingType.absorptie || typeAbsorptie != OpwekkerKoelingAbsorptieType.WKK))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.AfwijkendRendement, afwijkendRendement);
                    if (afwijkendRendement)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.Rendement, rendement);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.HulpenergieInRendement,
                                                                                hulpenergieInAfwijkendRendement);
                    }
                }

                if (!afwijkendRendement)
                {
                    if (type != OpwekkerKoelingType.split || type != OpwekkerKoelingType.externelevering)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.ElektronicaInRendement, elektronicaInRendement);
                    }
                }

                // Same type limit as in LeesXml; the closed-circuit flag appears only when a
                // cooling tower does.
                if ((type == OpwekkerKoelingType.compressie) || (type == OpwekkerKoelingType.absorptie))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.Koeltoren, koeltorenCondensor);
                    if (koeltorenCondensor)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.GeslotenCircuit, geslotenCircuit);
                    }
                }

                // The element name is a literal that LeesXml does not read; it records whether any
                // verklaring was registered.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GelijkwaardigheidsVerklaring", kwVerklaringToestel);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkerKoeling.EigenschapNamen.NCgen, nCgen);
                XmlParser.Parser.MaakOuderActief();
            }

            return (!FoutAfhandeling.Instantie.IsFataleFout());
        }

        /// <summary>
        /// Writes the result summary: carrier, energy fraction, generation efficiency, and annual
        /// energy rounded to 0 decimals through Afronding.Afronden. The annual value is whatever
        /// SetJaarlijkseEnergie stored last, 0 if it was never called. The element names are
        /// literals; note "EnergieDrager" here against "Energiedrager" in the input format.
        /// </summary>
        public bool SchrijfResultaten()
        {
            if (XmlParser.Parser.SchrijfElement(OpwekkerKoeling.EigenschapNamen.OpwekkerKoeling))
            {
                XmlParser.Parser.VoegAttribuutToe("type", type.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieDrager", (int)energiedrager);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Preferent", preferent);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieFractie", fCgen);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpwekkingsRendement", nCgen);
                // Only the annual total is rounded; fCgen and nCgen are written as stored.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieOpwekking", Afronding.Afronden(GetJaarlijkseEnergie(), 0));

                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            else
            {
                return (true);
            }
        }

        /// <summary>
        /// Writes the generator in the generic input layout, keyed by Nummer. The values are text
        /// labels rather than integer codes, and several elements depend on whether a verklaring
        /// was registered. The calculated values pcgen, fCgen, nCgen, fPdelci and the auxiliary
        /// powers are written as they are at call time.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML()
        {
            if (XmlParser.Parser.SchrijfElement("Koudeopwekker"))
            {

                XmlParser.Parser.VoegAttribuutToe("id", nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Koudeopwekker " + nummer.ToString());

                // Any registered verklaring takes precedence over the type label. For external
                // delivery without a verklaring, no switch case matches and no TypeKoeltoestel
                // element is written.
                if (kwVerklaringToestel)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKoeltoestel", "Kwaliteitsverklaring");
                }
                else
                {
                    switch (type)
                    {
                        case OpwekkerKoelingType.compressie:
                        case OpwekkerKoelingType.split:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKoeltoestel", "Compressie");
                            break;
                        case OpwekkerKoelingType.absorptie:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKoeltoestel", "Absorptie");
                            break;
                        case OpwekkerKoelingType.koudeopslag:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKoeltoestel", "Koudeopslag");
                            break;
                        case OpwekkerKoelingType.dauwpunt:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKoeltoestel", "Dauwpunt");
                            break;
                    }
                }

                // Compression and split map their six specifications onto three subtypes, two
                // each. Split always has HTafgifte, so it always yields "Standaard". Absorption
                // maps its own type, and every other type writes an empty subtype.
                switch (type)
                {
                    case OpwekkerKoelingType.compressie:
                    case OpwekkerKoelingType.split:
                        switch (specificatieCompressie)
                        {
                            case OpwekkerKoelingCompressieSpecificatie.geenspecificaties:
                            case OpwekkerKoelingCompressieSpecificatie.HTafgifte:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "Standaard");
                                break;
                            case OpwekkerKoelingCompressieSpecificatie.condensor:
                            case OpwekkerKoelingCompressieSpecificatie.HTenCondensor:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "Verdamping");
                                break;
                            case OpwekkerKoelingCompressieSpecificatie.LTkoudebron:
                            case OpwekkerKoelingCompressieSpecificatie.HTafgifteLTkoudebron:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "LTKoudebron");
                                break;
                        }
                        ;
                        break;
                    case OpwekkerKoelingType.absorptie:
                        switch (typeAbsorptie)
                        {
                            case OpwekkerKoelingAbsorptieType.gasaangedreven:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "GasAbsorptie");
                                break;
                            case OpwekkerKoelingAbsorptieType.externewarmtelevering:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "ExterneWarmteAbsorptie");
                                break;
                            case OpwekkerKoelingAbsorptieType.WKK:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "WKKAbsorptie");
                                break;
                        }
                        ;
                        break;
                    default:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeKoeltoestel", "");
                        break;
                }

                // The verklaring number is formatted with the invariant culture, so the attribute
                // does not depend on the machine's locale. The element value is a category chosen
                // by type. For compression the air-to-water heat pump flag takes precedence over
                // the electric or gas distinction.
                if (kwVerklaringToestel)
                {
                    string kwverklaringnr =
                           NrKwaliteitsverklaringRendement.ToString(CultureInfo.InvariantCulture);
                    switch (type)
                    {
                        case OpwekkerKoelingType.compressie:
                            if (luchtwaterWarmtepomp)
                            {
                                 XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                      "kwaliteitsverklaring", kwverklaringnr, "LuchtWaterwarmtepomp");
                            }
                            else
                            {
                                if (typeCompressie == OpwekkerKoelingCompressieType.elektrisch)
                                {
                                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                      "kwaliteitsverklaring", kwverklaringnr, "ElektrischToestel");
                                }
                                else
                                {
                                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                       "kwaliteitsverklaring", kwverklaringnr, "GasOfOlietoestel");
                                }
                            }
                            break;
                        case OpwekkerKoelingType.absorptie:
                            switch (typeAbsorptie)
                            {
                                case OpwekkerKoelingAbsorptieType.gasaangedreven:
                                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                          "kwaliteitsverklaring", kwverklaringnr, "GasOfOlietoestel");
                                    break;
                                case OpwekkerKoelingAbsorptieType.externewarmtelevering:
                                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                           "kwaliteitsverklaring", kwverklaringnr, "Overig");
                                    break;
                                case OpwekkerKoelingAbsorptieType.WKK:
                                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                      "kwaliteitsverklaring", kwverklaringnr, "WKK");
                                    break;
                            }
                            ;
                            break;
                        case OpwekkerKoelingType.koudeopslag:
                        case OpwekkerKoelingType.dauwpunt:
                        case OpwekkerKoelingType.externelevering:
                            XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                       "kwaliteitsverklaring", kwverklaringnr, "Overig");
                            break;
                        case OpwekkerKoelingType.split:
                            XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("TypeKwaliteitsverklaring",
                                       "kwaliteitsverklaring", kwverklaringnr, "ElektrischToestel");
                            break;
                    }
                }
                else
                {
                    // Without a verklaring the element is still written, empty, so its presence
                    // does not depend on the flag.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "");
                }
                // Independent tests, of which at most one matches the single carrier value. A
                // carrier not listed here writes no Energiedrager element at all.
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "elektriciteit");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "gas");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.stookolie)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "olie");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.hout)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "hout");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.biomassa)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "biomassa");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "warmte");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externekoudelevering)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "koude");
                }
                
                // Bands the WKK electric capacity in kW. Only the first band includes its upper
                // bound: 2.0 gives "≤ 2 kW", 20.0 gives "20 tot 60 kW" and 1000.0 gives the top
                // band. A WKK with a deviating conversion number keeps elektrischVermogen at 0 and
                // therefore lands in the first band.
                if (type == OpwekkerKoelingType.absorptie && typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK)
                {
                    if (elektrischVermogen <= 2.0)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "≤ 2 kW");
                    }
                    else if (elektrischVermogen < 20.0)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "2 tot 20 kW");
                    }
                    else if (elektrischVermogen < 60.0)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "20 tot 60 kW");
                    }
                    else if (elektrischVermogen < 200.0)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "60 tot 200 kW");
                    }
                    else if (elektrischVermogen < 500.0)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "200 tot 500 kW");
                    }
                    else if (elektrischVermogen < 1000.0)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "500 tot 1000kW");
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogen", "1000 kW tot 25MW");
                    }
                }
                // Split shares the shaft-power element with compression, as in
                // ThermischVermogenOpwekker.
                if (type == OpwekkerKoelingType.compressie || type == OpwekkerKoelingType.split)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PasTotCMK", this.asVermogen);
                }

                if (type == OpwekkerKoelingType.absorptie)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PcgenTotAMK", this.thermischVermogenAbsorptie);
                    if (typeAbsorptie == OpwekkerKoelingAbsorptieType.WKK)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eCchpTh", eCchpTh);
                    }
                }
                // eCchpTh is written only for WKK absorption and eCchpEl only for a gas-motor
                // compressor; both are set from outside through their properties.
                if ((type == OpwekkerKoelingType.compressie) && (typeCompressie == OpwekkerKoelingCompressieType.gasmotor))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eCchpEl", eCchpEl);
                }
                if (type == OpwekkerKoelingType.koudeopslag)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PhiStoTotSTO", waterDebiet);
                }
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PCgen", pcgen);
                // fCgen and nCgen are single values, each passed twice to
                // UitvoerClass.Maandwaarden to produce the monthly element content.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FCGen", UitvoerClass.Maandwaarden(fCgen, fCgen));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nCGen", UitvoerClass.Maandwaarden(nCgen, nCgen));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("fPdel", fPdelci);

                // A nested element: the MaakOuderActief inside closes Hulpenergie and the one
                // after it closes Koudeopwekker. Removing either one leaves the parser on the
                // wrong element.
                if (XmlParser.Parser.SchrijfElement("Hulpenergie"))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PCAuxGenE", pcauxGene);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PCAuxGenSpec", pcauxGenSpec);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PCAuxGenSource", pcauxGenSource);
                    // OokVerw carries the electronics flag only for compression and is false for
                    // every other type. NopwInclStandBy is left out for split and external
                    // delivery, the same types LeesXml skips for that flag.
                    if (type == OpwekkerKoelingType.compressie)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OokVerw", elektronicaInRendement);
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OokVerw", false);
                    }
                    if (type != OpwekkerKoelingType.split && type != OpwekkerKoelingType.externelevering)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("NopwInclStandBy", elektronicaInRendement);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                XmlParser.Parser.MaakOuderActief();

            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            else
            {
                return (true);
            }
        }

        /// <summary>
        /// Appends one line to the text report: a six-space indent, a type description, the
        /// carrier, then nCgen formatted by culture in a field six wide with three decimals. For
        /// example 3.5 becomes " 3.500", with a comma under a Dutch culture. "(pref)" is added only
        /// when opwekking holds more than one generator and this one is preferred. Always returns
        /// true.
        /// </summary>
        public bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture, OpwekkingKoeling opwekking)
        {
            if (type == OpwekkerKoelingType.compressie)
            {
                writer.Write("      compressiekoelmachine");
                // Only the three HT specifications add a suffix; the others print the bare machine
                // name.
                switch (specificatieCompressie)
                {
                    case OpwekkerKoelingCompressieSpecificatie.HTafgifte:
                    case OpwekkerKoelingCompressieSpecificatie.HTenCondensor:
                    case OpwekkerKoelingCompressieSpecificatie.HTafgifteLTkoudebron:
                        writer.Write(", HT-afgiftesysteem");
                        break;
                }
            }
            if (type == OpwekkerKoelingType.absorptie)
            {
                writer.Write("      absorptiekoelmachine");
                // Gas-driven absorption adds no suffix, so it prints just "absorptiekoelmachine".
                switch (typeAbsorptie)
                {
                    case OpwekkerKoelingAbsorptieType.externewarmtelevering:
                        writer.Write(" op externe warmtelevering");
                        break;
                    case OpwekkerKoelingAbsorptieType.WKK:
                        writer.Write(" op WKK");
                        break;
                }
            }
            if (type == OpwekkerKoelingType.dauwpunt)
            {
                writer.Write("      dauwpuntkoeling");
            }
            if (type == OpwekkerKoelingType.externelevering)
            {
                writer.Write("      externe levering");
            }
            if (type == OpwekkerKoelingType.koudeopslag)
            {
                writer.Write("      koudeopslag");
            }
            if (type == OpwekkerKoelingType.split)
            {
                writer.Write("      split");
            }
            // The enum name is printed as it stands, except for the two external-delivery
            // carriers, which get short labels.
            String str = energiedrager.ToString();
            if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
            {
                str = "warmte";
            }
            if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externekoudelevering)
            {
                str = "koude";
            }
            if (opwekking.Opwekkers.Count > 1)
            {
                if (preferent)
                {
                    writer.WriteLine(", {0}, rendement {1} (pref)", str, string.Format(culture, "{0,6:N3}", nCgen));
                }
                else
                {
                    writer.WriteLine(", {0}, rendement {1}", str, string.Format(culture, "{0,6:N3}", nCgen));
                }
            }
            else
            {
                writer.WriteLine(", {0}, rendement {1}", str, string.Format(culture, "{0,6:N3}", nCgen));
            }
            return true;
        }
       
        /// <summary>
        /// Derives the thermal capacity according to type. Compression and split round the shaft
        /// power up to significant digits and pass it with the current nCgen to Formule17punt23, so
        /// nCgen must be set first. Absorption rounds its thermal capacity up for Formule17punt24.
        /// Storage rounds the water flow down and passes it with the fixed value 10.0 to
        /// Formule17punt25. Dew point returns its nominal capacity directly, and external delivery
        /// returns 0.
        /// </summary>
        public double ThermischVermogenOpwekker()
        {
            double pcgenCi;
            pcgenCi = 0;
            if (type == OpwekkerKoelingType.compressie || type == OpwekkerKoelingType.split)
            {
                double asvbp;
                asvbp = Afronding.SignificanteCijfersNaarBoven(this.asVermogen);
                pcgenCi = NEN7120.Formule17punt23(nCgen, asvbp);
            }
            if (type == OpwekkerKoelingType.absorptie)
            {
                double pgenbp;
                pgenbp = Afronding.SignificanteCijfersNaarBoven(this.thermischVermogenAbsorptie);
                pcgenCi = NEN7120.Formule17punt24(pgenbp);
            }
            if (type == OpwekkerKoelingType.koudeopslag)
            {
                double tstoDD;
                double Psto;
                tstoDD = 10.0;
                Psto = Afronding.SignificanteCijfersNaarBeneden(this.waterDebiet);
                pcgenCi = NEN7120.Formule17punt25(tstoDD, Psto);
            }
            if (type == OpwekkerKoelingType.dauwpunt)
            {
                pcgenCi = nominaalVermogen;
            }
            return pcgenCi;
        }

        /// <summary>
        /// Reads the stored monthly value. A month whose integer value falls outside the array
        /// returns 0 instead of throwing.
        /// </summary>
        public double GetKoudeOpwekking(Rekenzone.RekenzoneMaand rmaand)
        {
            double result=0.0;
            int i = (int)rmaand;
            if ((i >= 0) && (i < (int)Rekenzone.RekenzoneMaand.december + 1))
            {
                result= ECcimi[i];
            }
            return (result);
        }

        /// <summary>
        /// Same bounds behaviour as GetKoudeOpwekking, applied to the auxiliary-energy array.
        /// </summary>
        public double GetHulpenergieOpwekking(Rekenzone.RekenzoneMaand rmaand)
        {
            double result = 0.0;
            int i = (int)rmaand;
            if ((i >= 0) && (i < (int)Rekenzone.RekenzoneMaand.december + 1))
            {
                result = WCauxgen[i];
            }
            return (result);
        }

        /// <summary>
        /// Returns the value from SetJaarlijkseEnergie, 0 until it is called; SchrijfResultaten
        /// rounds it on output.
        /// </summary>
        public double GetJaarlijkseEnergie()
        {
            return (ECsigian);
        }
        /// <summary>
        /// Returns the value from SetJaarlijksePrimaireEnergie, 0 until it is called.
        /// </summary>
        public double GetJaarlijksePrimaireEnergie()
        {
            return (ECPsigian);
        }

        /// <summary>
        /// An out-of-range month is ignored without an error, so the stored value silently stays as
        /// it was.
        /// </summary>
        public void SetKoudeOpwekking(Rekenzone.RekenzoneMaand rmaand, double ECsigicimi)
        {
            int i = (int)rmaand;
            if ((i >= 0) && (i < (int)Rekenzone.RekenzoneMaand.december + 1))
            {
                ECcimi[i] = ECsigicimi;
            }
        }

        /// <summary>
        /// Same silent bounds handling as SetKoudeOpwekking.
        /// </summary>
        public void SetHulpenergieOpwekking(Rekenzone.RekenzoneMaand rmaand, double WCauxgenmi)
        {
            int i = (int)rmaand;
            if ((i >= 0) && (i < (int)Rekenzone.RekenzoneMaand.december + 1))
            {
                WCauxgen[i] = WCauxgenmi;
            }
        }
        public void SetJaarlijkseEnergie(double ECsigici)
        {
            ECsigian = ECsigici;
        }
        public void SetJaarlijksePrimaireEnergie(double ECPsigi)
        {
            ECPsigian = ECPsigi;
        }
        #endregion uitvoer

        #region enum
        /// <summary>
        /// Starts at 1, so 0 is not a member and Controle's range check rejects it. SchrijfXml
        /// writes these as integers and LeesXml reads them back, so inserting or reordering members
        /// changes the meaning of existing files.
        /// </summary>
        public enum OpwekkerKoelingType
        {
            compressie = 1,
            absorptie,
            koudeopslag,
            dauwpunt,
            split,
            externelevering
        }
      
        /// <summary>
        /// Controle's range check runs from elektrisch to gasmotor, so a new member would need that
        /// bound changed.
        /// </summary>
        public enum OpwekkerKoelingCompressieType
        {
            elektrisch = 1,
            gasmotor
        }

        /// <summary>
        /// The only enum starting at 0. Controle checks it from geenspecificaties to
        /// HTafgifteLTkoudebron, and the generic XML pairs the members in twos.
        /// </summary>
        public enum OpwekkerKoelingCompressieSpecificatie
        {
            geenspecificaties = 0,
            HTafgifte,
            condensor,
            HTenCondensor,
            LTkoudebron,
            HTafgifteLTkoudebron
        }

        /// <summary>
        /// Controle checks from gasaangedreven to WKK; the carrier check groups gasaangedreven with
        /// WKK on natural gas.
        /// </summary>
        public enum OpwekkerKoelingAbsorptieType
        {
            gasaangedreven = 1,
            externewarmtelevering,
            WKK
        }
        #endregion enum
        #region private properties
        /// <summary>
        /// The fields up to hulpenergieInRendement hold input, filled by the constructor and
        /// LeesXml. From pcgen on they hold calculation values that code outside this class sets
        /// through the properties and that the output methods read.
        /// </summary>
        OpwekkerKoelingType type;
        OpwekkerKoelingCompressieType typeCompressie;
        OpwekkerKoelingCompressieSpecificatie specificatieCompressie;
        OpwekkerKoelingAbsorptieType typeAbsorptie;
        EnergieDrager.EnergiedragerBrandstof energiedrager;
        Boolean preferent;
        Boolean afwijkendRendement;
        double rendement;
        /// <summary>
        /// Read only together with a deviating efficiency. Separate from hulpenergieInRendement,
        /// which is only ever set through its property.
        /// </summary>
        Boolean hulpenergieInAfwijkendRendement;
        int bouwjaar;
        double asVermogen;
        Boolean luchtwaterWarmtepomp;
        Boolean afwijkendOmzettingsgetal;
        double thermischOmzettingsGetal;
        double elektrischOmzettingsGetal;
        double thermischVermogenAbsorptie;
        double elektrischVermogen;
        double waterDebiet;
        double nominaalVermogen;
        Boolean koeltorenCondensor;
        Boolean geslotenCircuit;
        Boolean elektronicaInRendement;
        int nummer;
        /// <summary>
        /// Set by any of the three verklaring paths in LeesXml and never reset there. It decides
        /// the TypeKoeltoestel and TypeKwaliteitsverklaring values in the generic XML.
        /// </summary>
        Boolean kwVerklaringToestel;
        Boolean hulpenergieInRendement;
        double pcgen;
        double fCgen;
        /// <summary>
        /// Used by SchrijfXml, SchrijfResultaten, the generic XML, the text report and
        /// ThermischVermogenOpwekker, so its value at call time affects all of them.
        /// </summary>
        double nCgen;
        double nCgenZ;
        double eCchpTh;
        double eCchpEl;
        double fPdelci;
        double pcauxGene;
        double pcauxGenSpec;
        double pcauxGenSource;
        double ECsigian;
        double ECPsigian;
        /// <summary>
        /// Per-month arrays allocated in the constructor and indexed by a month's integer value;
        /// only the get and set methods above touch them.
        /// </summary>
        double[] WCauxgen;
        double[] ECcimi;
        #endregion private properties
        #region properties public read
        public OpwekkerKoelingType Type
        {
            get
            {
                return (type);
            }
        }
        public OpwekkerKoelingCompressieType TypeCompressie
        {
            get
            {
                return (typeCompressie);
            }
        }
        /// <summary>
        /// The only enum property with a setter. A value set through it bypasses LeesXml, and it is
        /// range-checked only if Controle runs afterwards.
        /// </summary>
        public OpwekkerKoelingCompressieSpecificatie SpecificatieCompressie
        {
            get
            {
                return (specificatieCompressie);
            }
            set
            {
                specificatieCompressie = value;
            }
        }
        public OpwekkerKoelingAbsorptieType TypeAbsorptie
        {
            get
            {
                return (typeAbsorptie);
            }
        }
        public EnergieDrager.EnergiedragerBrandstof Energiedrager
        {
            get
            {
                return (energiedrager);
            }
        }
        public Boolean Preferent
        {
            get
            {
                return (preferent);
            }
            set
            {
                preferent = value;
            }
        }
        /// <summary>
        /// Changing this after LeesXml alters which elements SchrijfXml writes and what the generic
        /// XML writes for the hulpenergie flags.
        /// </summary>
        public Boolean AfwijkendRendement
        {
            get
            {
                return (afwijkendRendement);
            }
            set
            {
                afwijkendRendement = value;
            }
        }
        public double Rendement
        {
            get
            {
                return (rendement);
            }
        }
        public Boolean HulpenergieInAfwijkendRendement
        {
            get
            {
                return (hulpenergieInAfwijkendRendement);
            }
            set
            {
                hulpenergieInAfwijkendRendement = value;
            }
        }
        public int Bouwjaar
        {
            get
            {
                return (bouwjaar);
            }

        }
        public double AsVermogen
        {
            get
            {
                return (asVermogen);
            }
        }
        public Boolean LuchtwaterWarmtepomp
        {
            get
            {
                return (luchtwaterWarmtepomp);
            }
        }
        public Boolean AfwijkendOmzettingsgetal
        {
            get
            {
                return (afwijkendOmzettingsgetal);
            }
            set
            {
                afwijkendOmzettingsgetal = value;
            }
        }
        public double ThermischOmzettingsGetal
        {
            get
            {
                return (thermischOmzettingsGetal);
            }
        }
        public double ElektrischOmzettingsGetal
        {
            get
            {
                return (elektrischOmzettingsGetal);
            }
        }
        public double ThermischVermogenAbsorptie
        {
            get
            {
                return (thermischVermogenAbsorptie);
            }
        }
        public double ElektrischVermogen
        {
            get
            {
                return (elektrischVermogen);
            }
        }
        public double WaterDebiet
        {
            get
            {
                return (waterDebiet);
            }
        }
        public double NominaalVermogen
        {
            get
            {
                return (nominaalVermogen);
            }
            set
            {
                nominaalVermogen = value;
            }
        }
        public Boolean KoeltorenCondensor
        {
            get
            {
                return (koeltorenCondensor);
            }
            set
            {
                koeltorenCondensor = value;
            }
        }
        public Boolean GeslotenCircuit
        {
            get
            {
                return (geslotenCircuit);
            }
            set
            {
                geslotenCircuit = value;
            }
        }
        public Boolean ElektronicaInRendement
        {
            get
            {
                return (elektronicaInRendement);
            }
        }

        public int Nummer
        {
            get
            {
                return (nummer);
            }
            set
            {
                nummer = value;
            }
        }

        /// <summary>
        /// Read-only; only LeesXml sets it, when a verklaring is added.
        /// </summary>
        public Boolean KwVerklaringToestel
        {
            get
            {
                return (kwVerklaringToestel);
            }

        }

        /// <summary>
        /// Holds the Nummer of the verklaring that the last LeesXml call added. It is 0 after
        /// construction, and SchrijfInvoerGeneriekeXML writes it as an attribute.
        /// </summary>
        public int NrKwaliteitsverklaringRendement
        {
            get;
            set;
        }

        public Boolean HulpenergieInRendement
        {
            get
            {
                return (hulpenergieInRendement);
            }
            set
            {
                hulpenergieInRendement = value;
            }
        }

        public double PCgen
        {
            get
            {
                return (pcgen);
            }
            set
            {
                pcgen = value;
            }
        }
        public double FCgen
        {
            get
            {
                return (fCgen);
            }
            set
            {
                fCgen = value;
            }
        }
        /// <summary>
        /// Must be set before ThermischVermogenOpwekker is called for compression or split, since
        /// that method uses it as an input.
        /// </summary>
        public double NCgen
        {
            get
            {
                return (nCgen);
            }
            set
            {
                nCgen = value;
            }
        }
        public double NCgenZ
        {
            get
            {
                return (nCgenZ);
            }
            set
            {
                nCgenZ = value;
            }
        }
        public double ECchpTh
        {
            get
            {
                return (eCchpTh);
            }
            set
            {
                eCchpTh = value;
            }
        }
        public double ECchpEl
        {
            get
            {
                return (eCchpEl);
            }
            set
            {
                eCchpEl = value;
            }
        }
        public double FPdelci
        {
            get
            {
                return (fPdelci);
            }
            set
            {
                fPdelci = value;
            }
        }
        public double PCauxGene
        {
            get
            {
                return (pcauxGene);
            }
            set
            {
                pcauxGene = value;
            }
        }
        public double PCauxGenSpec
        {
            get
            {
                return (pcauxGenSpec);
            }
            set
            {
                pcauxGenSpec = value;
            }
        }
        public double PCauxGenSource
        {
            get
            {
                return (pcauxGenSource);
            }
            set
            {
                pcauxGenSource = value;
            }
        }

        #endregion properties public read
    }
}
