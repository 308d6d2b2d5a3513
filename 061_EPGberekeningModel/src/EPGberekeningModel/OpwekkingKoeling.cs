/*
 * Holds the cooling generation settings: a speed-control flag and the list of cooling generators
 * exposed through Opwekkers. LeesXml reads only the speed-control flag, from a CoolingGeneration
 * child element. Controle checks and numbers each generator and, when there are several, requires
 * the capacity figure that fits each generator type. SchrijfXml writes the flag, the cooling type
 * passed in by the caller and then the generators, with the preferred ones first. Fatal errors are
 * collected in the shared FoutAfhandeling instance, and each method returns false once it holds
 * one.
 */
using System;
using System.Collections.Generic;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
	internal class OpwekkingKoeling
	{
        public OpwekkingKoeling()
        {
            // Speed control defaults to on, and the list starts empty so that Controle and
            // SchrijfXml can iterate over it without a null check.
            toerenRegeling = true ;
            lijstOpwekkers = new List<OpwekkerKoeling>();
        }

        public bool LeesXml()
        {
            // The child element is activated so the flag is read inside it, and MaakOuderActief
            // then restores the parent as the active element for the caller.
            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.OpwekkingKoeling))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Toerenregeling))
                {
                    toerenRegeling = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool Controle(Gebouw gebouw)
        {
            int aantalOpwekkers = 0;
            int aantalPreferent = 0;

            // Each generator runs its own Controle first, then gets a number in list order
            // starting at 1, so three generators become 1, 2 and 3.
            foreach (OpwekkerKoeling opwekker in lijstOpwekkers)
            {
                opwekker.Controle(gebouw);
                aantalOpwekkers++;
                opwekker.Nummer = aantalOpwekkers;

                if (opwekker.Preferent)
                {
                    aantalPreferent++;
                }
            }

            foreach (OpwekkerKoeling opwekker in lijstOpwekkers)
            {
                // These capacity checks apply only when there are two or more generators; a single
                // generator may leave them at zero. The thresholds are 0.1 for power values and
                // 0.0001 for the water flow, so a zero or negative input is fatal.
                if (aantalOpwekkers > 1)
                {
                    if (opwekker.Type == OpwekkerKoeling.OpwekkerKoelingType.compressie ||
                        opwekker.Type == OpwekkerKoeling.OpwekkerKoelingType.split)
                    {
                        if (opwekker.AsVermogen < 0.1)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.asvermogen, "Koeling: asvermogen compressiekoelmachine/split niet opgegeven"));
                        }
                    }
                    if (opwekker.Type == OpwekkerKoeling.OpwekkerKoelingType.absorptie)
                    {
                        if (opwekker.ThermischVermogenAbsorptie < 0.1)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.thermischvermogen, "Koeling: thermisch vermogen absorptiekoeling niet opgegeven"));
                        }
                    }
                    if (opwekker.Type == OpwekkerKoeling.OpwekkerKoelingType.koudeopslag)
                    {
                        if (opwekker.WaterDebiet < 0.0001)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.waterdebiet, "Koeling: (grond)waterdebiet over warmtewisselaars koudeopslag/bodemkoeling niet opgegeven"));
                        }
                    }
                    if (opwekker.Type == OpwekkerKoeling.OpwekkerKoelingType.dauwpunt)
                    {
                        if (opwekker.NominaalVermogen < 0.1)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)KoelSysteem.KoelSysteemFoutNummer.nominaalvermogen, "Koeling: nominaal vermogen dauwpuntkoeling niet opgegeven"));
                        }
                    }
                }
            }

            // When more than one generator is preferred, the flag is cleared on all of them: two
            // preferred out of three leaves none preferred, while a single preferred generator
            // keeps its flag.
            if (aantalPreferent > 1)
            {
                foreach (OpwekkerKoeling opwekker in lijstOpwekkers)
                {
                    opwekker.Preferent = false;
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// HTkoeling comes from the caller rather than from this class. Generators are written in
        /// two passes, preferred ones first, so after Controle the one preferred generator, if any,
        /// comes first and the others keep their list order.
        /// </summary>
        public bool SchrijfXml(bool bestaandeBouw, KoelSysteem.KoelingType HTkoeling)
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.OpwekkingKoeling))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Toerenregeling, toerenRegeling);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HTkoeling, (int)HTkoeling);
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.OpwekkersKoeling))
                {
                    // schrijf de preferente opwekkers
                    foreach (OpwekkerKoeling opwekker in lijstOpwekkers)
                    {
                        if (opwekker.Preferent)
                        {
                            opwekker.SchrijfXml(bestaandeBouw);
                        }
                    }

                    // schrijf de niet preferente opwekkers
                    foreach (OpwekkerKoeling opwekker in lijstOpwekkers)
                    {
                        if (!opwekker.Preferent)
                        {
                            opwekker.SchrijfXml(bestaandeBouw);
                        }
                    }

                    // The first call returns from the generators list and the second from the
                    // CoolingGeneration element, leaving the parser where the caller started.
                    XmlParser.Parser.MaakOuderActief();
                }
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public class EigenschapNamen
        {
            public const String Toerenregeling = "ToerenRegeling";
            public const String OpwekkingKoeling = "CoolingGeneration";
            public const String OpwekkersKoeling = "CoolingGenerators";
            public const String HTkoeling = "HTkoeling";
        }

        public bool ToerenRegeling {set {toerenRegeling = value;} get {return toerenRegeling;} }
        public List<OpwekkerKoeling> Opwekkers { get { return lijstOpwekkers; } }

        private bool toerenRegeling;
        private List<OpwekkerKoeling> lijstOpwekkers;
	}
}
