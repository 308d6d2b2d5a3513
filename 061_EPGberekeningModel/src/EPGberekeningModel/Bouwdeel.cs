/*
 * Models one building part: its fields are read from an XML element, checked, used to compute u
 * and the shading and solar factors, and written out as input XML, results XML, a generic input
 * XML and a fixed-width text row. Data flows from LeesXml through Controle, which clamps some
 * values and adds fatal messages to the shared Fouten.FoutAfhandeling singleton, to the
 * calculation methods. BepaalOrientatieHelling must run before anything that reads bdo or bdh, and
 * BepaalUwaarde before code that reads u, uglas, rsi or rse. constructieEl must be assigned from
 * outside before the writers or calculations dereference it. Equals, GetHashCode and Sommeer let
 * parts be compared and their areas accumulated.
 */
using System;
using IxvoNex;
using Tabellen;

namespace EPGberekeningModel
{
    /// <summary>
    /// ICloneable is met by a shallow MemberwiseClone, so a clone shares the same Constructie
    /// object through constructieEl with the part it was copied from.
    /// </summary>
    internal class Bouwdeel : ICloneable
	{
		#region enums

		/// <summary>
		/// LeesXml casts the integer from XML straight to this enum, and Controle accepts only
		/// vloer through dak, so a value outside 1 to 5 becomes a fatal message rather than an
		/// exception.
		/// </summary>
		public enum BouwdeelSituatie
		{
			vloer = 1,
			helvloer = 2,
			wand = 3,
			heldak = 4,
			dak = 5
		}

		/// <summary>
		/// Controle accepts the range buiten to avr. The member chosen decides which extra elements
		/// LeesXml reads and the writers emit, and every writer in this class skips parts facing
		/// avr or rekenzone.
		/// </summary>
		public enum BouwdeelKeerzijde
		{
			buiten = 1,
			kruipruimte = 2,
			grond = 3,
			aor = 4,
			aos = 5,
			sterkgeventileerd = 6,
			water = 7,
			rekenzone = 8,
			avr = 9
		}

		/// <summary>
		/// Read, checked and written only for a vlak part with situatie dak facing buiten.
		/// ToeslagOmgekeerdDak maps toeslag1 to 0.03 and toeslag2 to 0.015, and gives 0 for
		/// toeslag3 and geen.
		/// </summary>
		public enum BouwdeelOmgekeerdDak
		{
			geen = 1,
			toeslag1 = 2,
			toeslag2 = 3,
			toeslag3 = 4
		}

		/// <summary>
		/// In automatisch mode this value comes from XML; for the minimaal, volledig and
		/// conservatief building modes LeesXml sets it directly. Only constantehoogte,
		/// overstekevenwijdig and zijloodrecht also need kolomTabel to choose a table column.
		/// </summary>
		public enum TypeBelemmering
		{
			minimaal = 1,
			constantehoogte = 2,
			overstekevenwijdig = 3,
			zijloodrecht = 4,
			volledig = 5,
			conservatief = 6
		}

		public enum ZijBelemmering
		{
			linkerzijde = 1,
			rechterzijde = 2,
			beiden = 3
		}

		#endregion

		#region helpertypes

		/// <summary>
		/// Element and attribute names shared by LeesXml and the writers. Changing a constant
		/// renames the element for both reading and writing, so input that still uses the former
		/// name no longer matches for that field.
		/// </summary>
		public class EigenschapNamen
		{
			public const string Nummer = "Number";
			public const string Omschrijving = "Description";
			public const string AttNummer = "nummer";
			public const string Zitin = "Inside";
			public const string Type = "Type";
			public const string Constructie = "ConstructionNumber";
			public const string Situatie = "Situation";
			public const string Helling = "Slope";
			public const string Orientatie = "Orientation";
			public const string Keerzijde = "Adjacent";
			public const string Oppervlakte = "Area";
			public const string GlasOppervlakte = "AreaGlass";
			public const string OmtrekGlas = "OmtrekGlas";
			public const string HoogteKruipruimte = "HeightCrawlSpace";
			public const string Rekenzonenr = "NumberCalculationZone";
			public const string OnverwarmdeRuimte = "NumberUnheatedSpace";
			public const string OnverwarmdeSerre = "NumberSunSpace";
			public const string Randzone = "Randzone";
			public const string OmgekeerdDak = "AdditionReverseRoof";
			public const string TypeBelemmering = "TypeBelemmering";
			public const string KolomTabel = "KolomTabel";
			public const string SchaduwReductieFactorWarmte = "SchaduwReductieFactorWarmte";
			public const string SchaduwReductieFactorKoude = "SchaduwReductieFactorKoude";
			/// <summary>
			/// BuildingPart names the element SchrijfXml opens, while BouwdeelNl names the element
			/// SchrijfResultaten opens.
			/// </summary>
			public const string Bouwdeel = "BuildingPart";
			public const string BouwdeelNl = "Bouwdeel";
			public const string NummerUitvoer = "NummerUitvoer";
			public const string KeerzijdeNl = "Keerzijde";
			public const string OrientatieNl = "Orientatie";
			public const string CodeOrientatie = "CodeOrientatie";
			public const string OppervlakteNl = "Oppervlak";
			public const string ConstructieUitvoer = "ConstructieUitvoer";
			public const string Uwaarde = "Uwaarde";
			public const string Ggl = "Ggl";
			public const string GlasOppervlakteNl = "GlasOppervlakte";
			public const string Rcwaarde = "Rcwaarde";
			public const string Rse = "Rse";
			public const string Rsi = "Rsi";
			public const string FshobH = "FshobH";
			public const string FshobC = "FshobC";
		}

		/// <summary>
		/// Thirteen classes 15 degrees apart. BepaalOrientatieHelling walks them by incrementing
		/// the integer value, so the members must stay contiguous from 1 to 13 and in ascending
		/// order.
		/// </summary>
		public enum BouwdeelHelling
		{
			helling0 = 1,
			helling15 = 2,
			helling30 = 3,
			helling45 = 4,
			helling60 = 5,
			helling75 = 6,
			helling90 = 7,
			helling105 = 8,
			helling120 = 9,
			helling135 = 10,
			helling150 = 11,
			helling165 = 12,
			helling180 = 13
		}

		/// <summary>
		/// BepaalOrientatieHelling assigns N to NW to successive 45-degree sectors of orientatie
		/// and walks them by integer increment up to hor, so N to hor must remain the contiguous
		/// values 1 to 9. hor and hor180 are also set directly for slopes matching 0 and 180.
		/// </summary>
		public enum BouwdeelOrientatie
		{
			N = 1,
			NO = 2,
			O = 3,
			ZO = 4,
			Z = 5,
			ZW = 6,
			W = 7,
			NW = 8,
			hor = 9,
			hor180 = 10
		}

		/// <summary>
		/// Error numbers attached to each FoutMelding that Controle adds, one per checked property;
		/// kolomtabel is used by both column-range checks.
		/// </summary>
		public enum BouwdeelFoutNummer
		{
			nummer = 650,
			type = 651,
			situatie = 652,
			orientatie = 653,
			helling = 654,
			glas = 655,
			keerzijde = 656,
			omgekeerddak = 657,
			rekenzonenr = 658,
			onverwarmdnr = 659,
			serrenr = 660,
			typebelemmering = 661,
			kolomtabel = 662
		}

		#endregion

		/// <summary>
		/// Sets the values a part keeps when LeesXml finds no element for them: shading factors and
		/// fshobH/fshobC of 1.0, kolomTabel 1, randzone true, situatie wand and keerzijde buiten.
		/// constructieEl stays null until outside code assigns it, and BepaalUwaarde and each
		/// writer, for parts not facing avr or rekenzone, dereference it.
		/// </summary>
		public Bouwdeel()
		{
			nummer = 0;
			omschrijving = "";
			zitin = 0;
			type = Constructie.ConstructieType.vlak;
			constructienr = 0;
			situatie = BouwdeelSituatie.wand;
			helling = 0.0;
			orientatie = 0.0;
			keerzijde = BouwdeelKeerzijde.buiten;
			oppervlakte = 0.0;
			glasOppervlakte = 0.0;
			omtrekGlas = 0.0;
			rekenzonenr = 0;
			onverwarmderuimtenr = 0;
			onverwarmdeserrenr = 0;
			hoogtekruipruimte = 0;
			randzone = true;
			omgekeerddak = BouwdeelOmgekeerdDak.geen;
			belemmering = TypeBelemmering.minimaal;
			kolomTabel = 1;
			schaduwReductieFactorWarmte = 1.0;
			schaduwReductieFactorKoude = 1.0;
			nummerUitvoer = 0;
			at = 0.0;
			bdo = BouwdeelOrientatie.hor;
			bdh = BouwdeelHelling.helling0;
			constructieEl = null;
			u = 0.0;
			rsi = 0.0;
			rse = 0.0;
			ggl = 0.0;
			uglas = 0.0;
			fshobH = 1.0;
			fshobC = 1.0;
			qsolCjuli = 0.0; 
		}

		/// <summary>
		/// Reads each child element of the active XML element in a fixed order and leaves the
		/// constructor default for any that is absent. The order matters: type, situatie and
		/// keerzijde are read before the elements whose presence depends on them, so a conditional
		/// read moved above its controlling value would test the default instead. The result is
		/// false when the shared error handler holds any fatal error, which may stem from earlier
		/// parts as well.
		/// </summary>
		public bool LeesXml(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
		{
			// lees de nummer
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Nummer))
			{
				this.nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
			}

			// lees Omschrijving
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Omschrijving))
			{
				omschrijving = XmlParser.Parser.LeesStringWaardeActieveElement();
			}

			// lees zit in
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Zitin))
			{
				zitin = XmlParser.Parser.LeesIntWaardeActieveElement();
			}

			// lees het type
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Type))
			{
				// The integer is cast without a range check; Controle reports values outside 1 to
				// 5 afterwards.
				type = (Constructie.ConstructieType)XmlParser.Parser.LeesIntWaardeActieveElement();
			}

			// constructienr
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Constructie))
			{
				constructienr = XmlParser.Parser.LeesIntWaardeActieveElement();
			}

			// lees de situatie
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Situatie))
			{
				situatie = (BouwdeelSituatie)XmlParser.Parser.LeesIntWaardeActieveElement();
			}
            
			// lees de helling
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Helling))
			{
				helling = XmlParser.Parser.LeesRealWaardeActieveElement();
			}

            // lees de orientatie
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Orientatie))
			{
				orientatie = XmlParser.Parser.LeesRealWaardeActieveElement();
			}

			// lees de oppervlakte
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Oppervlakte))
			{
				oppervlakte = XmlParser.Parser.LeesRealWaardeActieveElement();
			}

			// Glass area and perimeter are read only for raam and passiefzes; other types keep 0
			// for both.
			if (type == Constructie.ConstructieType.raam || type == Constructie.ConstructieType.passiefzes)
			{
				// lees glasoppervlakte
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.GlasOppervlakte))
				{
					glasOppervlakte = XmlParser.Parser.LeesRealWaardeActieveElement();
				}

				// lees omtrekglas
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.OmtrekGlas))
				{
					omtrekGlas = XmlParser.Parser.LeesRealWaardeActieveElement();
				}
			}

			// lees keerzijde
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Keerzijde))
			{
				// keerzijde is read here, before every element below whose presence depends on it.
				keerzijde = (BouwdeelKeerzijde)XmlParser.Parser.LeesIntWaardeActieveElement();
			}

            // lees omgekeerd dak
			if (keerzijde == BouwdeelKeerzijde.buiten && type == Constructie.ConstructieType.vlak && situatie == BouwdeelSituatie.dak)
			{
                // Outside the buiten, vlak and dak combination omgekeerddak stays geen, so
                // BepaalUwaarde adds no reverse-roof addition for such parts.
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.OmgekeerdDak))
				{
					omgekeerddak = (BouwdeelOmgekeerdDak)XmlParser.Parser.LeesIntWaardeActieveElement();
				}
			}

			// The crawl space height is read only for a vloer over kruipruimte; any other vlak
			// part facing kruipruimte keeps 0, which UwaardeVloerGrondKruipruimte then uses.
			if (situatie == BouwdeelSituatie.vloer && keerzijde == BouwdeelKeerzijde.kruipruimte)
			{
				// lees hoogtekruipruimte
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.HoogteKruipruimte))
				{
					hoogtekruipruimte = XmlParser.Parser.LeesIntWaardeActieveElement();
				}
			}
                      
			if (keerzijde == BouwdeelKeerzijde.rekenzone)
			{
				// lees rekenzonenummer
				if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Rekenzonenr))
				{
					rekenzonenr = XmlParser.Parser.LeesIntWaardeActieveElement();
				}
			}

			if (keerzijde == BouwdeelKeerzijde.aor)
			{
				// lees onverwarmde ruimte nummer
				if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.OnverwarmdeRuimte))
				{
					onverwarmderuimtenr = XmlParser.Parser.LeesIntWaardeActieveElement();
				}
			}

			if (keerzijde == BouwdeelKeerzijde.aos)
			{
				// lees onverwarmde serre nummer
				if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.OnverwarmdeSerre))
				{
					onverwarmdeserrenr = XmlParser.Parser.LeesIntWaardeActieveElement();
				}
			}

			// randzone is read only when the part faces kruipruimte or grond; elsewhere it keeps
			// true.
			if (keerzijde == BouwdeelKeerzijde.kruipruimte || keerzijde == BouwdeelKeerzijde.grond)
			{
				// lees randzone
				if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.Randzone))
				{
					randzone = XmlParser.Parser.LeesBoolWaardeActieveElement();
				}
			}

			// Shading input is read only for parts facing buiten, and which elements are read
			// depends on the building-wide mode: two explicit factors for uitgebreid and
			// eigenopgave, a belemmering type plus an optional table column for automatisch, and a
			// fixed belemmering for the remaining modes.
			if (keerzijde == BouwdeelKeerzijde.buiten) 
			{
				if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid
					|| beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave)
				{
					// verwarmen
					if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.SchaduwReductieFactorWarmte))
					{
						schaduwReductieFactorWarmte = XmlParser.Parser.LeesRealWaardeActieveElement();
					}
					// koeling
					if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.SchaduwReductieFactorKoude))
					{
						schaduwReductieFactorKoude = XmlParser.Parser.LeesRealWaardeActieveElement();
					}
				}
				else if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.automatisch)
				{ 
					// lees het type belemmering
					if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.TypeBelemmering))
					{
						belemmering = (TypeBelemmering)XmlParser.Parser.LeesIntWaardeActieveElement();
					}
                         
					//lees kolom beschaduwingstabellen
					if (belemmering == TypeBelemmering.constantehoogte 
						|| belemmering == TypeBelemmering.overstekevenwijdig 
						|| belemmering == TypeBelemmering.zijloodrecht)
					{
						if (XmlParser.Parser.KindElementWaardeZonderActivatie(Bouwdeel.EigenschapNamen.KolomTabel))
						{
							kolomTabel = XmlParser.Parser.LeesIntWaardeActieveElement();
						}
					}
				}
				else 
				{
					// No XML is read in this branch: the building mode fixes belemmering, so a
					// TypeBelemmering element in the part is ignored. For a mode not named in
					// these three checks belemmering keeps its previous value.
					if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.minimaal)
					{
						belemmering = TypeBelemmering.minimaal;
					}
					if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.volledig)
					{
						belemmering = TypeBelemmering.volledig;
					}
					if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.conservatief)
					{
						belemmering = TypeBelemmering.conservatief;
					}
				}
			}

			if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;

			return true;
		}

		/// <summary>
		/// Validates the values read by LeesXml. Out-of-range enums and reference numbers add a
		/// fatal FoutMelding to the shared list, while negative counts, areas and lengths are
		/// raised to 0 without a message and user shading factors are clamped to 0..1. Checks
		/// continue after an error, so one call can log several messages, and the return value
		/// reflects every fatal error in the shared list, not only this part's.
		/// </summary>
		public bool Controle(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
		{
			if (nummer < 1)
			{
				Fouten.FoutAfhandeling.Instantie.Fouten.Add(
					new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
					(int)BouwdeelFoutNummer.nummer,
					"Bouwdeel: nummer niet goed opgegeven"));
			}
			// Negative zitin and constructienr are set to 0 without a message, unlike nummer,
			// which must be at least 1.
			if (zitin < 0)
			{
				zitin = 0;
			}
			// type is checked as an integer range because it arrives through an unchecked cast
			// from XML.
			if ((int)type < 1 || (int)type > 5)
			{
				Fouten.FoutAfhandeling.Instantie.Fouten.Add(
					new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
					(int)BouwdeelFoutNummer.type,
					"Bouwdeel: type (vlak, raam, deur etc) niet goed opgegeven"));
			}
			if (constructienr < 0)
			{
				constructienr = 0;
			}
			if (situatie < BouwdeelSituatie.vloer || situatie > BouwdeelSituatie.dak)
			{
				Fouten.FoutAfhandeling.Instantie.Fouten.Add(
					new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
					(int)BouwdeelFoutNummer.situatie,
					"Bouwdeel: situatie niet goed opgegeven"));
			}
			// A value just outside the range is accepted when Afronding.WaardeGelijk treats it as
			// 0 or 360, and is stored as 0; 360 itself becomes 0, which BepaalOrientatieHelling
			// then places in N. Any other value outside 0 up to but not including 360 is fatal.
			if (orientatie < 0.0 || orientatie >= 360.0)
			{
				if (Afronding.WaardeGelijk(orientatie, 0.0))
				{
					orientatie = 0.0;
				}
				else
				{
					if (Afronding.WaardeGelijk(orientatie, 360.0))
					{
						orientatie = 0.0;
					}
					else
					{
						Fouten.FoutAfhandeling.Instantie.Fouten.Add(
							new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
							(int)BouwdeelFoutNummer.orientatie,
							"Bouwdeel: orientatie niet goed opgegeven"));
					}
				}
			}
			// Slopes from 0 to 180 inclusive pass; a value that WaardeGelijk matches to an end is
			// snapped onto it, for example a value slightly below 0 becomes 0, and anything
			// further out is fatal.
			if (helling < 0.0 || helling > 180.0)
			{
				if (Afronding.WaardeGelijk(helling, 0.0))
				{
					helling = 0.0;
				}
				else
				{
					if (Afronding.WaardeGelijk(helling, 180.0))
					{
						helling = 180.0;
					}
					else
					{
						Fouten.FoutAfhandeling.Instantie.Fouten.Add(
							new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
							(int)BouwdeelFoutNummer.helling,
							"Bouwdeel: helling niet goed opgegeven"));
					}
				}
			}
			// A negative area becomes 0 without a message; the glass area and perimeter of raam
			// and passiefzes parts are treated the same way below.
			if (oppervlakte < 0.0)
			{
				oppervlakte = 0.0;
			}

			if (type == Constructie.ConstructieType.raam || type == Constructie.ConstructieType.passiefzes)
			{
				if (glasOppervlakte < 0.0)
				{
					glasOppervlakte = 0.0;
				}
				// Glass area may equal the total area but not exceed it. This check uses
				// oppervlakte, whereas KozijnFractieDaglichtopening and BepaalUwaarde work with
				// at.
				if (glasOppervlakte > oppervlakte)
				{
					Fouten.FoutAfhandeling.Instantie.Fouten.Add(
						new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
						(int)BouwdeelFoutNummer.glas,
						"Bouwdeel: glasoppervlakte in raam niet goed opgegeven"));
				}
				if (omtrekGlas < 0.0)
				{
					omtrekGlas = 0.0;
				}
			}

			if (keerzijde < BouwdeelKeerzijde.buiten || keerzijde > BouwdeelKeerzijde.avr)
			{
				Fouten.FoutAfhandeling.Instantie.Fouten.Add(
					new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, 
					(int)BouwdeelFoutNummer.keerzijde,
					"Bouwdeel: keerzijde niet goed opgegeven"));
			}

			// The reverse-roof value is only checked under the same buiten, vlak and dak condition
			// LeesXml uses to read it.
			if (keerzijde == BouwdeelKeerzijde.buiten
				&& type == Constructie.ConstructieType.vlak
				&& situatie == BouwdeelSituatie.dak)
			{
				if (omgekeerddak < BouwdeelOmgekeerdDak.geen || omgekeerddak > BouwdeelOmgekeerdDak.toeslag3)
				{
					Fouten.FoutAfhandeling.Instantie.Fouten.Add(
						new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
						(int)BouwdeelFoutNummer.omgekeerddak,
						"Bouwdeel: toeslag omgekeerd dak niet goed opgegeven"));
				}
			}

			if (situatie == BouwdeelSituatie.vloer && keerzijde == BouwdeelKeerzijde.kruipruimte)
			{
				if (hoogtekruipruimte < 0)
				{
					hoogtekruipruimte = 0;
				}
			}

			// The adjacent zone, aor and aos numbers must be at least 1 whenever the matching
			// keerzijde is chosen; whether such a zone or space exists is not checked here.
			if (keerzijde == BouwdeelKeerzijde.rekenzone)
			{
				if (rekenzonenr < 1)
				{
					Fouten.FoutAfhandeling.Instantie.Fouten.Add(
						new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
						(int)BouwdeelFoutNummer.rekenzonenr,
						"Bouwdeel: nummer van aangrenzende rekenzone niet goed opgegeven"));
				}
			}

			if (keerzijde == BouwdeelKeerzijde.aor)
			{
				if (onverwarmderuimtenr < 1)
				{
					Fouten.FoutAfhandeling.Instantie.Fouten.Add(
						new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
						(int)BouwdeelFoutNummer.onverwarmdnr,
						"Bouwdeel: nummer van aangrenzende onverwarmde ruimte AOR niet goed opgegeven"));
				}
			}

			if (keerzijde == BouwdeelKeerzijde.aos)
			{
				if (onverwarmdeserrenr < 1)
				{
					Fouten.FoutAfhandeling.Instantie.Fouten.Add(
						new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
						(int)BouwdeelFoutNummer.serrenr,
						"Bouwdeel: nummer van aangrenzende onverwarmde serre AOS niet goed opgegeven"));
				}
			}

			// In the user-supplied modes both factors are clamped into 0..1, for example 1.2
			// becomes 1.0 and -0.1 becomes 0.0. In every other mode belemmering and its column are
			// validated instead, whatever the keerzijde.
			if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid
				|| beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave) 
			{
				if (schaduwReductieFactorWarmte > 1.0)
				{
					schaduwReductieFactorWarmte = 1.0;
				}
				if (schaduwReductieFactorWarmte < 0.0)
				{
					schaduwReductieFactorWarmte = 0.0;
				}
				if (schaduwReductieFactorKoude > 1.0)
				{
					schaduwReductieFactorKoude = 1.0;
				}
				if (schaduwReductieFactorKoude < 0.0)
				{
					schaduwReductieFactorKoude = 0.0;
				}
			}
			else 
			{
				if (belemmering < TypeBelemmering.minimaal || belemmering > TypeBelemmering.conservatief)
				{
					Fouten.FoutAfhandeling.Instantie.Fouten.Add(
						new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
						(int)BouwdeelFoutNummer.typebelemmering,
						"Bouwdeel: type belemmering niet goed opgegeven"));
				}


				if (belemmering == TypeBelemmering.constantehoogte
					|| belemmering == TypeBelemmering.overstekevenwijdig
					|| belemmering == TypeBelemmering.zijloodrecht)
				{
					// constantehoogte and overstekevenwijdig allow columns 1 to 3, zijloodrecht
					// allows 1 to 6; kolomTabel 5 therefore passes for zijloodrecht but is fatal
					// for overstekevenwijdig.
					if (belemmering == TypeBelemmering.constantehoogte
						|| belemmering == TypeBelemmering.overstekevenwijdig)
					{
						if (kolomTabel < 1 || kolomTabel > 3)
						{
							Fouten.FoutAfhandeling.Instantie.Fouten.Add(
								new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
								(int)BouwdeelFoutNummer.kolomtabel,
								"Bouwdeel: kolom beschaduwingstabellen niet goed opgegeven"));
						}
					}
					else
					{
						if (kolomTabel < 1 || kolomTabel > 6)
						{
							Fouten.FoutAfhandeling.Instantie.Fouten.Add(
								new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
								(int)BouwdeelFoutNummer.kolomtabel,
								"Bouwdeel: kolom beschaduwingstabellen niet goed opgegeven"));
						}
					}
				}
			}
			
			if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;

			return true;
		}

		/// <summary>
		/// Writes a BuildingPart element with the input fields under the names LeesXml reads,
		/// followed by calculated output: nummerUitvoer, the construction's output number, at, u,
		/// glass data, an orientation code and, for buiten parts, both fshob factors. Parts facing
		/// avr or rekenzone produce nothing. Which conditional elements appear depends on type,
		/// keerzijde and the shading mode passed in.
		/// </summary>
		public bool SchrijfXml(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
		{
			if (keerzijde != BouwdeelKeerzijde.avr && keerzijde != BouwdeelKeerzijde.rekenzone)
			{
                // The element is filled only when SchrijfElement succeeds, and MaakOuderActief at
                // the end of this block pairs with that call, so both must stay inside this if.
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Bouwdeel))
				{
					// The nummer goes out twice, as an attribute and as a child element.
					XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, nummer.ToString());
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Omschrijving, omschrijving);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Zitin, zitin);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Constructie, constructienr);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Situatie, (int)situatie);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Helling, helling);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Orientatie, orientatie);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Oppervlakte, oppervlakte);
            
					// Glass area and perimeter are written here only for raam parts.
					if (type == Constructie.ConstructieType.raam)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GlasOppervlakte, glasOppervlakte);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmtrekGlas, omtrekGlas);
					}

					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Keerzijde, (int)keerzijde);

					if (keerzijde == BouwdeelKeerzijde.buiten && type == Constructie.ConstructieType.vlak && situatie == BouwdeelSituatie.dak)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmgekeerdDak, (int)omgekeerddak);
					}

					if (keerzijde == BouwdeelKeerzijde.kruipruimte)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HoogteKruipruimte, hoogtekruipruimte);
					}

					if (keerzijde == BouwdeelKeerzijde.aor)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OnverwarmdeRuimte, onverwarmderuimtenr);
					}

					if (keerzijde == BouwdeelKeerzijde.aos)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OnverwarmdeSerre, onverwarmdeserrenr);
					}

					if (keerzijde == BouwdeelKeerzijde.kruipruimte || keerzijde == BouwdeelKeerzijde.grond)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Randzone, randzone);
					}

					if (keerzijde == BouwdeelKeerzijde.buiten)
					{
						// The user-supplied modes write the two factors themselves; the other
						// modes write belemmering and, for the three column-based types,
						// kolomTabel.
						if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid
							|| beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave)
						{
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SchaduwReductieFactorWarmte, schaduwReductieFactorWarmte);
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SchaduwReductieFactorKoude, schaduwReductieFactorKoude);
						}
						else
						{
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeBelemmering, (int)belemmering);

							if (belemmering == TypeBelemmering.constantehoogte
								|| belemmering == TypeBelemmering.overstekevenwijdig
								|| belemmering == TypeBelemmering.zijloodrecht)
							{
								XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KolomTabel, kolomTabel);
							}
						}
					}

					// From here the values are calculation results: at, u, ggl and the fshob
					// factors must have been computed, and constructieEl must be set or this line
					// throws a NullReferenceException.
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerUitvoer, nummerUitvoer);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ConstructieUitvoer, constructieEl.NummerUitvoer);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OppervlakteNl, at);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Uwaarde, u);

					if (type == Constructie.ConstructieType.raam)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GlasOppervlakteNl, glasOppervlakte);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Ggl, ggl);
					}

					// bdo comes from BepaalOrientatieHelling; the eight compass sectors are
					// written as their letters, and both horizontal classes write a CodeOrientatie
					// without letters.
					switch (bdo) 
					{
						case BouwdeelOrientatie.hor:
						case BouwdeelOrientatie.hor180:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "");
							break;
						case BouwdeelOrientatie.N:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "N");
							break;
						case BouwdeelOrientatie.NO:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "NO");
							break;
						case BouwdeelOrientatie.O:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "O");
							break;
						case BouwdeelOrientatie.ZO:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "ZO");
							break;
						case BouwdeelOrientatie.Z:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "Z");
							break;
						case BouwdeelOrientatie.ZW:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "ZW");
							break;
						case BouwdeelOrientatie.W:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "W");
							break;
						case BouwdeelOrientatie.NW:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "NW");
							break;
					}

					if (keerzijde == BouwdeelKeerzijde.buiten)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FshobH, fshobH);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FshobC, fshobC);
					}

					XmlParser.Parser.MaakOuderActief();
				}
			}

			if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;

			return true;
		}

		/// <summary>
		/// Writes a results element named by BouwdeelNl with identifiers, geometry and calculated
		/// values. It adds Rcwaarde for vlak parts and the stored rse and rsi for every non-raam
		/// part, and writes FshobH and FshobC for every keerzijde, while SchrijfXml writes them
		/// only for buiten parts.
		/// </summary>
		public bool SchrijfResultaten()
		{
			if (keerzijde != BouwdeelKeerzijde.avr && keerzijde != BouwdeelKeerzijde.rekenzone)
			{
                if (XmlParser.Parser.SchrijfElement(Bouwdeel.EigenschapNamen.BouwdeelNl))
				{   
					// attribuut meenemen
					XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, nummer.ToString());

					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerUitvoer, nummerUitvoer);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Situatie, (int)situatie);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Constructie, constructienr);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ConstructieUitvoer, constructieEl.NummerUitvoer );
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KeerzijdeNl, (int)keerzijde);
					// Orientation and slope are written as the raw degree values, not as the bdo
					// and bdh classes.
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OrientatieNl, orientatie);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Helling, helling);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OppervlakteNl, at);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Uwaarde, u);

					if (type == Constructie.ConstructieType.raam)
					{			
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GlasOppervlakteNl, glasOppervlakte);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Ggl, ggl);
					}
					else
					{	
						if (type == Constructie.ConstructieType.vlak)
						{		
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rcwaarde, constructieEl.RcWaarde);
						}
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rse, rse);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rsi, rsi);
					}

					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FshobH, fshobH);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FshobC, fshobC);
					XmlParser.Parser.MaakOuderActief();
				}
			}

			if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;

			return true;
		}

		/// <summary>
		/// Writes a Constructiedeel element with Dutch element names and text codes in place of
		/// enum numbers: a type attribute Raam for windows and Dicht for all other types, a
		/// Begrenzing text per keerzijde, the slope as an integer and an orientation letter.
		/// </summary>
		public bool SchrijfInvoerGeneriekeXML()
		{
			if (keerzijde != BouwdeelKeerzijde.avr && keerzijde != BouwdeelKeerzijde.rekenzone)
			{
                if (XmlParser.Parser.SchrijfElement("Constructiedeel"))
				{
					if (type == Constructie.ConstructieType.raam)
					{
						XmlParser.Parser.VoegAttribuutToe("type", "Raam");
					}
					else
					{
						XmlParser.Parser.VoegAttribuutToe("type", "Dicht");
					}
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", omschrijving);
					
					switch (keerzijde)
					{
						case BouwdeelKeerzijde.buiten:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "Buiten");
							break;
						case BouwdeelKeerzijde.kruipruimte:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "Kruipruimte");
							break;
						case BouwdeelKeerzijde.grond:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "Grond");
							break;
						case BouwdeelKeerzijde.aor:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "AOR");
							break;
						case BouwdeelKeerzijde.aos:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "AOS");
							break;
						case BouwdeelKeerzijde.sterkgeventileerd:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "SterkGeventileerdeRuimte");
							break;
						case BouwdeelKeerzijde.water:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "Water");
							break;
						case BouwdeelKeerzijde.rekenzone:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "AangrenzendeRekenzone");
							break;
						case BouwdeelKeerzijde.avr:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Begrenzing", "AangrenzendeVerwarmdeRuimteAnderGebouw");
							break;
					}
					
					// Only a kruipruimte part writes its height, converted to double.
					if (keerzijde == BouwdeelKeerzijde.kruipruimte)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("HoogteKruipruimte", (double)hoogtekruipruimte);
					}

					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Oppervlakte", at);
					// The cast truncates toward zero, so a slope of 37.9 is written as 37.
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Helling", (int)helling);

					switch (bdo)
					{
						case BouwdeelOrientatie.N:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "N");
							break;
						case BouwdeelOrientatie.NO:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "NO");
							break;
						case BouwdeelOrientatie.O:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "O");
							break;
						case BouwdeelOrientatie.ZO:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "ZO");
							break;
						case BouwdeelOrientatie.Z:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "Z");
							break;
						case BouwdeelOrientatie.ZW:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "ZW");
							break;
						case BouwdeelOrientatie.W:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "W");
							break;
						case BouwdeelOrientatie.NW:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "NW");
							break;
						// Horizontal parts are written with orientation Z here, while SchrijfXml
						// writes them without a letter.
						case BouwdeelOrientatie.hor:
						case BouwdeelOrientatie.hor180:
							XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Orientatie", "Z");
							break;
					}

					// Rcwaarde is written for every non-raam type, including deur, paneel and
					// passiefzes.
					if (type != Constructie.ConstructieType.raam)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Rcwaarde", constructieEl.RcWaarde);
					}

					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Uwaarde", u);

					if (type == Constructie.ConstructieType.raam)
					{			
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OppervlakteGlas", glasOppervlakte);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ggl", ggl);

						// Zonwering is written only for windows, mapping the construction's
						// BuitenZonwering to Geen, Vaste or Beweegbaar; a value outside these
						// three writes no Zonwering element.
						switch (constructieEl.Zonwering)
						{
							case Constructie.BuitenZonwering.geen:
								XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Zonwering", "Geen");
								break;
							case Constructie.BuitenZonwering.vast:
								XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Zonwering", "Vaste");
								break;
							case Constructie.BuitenZonwering.beweegbaar:
								XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Zonwering", "Beweegbaar");
								break;
						}
					}

					if (keerzijde == BouwdeelKeerzijde.buiten)
					{
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BeschaduwingsreductiefactorWarmte", fshobH);
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BeschaduwingsreductiefactorKoude", fshobC);
					}

					XmlParser.Parser.MaakOuderActief();
				}
			}

			if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;

			return true;
		}

		/// <summary>
		/// Appends one fixed-width line for the part to writer: output number, description cut to
		/// 25 characters, a type label, a keerzijde label, area, orientation, the construction's
		/// output number, u, glass data and, for buiten parts, the shading factors. Blank padding
		/// keeps columns aligned where a value does not apply. Unlike the XML writers it returns
		/// true in every case and does not consult the error handler.
		/// </summary>
		public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture, Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
		{
			string strType = "";
			string strKeerzijde = "";

			if (keerzijde != BouwdeelKeerzijde.avr && keerzijde != BouwdeelKeerzijde.rekenzone)
			{

				// For vlak the label depends on situatie and keerzijde: a wand facing buiten
				// prints gevel and otherwise wand, heldak and dak print schuin dak and dak outside
				// but plafond elsewhere, and vloer and helvloer print vloer either way.
				if (type == Constructie.ConstructieType.vlak)
				{
					if (situatie == BouwdeelSituatie.vloer || situatie == BouwdeelSituatie.helvloer)
					{
						strType = "vloer";
					}
					
					if (keerzijde == BouwdeelKeerzijde.buiten)
					{
						if (situatie == BouwdeelSituatie.wand)
						{
							strType = "gevel";
						}
					
						if (situatie == BouwdeelSituatie.heldak)
						{
							strType = "schuin dak";
						}

						if (situatie == BouwdeelSituatie.dak)
						{
							strType = "dak";
						}
					}
					else
					{
						if (situatie == BouwdeelSituatie.wand)
						{
							strType = "wand";
						}

						if (situatie == BouwdeelSituatie.heldak)
						{
							strType = "plafond";
						}

						if (situatie == BouwdeelSituatie.dak)
						{
							strType = "plafond";
						}
					}
				}
				
				if (type == Constructie.ConstructieType.paneel)
				{
					strType = "paneel";
				}
				
				if (type == Constructie.ConstructieType.deur)
				{
					strType = "deur";
				}
				
				if (type == Constructie.ConstructieType.passiefzes)
				{
					strType = "passief";
				}
				
				if (type == Constructie.ConstructieType.raam)
				{
					strType = "raam";
				}
				
				if (keerzijde == BouwdeelKeerzijde.buiten)
				{
					strKeerzijde = "buiten";
				}
				
				if (keerzijde == BouwdeelKeerzijde.grond)
				{
					strKeerzijde = "grond";
				}
				
				if (keerzijde == BouwdeelKeerzijde.kruipruimte)
				{
					strKeerzijde = "kruip";
				}
				
				if (keerzijde == BouwdeelKeerzijde.water)
				{
					strKeerzijde = "water";
				}
				
				if (keerzijde == BouwdeelKeerzijde.sterkgeventileerd)
				{
					strKeerzijde = "asgr";
				}
				
				if (keerzijde == BouwdeelKeerzijde.rekenzone)
				{
					strKeerzijde = "zone";
				}
				
				if (keerzijde == BouwdeelKeerzijde.aor)
				{
					strKeerzijde = "aor";
				}
				
				if (keerzijde == BouwdeelKeerzijde.aos)
				{
					strKeerzijde = "aos";
				}
				
				if (keerzijde == BouwdeelKeerzijde.avr)
				{
					strKeerzijde = "avr";
				}

				// Descriptions longer than 25 characters are cut so the column stays 25 wide;
				// shorter ones are padded with spaces on the right by the format below.
				string maximaleOmschrijving = omschrijving.Length > 25 ? omschrijving.Substring(0,25) : omschrijving;
				// The output number is right-aligned in 3 characters after an indent of four
				// spaces.
				writer.Write("    " + String.Format(culture, "{0,3}", nummerUitvoer));
				writer.Write(" {0,-25}", maximaleOmschrijving);
				writer.Write(" {0,-11}", strType);
                writer.Write(" {0,-7}", strKeerzijde);
                // at is first turned into text by the custom pattern #0.#0 in the given culture;
                // since the argument is then a string, the N2 specifier has no effect and only the
                // width of 9 applies.
                writer.Write(" {0,9:N2}", at.ToString("#0.#0", culture));
            
				// Orientation is printed only for parts other than vloer and dak that face buiten,
				// as degrees and a two-character code; otherwise seven spaces replace the space,
				// three digits, space and two characters.
				if (situatie != BouwdeelSituatie.vloer && situatie != BouwdeelSituatie.dak && keerzijde == BouwdeelKeerzijde.buiten)
                {
					writer.Write(" " + String.Format(culture, "{0,3:N0}", orientatie));
                	if (bdo == BouwdeelOrientatie.hor)
                	{
						writer.Write(" " + "  ");
                	}                                       
                	if (bdo == BouwdeelOrientatie.N)
                	{
						writer.Write(" " + "N ");
                	}                                       
                	if (bdo == BouwdeelOrientatie.NO)
                	{
						writer.Write(" " + "NO");
                	}                                       
                	if (bdo == BouwdeelOrientatie.O)
                	{
						writer.Write(" " + "O ");
                	}                                       
                	if (bdo == BouwdeelOrientatie.ZO)
                    {
						writer.Write(" " + "ZO");
                	}                                       
                	if (bdo == BouwdeelOrientatie.Z)
                	{
						writer.Write(" " + "Z ");
                	}                                       
                	if (bdo == BouwdeelOrientatie.ZW)
                	{
						writer.Write(" " + "ZW");
                	}                                       
                	if (bdo == BouwdeelOrientatie.W)
                    {
						writer.Write(" " + "W ");
                	}                                       
                	if (bdo == BouwdeelOrientatie.NW)
                	{
						writer.Write(" " + "NW");
                	}                                       
                	if (bdo == BouwdeelOrientatie.hor180)
                	{
						writer.Write(" " + "  ");
                	}
				}
                else
                {
					writer.Write("       ");
                }

				writer.Write(" " + String.Format(culture, "{0,3}", constructieEl.NummerUitvoer));

                writer.Write(" " + String.Format(culture, "{0,7:N2}", u));

                if (type == Constructie.ConstructieType.raam)
                {
					writer.Write(" " + String.Format(culture, "{0,6:N2}", glasOppervlakte));
					writer.Write(" " + String.Format(culture, "{0,6:N2}", ggl));
                }
                else
                {
					// A space plus six blanks matches the width of each glass column written for
					// windows, so later columns stay aligned.
					writer.Write(" " + "      ");
					writer.Write(" " + "      ");
                }

                if (keerzijde == BouwdeelKeerzijde.buiten)
				{
					writer.Write(" ");	

					// An extra space precedes the shading columns, each 5 characters wide with 2
					// decimals.
					writer.Write(" " + String.Format(culture, "{0,5:N2}", fshobH));
					writer.Write(" " + String.Format(culture, "{0,5:N2}", fshobC));

					// The belemmering label is printed only when the factors came from the tables,
					// not when the user supplied them.
					if (beschaduwingsreductieFactoren != Gebouw.OpgaveBeschaduwing.uitgebreid
						&& beschaduwingsreductieFactoren != Gebouw.OpgaveBeschaduwing.eigenopgave)
					{

						if (belemmering == TypeBelemmering.minimaal)
						{
							writer.Write(" " + "({0})", "minimaal");
						}
	
						if (belemmering == TypeBelemmering.constantehoogte)
						{
							writer.Write(" " + "({0})", "constant");
						}
	
						if (belemmering == TypeBelemmering.overstekevenwijdig)
						{
							writer.Write(" " + "({0})", "overstek");
						}
	
						if (belemmering == TypeBelemmering.zijloodrecht)
						{
							writer.Write(" " + "({0})", "zij");
						}
	
						if (belemmering == TypeBelemmering.volledig)
						{
							writer.Write(" " + "({0})", "volledig");
						}
	
						if (belemmering == TypeBelemmering.conservatief)
						{
							writer.Write(" " + "({0})", "conservatief");
						}
					}
				}

				writer.WriteLine();
				
			}

			return true;
		}

		/// <summary>
		/// Computes u according to type and rounds it to 2 decimals at the end. vlak parts combine
		/// the construction's RcWaarde with surface resistances, a ground or crawl space correction
		/// and buiten-only additions; raam parts use Formule4b or the area-weighted Formule4a; deur
		/// and paneel use Formule2a on RcWaarde; passiefzes combines a glazing value and a frame
		/// value. The rsi and rse fields are updated for vlak and passiefzes parts.
		/// </summary>
		public void BepaalUwaarde(bool psiwaardenForfaitair, bool uraamForfaitair)
		{
            if (type == Constructie.ConstructieType.vlak)
            {
                // eerst rsi en rse bepalen
                double rsi = WarmteovergangsweerstandRsi();
                double rse = WarmteovergangsweerstandRse(psiwaardenForfaitair);
                SetRsi(rsi);
                SetRse(rse);
                double Rc = constructieEl.RcWaarde;
                // Example: Rc 3.5 with rsi 0.13 and rse 0.04 gives 1 / 3.67, about 0.2725, before
                // any correction.
                double Uvl = 1.0 / (Rc + rsi + rse);
                // Parts against grond or kruipruimte replace Uvl with the value from
                // UwaardeVloerGrondKruipruimte, which uses the same rse just stored.
                if (keerzijde == BouwdeelKeerzijde.grond || keerzijde == BouwdeelKeerzijde.kruipruimte)
                {
                    Uvl = UwaardeVloerGrondKruipruimte(Uvl, rse);
                }

                double alfacorrectie = 0.0;
                double omgekeerddaktoeslag = 0.0;
                // The alfa correction and the reverse-roof addition both stay 0 unless the part
                // faces buiten, and the addition is also skipped while omgekeerddak is geen.
                if (keerzijde == BouwdeelKeerzijde.buiten)
                {
                    alfacorrectie = CorrectieFactorAlfa();
                    if (omgekeerddak != BouwdeelOmgekeerdDak.geen)
                    {
                        omgekeerddaktoeslag = ToeslagOmgekeerdDak();
                    }
                }

                u = Formules.NEN1068.Formule9(alfacorrectie, Uvl, omgekeerddaktoeslag);
            }
            else
            {
                if (type == Constructie.ConstructieType.raam)
                {
                    double Ug = constructieEl.UWaardeGlas;
                    double Uf = constructieEl.UwaardeKozijn;
                    double psi_g = constructieEl.PsiGlas;
                    // With uraamForfaitair the value depends only on the construction's glass,
                    // frame and psi values; otherwise the frame area is at minus the glass area,
                    // so at 2.0 and glass 1.5 give Af 0.5, and the glass perimeter enters together
                    // with psi_g.
                    if (uraamForfaitair)
                    {
                        u = Formules.NEN1068.Formule4b(Ug, Uf, psi_g);
                    }
                    else
                    {
                        double Ag = glasOppervlakte;
                        double Af = at - Ag;
                        double Lg = omtrekGlas;
                        u = Formules.NEN1068.Formule4a(Ag, Ug, Af, Uf, Lg, psi_g);
                    }
                }
                else
                {
                    // deur and paneel compute rsi and rse as locals and pass RcWaarde as the total
                    // resistance to Formule2a.
                    if (type == Constructie.ConstructieType.deur || type == Constructie.ConstructieType.paneel)
                    {
                        double rsi = WarmteovergangsweerstandRsi();
                        double rse = WarmteovergangsweerstandRse(psiwaardenForfaitair);
                        double Rtot = constructieEl.RcWaarde;
                        u = Formules.NEN1068.Formule2a(Rtot, rsi, rse);
                    }
                    else
                    {
                        if (type == Constructie.ConstructieType.passiefzes)
                        {
                            double rsi = WarmteovergangsweerstandRsi();
                            double rse = WarmteovergangsweerstandRse(psiwaardenForfaitair);
                            SetRsi(rsi);
                            SetRse(rse);

                            // u waarde voorzetbeglazing
                            double Rtot = constructieEl.RWaardeGlas + constructieEl.RWaardeSpouw + constructieEl.RcWaarde;
                            double Uvl = Formules.NEN1068.Formule2a(Rtot, rsi, rse);
                            // Uvlcorrecties stays 0, so Formule9 receives no extra addition in
                            // this branch.
                            double Uvlcorrecties = 0.0;
                            double alfacorrectie = 0.0;
                            if (keerzijde == BouwdeelKeerzijde.buiten)
                            {
                                alfacorrectie = CorrectieFactorAlfa();
                            }

                            double alfa = Formules.NEN1068.Formule9(alfacorrectie, Uvl, Uvlcorrecties);
                            uglas = Afronding.Afronden(alfa, 2);

                            // u waarde kozijn
                            double Rk = constructieEl.UwaardeKozijn;
                            double Req = Formules.NEN1068.Formule2(Rk, rsi, rse);
                            double Rtotk = Req + constructieEl.RcWaarde;
                            double Uvlk = Formules.NEN1068.Formule2a(Rtotk, rsi, rse);
                            double alf = Formules.NEN1068.Formule9(alfacorrectie, Uvlk, Uvlcorrecties);

                            double psi_g = constructieEl.PsiGlas;
                            double Ag = glasOppervlakte;
                            double Af = at - Ag;
                            double Lg = omtrekGlas;
                            // Glazing and frame values are weighted by the glass area and by at
                            // minus the glass area, together with the glass perimeter and psi_g,
                            // in the same way as a detailed window.
                            u = Formules.NEN1068.Formule4a(Ag, alfa, Af, alf, Lg, psi_g);
                        }
                    }
                }
            }

            // Every path, including a type no branch above handles, ends with u rounded to 2
            // decimals.
            u = Afronding.Afronden(u, 2);
		}

		/// <summary>
		/// Chooses the Rsi value from situatie, keerzijde and, for roofs facing buiten, the slope.
		/// Floors get 0.17 when facing buiten, kruipruimte, aor or aos and 0.13 otherwise. Other
		/// parts get 0.10 for a dak or heldak facing buiten with a slope up to 75 degrees, where
		/// WaardeGelijk also admits values just above 75, and 0.13 in every other case.
		/// </summary>
		private double WarmteovergangsweerstandRsi()
		{
            double Rsi = 0.0;

            if ((situatie == Bouwdeel.BouwdeelSituatie.vloer) || (situatie == Bouwdeel.BouwdeelSituatie.helvloer))
            {
                if (keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten)
                {
                    Rsi = 0.17;
                }
                else
                {
                    if ((keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
                        || (keerzijde == Bouwdeel.BouwdeelKeerzijde.aor)
                        || (keerzijde == Bouwdeel.BouwdeelKeerzijde.aos))
                    {
                        Rsi = 0.17;
                    }
                    else
                    {
                        Rsi = 0.13;
                    }
                }
            }
            else
            {
                if (keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten)
                {
                    if ((situatie == Bouwdeel.BouwdeelSituatie.dak)
                        || (situatie == Bouwdeel.BouwdeelSituatie.heldak))
                    {
                        if ((helling <= 75.0) || Afronding.WaardeGelijk(helling, 75.0))
                        {
                            Rsi = 0.10;
                        }
                        else
                        {
                            Rsi = 0.13;
                        }
                    }
                    else
                    {
                        Rsi = 0.13;
                    }
                }
                else
                {
                    if (keerzijde == Bouwdeel.BouwdeelKeerzijde.sterkgeventileerd)
                    {
                        Rsi = 0.13;
                    }
                    else
                    {
                        Rsi = 0.13;
                    }
                }
            }

            return (Rsi);
		}

        /// <summary>
        /// Chooses the Rse value. A part counts as outside when it faces buiten, and also when it
        /// faces aor or aos while psiwaardenForfaitair is set. Floors get 0.04 outside, 0.17 for
        /// kruipruimte, aor or aos, and 0.13 otherwise; other parts get 0.04 outside or against
        /// sterkgeventileerd and 0.13 otherwise, whatever the slope. A floor over aor thus gets
        /// 0.04 with the flag set and 0.17 without it.
        /// </summary>
        private double WarmteovergangsweerstandRse(bool psiwaardenForfaitair)
        {
            double Rse = 0.0;

            bool buiten = false;
            if (keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten)
            {
                buiten = true;
            }
            if (psiwaardenForfaitair)
            {
                if ((keerzijde == Bouwdeel.BouwdeelKeerzijde.aor) || (keerzijde == Bouwdeel.BouwdeelKeerzijde.aos))
                {
                    buiten = true;
                }
            }

            if ((situatie == Bouwdeel.BouwdeelSituatie.vloer) || (situatie == Bouwdeel.BouwdeelSituatie.helvloer))
            {
                if (buiten)
                {
                    Rse = 0.04;
                }
                else
                {
                    if ((keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
                        || (keerzijde == Bouwdeel.BouwdeelKeerzijde.aor)
                        || (keerzijde == Bouwdeel.BouwdeelKeerzijde.aos))
                    {
                        Rse = 0.17;
                    }
                    else
                    {
                        Rse = 0.13;
                    }
                }
            }
            else
            {
                if (buiten)
                {
                    if ((situatie == Bouwdeel.BouwdeelSituatie.dak)
                        || (situatie == Bouwdeel.BouwdeelSituatie.heldak))
                    {
                        if ((helling <= 75.0) || Afronding.WaardeGelijk(helling, 75.0))
                        {
                            Rse = 0.04;
                        }
                        else
                        {
                            Rse = 0.04;
                        }
                    }
                    else
                    {
                        Rse = 0.04;
                    }
                }
                else
                {
                    if (keerzijde == Bouwdeel.BouwdeelKeerzijde.sterkgeventileerd)
                    {
                        Rse = 0.04;
                    }
                    else
                    {
                        Rse = 0.13;
                    }
                }
            }

            return (Rse);
        }

        /// <summary>
        /// Corrects Uvl with fixed B 10, lambda 2 and dw 3, the crawl space height divided by 1000
        /// as Dt (0 for grond), and Rse subtracted from the added resistance. Example: Uvl 0.25,
        /// Rse 0.17 and height 500 give Dt 0.5 and an added term of 9.5/2 + 0.5/3 - 0.17, about
        /// 4.747, so Uk = 0.25 / (1 + 4.747 x 0.25), about 0.114.
        /// </summary>
        private double UwaardeVloerGrondKruipruimte(double Uvl, double Rse)
        {
            double B = 10.0;
            double Dt = (double)hoogtekruipruimte / 1000.0;
            double lambda = 2.0;
            double dw = 3.0;
            double Uk = Uvl;
            if (keerzijde == BouwdeelKeerzijde.grond)
            {
                Dt = 0.0;
            }
            Uk = Uvl / (1.0 + (((B - Dt) / lambda + Dt / dw) - Rse) * Uvl);

            return (Uk);

        }

        /// <summary>
        /// Maps the construction's CorrectieA to the addition passed to Formule9: geen 0, convectie
        /// 1.0, correctie1 0.02 and correctie2 0.05; any other value leaves 0. Requires
        /// constructieEl to be set.
        /// </summary>
        private double CorrectieFactorAlfa()
        {
            double toeslag = 0.0;

            if (constructieEl.CorrectieA == Constructie.ConstructieCorrectieA.geen)
            {
                toeslag = 0.0;
            }

            if (constructieEl.CorrectieA == Constructie.ConstructieCorrectieA.convectie)
            {
                toeslag = 1.0;
            }

            if (constructieEl.CorrectieA == Constructie.ConstructieCorrectieA.correctie1)
            {
                toeslag = 0.02;
            }

            if (constructieEl.CorrectieA == Constructie.ConstructieCorrectieA.correctie2)
            {
                toeslag = 0.05;
            }

            return toeslag;
        }

        /// <summary>
        /// Called by BepaalUwaarde only for buiten parts whose omgekeerddak is not geen; a value
        /// outside the three toeslag members yields 0.
        /// </summary>
        private double ToeslagOmgekeerdDak()
        {
            double toeslag = 0.0;

            if (omgekeerddak == Bouwdeel.BouwdeelOmgekeerdDak.toeslag1)
            {
                toeslag = 0.03;
            }

            if (omgekeerddak == Bouwdeel.BouwdeelOmgekeerdDak.toeslag2)
            {
                toeslag = 0.015;
            }

            if (omgekeerddak == Bouwdeel.BouwdeelOmgekeerdDak.toeslag3)
            {
                toeslag = 0.0;
            }

            return toeslag;
                                       
        }

        /// <summary>
        /// Builds Rtot from the given Rse plus the construction's glass and cavity resistances and
        /// passes it with the stored uglas, the given ggl and a fixed Fg of 0.80 to
        /// Formule11punt19. uglas is set by BepaalUwaarde for passiefzes parts or through the Uglas
        /// setter, so one of those must happen first. The ggl parameter hides the field of the same
        /// name.
        /// </summary>
        public double ZontoetredingPassiefZonneenergieSysteem(double Rse, double ggl)
        {
            double zontoetredingsfactorPassief = 0.0;

            double Rtot = Rse + constructieEl.RWaardeGlas + constructieEl.RWaardeSpouw;

            double Fg = 0.80;
            zontoetredingsfactorPassief = Formules.NEN7120.Formule11punt19(Rtot, uglas, ggl, Fg);

            return zontoetredingsfactorPassief;
        }

		// uitvoer als fraktie
		public double BeschaduwingsReductieFactor(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren, Rekenzone.RekenzoneBehoefte behoefte)
        {
			// Returns 1.0 for parts facing neither buiten nor aos and leaves fshobH and fshobC
			// untouched for them. Otherwise it picks the heating or cooling factor, stores it in
			// fshobH or fshobC for later output and returns it. The user-supplied modes copy the
			// factor read from XML; the other modes look it up in TabellenNEN7120 by bdo and bdh
			// or by bdo and kolomTabel, so BepaalOrientatieHelling must have run before.
			double fsh = 1.0;

			if (keerzijde == BouwdeelKeerzijde.buiten 
				|| keerzijde == BouwdeelKeerzijde.aos)
			{
				if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid
					|| beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave)
				{	
					if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
					{
						fshobH = schaduwReductieFactorWarmte;
						fsh = fshobH;
					}
					else
					{
						fshobC = schaduwReductieFactorKoude;
						fsh = fshobC;
					}
				}
				else
				{	
					if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
					{
						// For heating, volledig and conservatief share Tabel21punt13, and the
						// three column-based types take their column from kolomTabel; a
						// belemmering matching no case keeps and returns the earlier fshobH.
						switch (belemmering)
						{
							case Bouwdeel.TypeBelemmering.minimaal:
								fshobH = TabellenNEN7120.Tabel21punt4(bdo, bdh);
								break;
							case Bouwdeel.TypeBelemmering.constantehoogte:
								// bepaal de kolom indien nodig voordat je deze functie aanroept !
								fshobH = TabellenNEN7120.Tabel21punt7(bdo, kolomTabel); 
								break;
							case Bouwdeel.TypeBelemmering.overstekevenwijdig:
								// bepaal de kolom indien nodig voordat je deze functie aanroept !
								fshobH = TabellenNEN7120.Tabel21punt8(bdo, kolomTabel); 
								break;
							case Bouwdeel.TypeBelemmering.zijloodrecht:
								// bepaal de kolom indien nodig voordat je deze functie aanroept !
								fshobH = TabellenNEN7120.Tabel21punt10(bdo, kolomTabel); 
								break;
							case Bouwdeel.TypeBelemmering.volledig:
							case Bouwdeel.TypeBelemmering.conservatief:
								fshobH = TabellenNEN7120.Tabel21punt13(bdo, bdh);
								break;
						}
						fsh = fshobH;
					}
					else
					{
						// For cooling, minimaal, constantehoogte and conservatief share
						// Tabel21punt5 and only volledig uses Tabel21punt14, a grouping that
						// differs from the heating switch; a belemmering matching no case keeps
						// and returns the earlier fshobC.
						switch (belemmering)
						{
							case Bouwdeel.TypeBelemmering.minimaal:
							case Bouwdeel.TypeBelemmering.constantehoogte:
							case Bouwdeel.TypeBelemmering.conservatief:
								fshobC = TabellenNEN7120.Tabel21punt5(bdo, bdh);
								break;
							case Bouwdeel.TypeBelemmering.overstekevenwijdig:
								// bepaal de kolom indien nodig voordat je deze functie aanroept !
								fshobC = TabellenNEN7120.Tabel21punt9(bdo, kolomTabel); 
								break;
							case Bouwdeel.TypeBelemmering.zijloodrecht:
								// bepaal de kolom indien nodig voordat je deze functie aanroept !
								fshobC = TabellenNEN7120.Tabel21punt11(bdo, kolomTabel); 
								break;
							case Bouwdeel.TypeBelemmering.volledig:
								fshobC = TabellenNEN7120.Tabel21punt14(bdo, bdh);
								break;
						}
						fsh = fshobC;
					}
				}					
			}

			return fsh;
		}

		public double BeschaduwingsReductieFactorZonwering(bool bestaandebouw, bool isWoonfunctie, double ggl, double gglsh, Bouwdeel bouwdeel, Rekenzone.RekenzoneBehoefte behoefte)
        {
			// Returns 1.0 for heating, and for cooling too unless the construction has beweegbaar
			// external shading; in that case a table value for the given function and part is
			// combined with ggl and gglsh by Formule11punt18.
			double fsh = 1.0;

			if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
			{
				fsh = 1.0;
			}
			else
			{
				if (constructieEl.Zonwering == Constructie.BuitenZonwering.beweegbaar)
				{
					double fgova = TabellenNEN7120.Tabel11punt3(isWoonfunctie, bouwdeel);
					fsh = Formules.NEN7120.Formule11punt18(fgova, ggl, gglsh);
				}
				else
				{
					fsh = 1.0;
				}
			}

			return fsh;
		}

        // beschouw de daglichtopening lood recht op het hemelvlak 
		public double ZontoetredingsFactorDaglichtopening()
		{
			// Recomputes and stores ggl from the construction on each call. Diffusing glazing or
			// fixed external shading use Formule11punt17 with Gad 0.75, GwaardeAlt and GwaardeDif
			// rounded up with step 0.1; all others use Formule11punt16 with fn 0.90 and GwaardeN.
			// The result is rounded down with step 0.05 before it is stored and returned, and the
			// writers and GetHashCode read this stored value.
			ggl = 0.0;
						
			if (constructieEl.Verstrooiend || constructieEl.Zonwering == Constructie.BuitenZonwering.vast)
			{
				double Gad = 0.75;
				double Ga = constructieEl.GwaardeAlt;
				double Gd = constructieEl.GwaardeDif;

				Gd = Afronding.AfrondenVeelvoudNaarBoven(Gd, 0.1, 1);

				// [-] zontoetredingsfactor op geveloppervlak “g” gedefinieerd in 11.3.2.3.4.
				ggl = Formules.NEN7120.Formule11punt17(Gad, Ga, Gd);
			}
			else
			{
				double fn = 0.90;
				double Gn = constructieEl.GwaardeN;

				// [-] zontoetredingsfactor op geveloppervlak “g” gedefinieerd in 11.3.2.3.4.
				ggl = Formules.NEN7120.Formule11punt16(fn, Gn);
			}

            ggl = Afronding.AfrondenVeelvoudNaarBeneden(ggl, 0.05, 2);

			return ggl;
		}

		// volgens 10.2.1.2.6 formule 10.6
		public double KozijnFractieDaglichtopening()
		{
			// Returns 1 minus the glass share of at, clamped to 0..1, and 0 when at or the glass
			// area is not above 0.01. Example: at 2.0 with glass 1.5 gives 0.25, while glass 2.2
			// on at 2.0 gives -0.1, clamped to 0.
			double frameFactor = 0.0;

			if ((at > 0.01) && (glasOppervlakte > 0.01))
			{
				frameFactor = 1.0 - (glasOppervlakte / at);
				if (frameFactor > 1.0)
				{
					frameFactor = 1.0;
				}

				if (frameFactor < 0.0)
				{
					frameFactor = 0.0;
				}
			}

			return frameFactor;
		}

		public double VormfactorConstructieHemel()
		{
			// Only parts facing buiten get a factor above 0, chosen by slope: up to 5 degrees 1.0,
			// up to 75 degrees 0.75, up to 95 degrees 0.5, and above 95 it stays 0. WaardeGelijk
			// lets values matching 5 or 75 fall into the lower band, while the 95 limit is a plain
			// comparison.
			double vormfactor = 0.0;

			if (keerzijde == BouwdeelKeerzijde.buiten)
			{
				// horizontale daken - fractie s = 1
				if (helling <= 5.0 || Afronding.WaardeGelijk(helling, 5.0))
				{
					vormfactor = 1.0;
				}
				else
				{
					// schuine daken - fractie s = 0,75
					if (helling <= 75.0 || Afronding.WaardeGelijk(helling, 75))
					{
						vormfactor = 0.75;
					}
					else
					{
						// verticale daken - fractie is 0,5
						if (helling <= 95.0)
						{
							vormfactor = 0.5;
						}
					}
				}
			}

			return vormfactor;
		}

		public double WarmtestralingHemel(double Rse)
		{
			// Passes Rse, the stored u and at, Fr from Formule11punt20 and a fixed tdif of 11.0 to
			// Formule11punt5, so BepaalUwaarde must have run and at must be set before calling.
			double qair = 0.0;

			double tdif = 11.0;

			double Fr = Formules.NEN7120.Formule11punt20();

			qair = Formules.NEN7120.Formule11punt5(Rse, u, at, Fr, tdif);

			return qair;
		}                                                     

		/// <summary>
		/// Classifies the degree values into bdo and bdh. A slope matching 0 or 180 makes the part
		/// hor with helling0 or hor180 with helling180 and skips the orientation. Otherwise
		/// orientatie is compared with upper limits 22.5, 67.5 and onward in steps of 45 starting
		/// at N, so 100 degrees passes N and NO and stops at O with limit 112.5. The slope uses
		/// limits 7.5, 22.5 and onward in steps of 15, so 50 degrees lands in helling45.
		/// </summary>
		public void BepaalOrientatieHelling()
		{
			bdo = BouwdeelOrientatie.hor;
			bdh = BouwdeelHelling.helling0;
			if (Afronding.WaardeGelijk(helling, 0.0))
			{
				bdo = BouwdeelOrientatie.hor;
				bdh = BouwdeelHelling.helling0;
			}
			else
				if (Afronding.WaardeGelijk(helling, 180.0))
			{
				bdo = BouwdeelOrientatie.hor180;
				bdh = BouwdeelHelling.helling180;
			}
			else
			{
				// bepaal de orientatie
				double lowgrens = 22.5;
				bool teller = true;
				// teller ends the loop at the first sector whose limit exceeds orientatie; if
				// orientatie passes every limit, bdo keeps the hor set at the top of the method.
				for (BouwdeelOrientatie iorientatie = BouwdeelOrientatie.N; (int)(iorientatie) <= (int)(BouwdeelOrientatie.hor) && (teller != false); iorientatie = (BouwdeelOrientatie)((int)iorientatie + 1))
				{
					if (orientatie < lowgrens)
					{
						bdo = iorientatie;
						// The ninth sector, hor, has limit 382.5 and catches 337.5 up to 360; it
						// is mapped back to N, so 350 degrees yields N.
						if (iorientatie == BouwdeelOrientatie.hor && (lowgrens > 360.0))
						{
							bdo = BouwdeelOrientatie.N;
						}
						teller = false;
					}
					else
					{
						lowgrens = lowgrens + 45.0;
					}         
				}
				// bepaal de helling
				double lowgrensh = 7.5;
				teller = true;
				// The same pattern runs over the 13 slope classes; a slope of 175 passes
				// helling165's limit of 172.5 and lands in helling180 with limit 187.5.
				for (BouwdeelHelling ihelling = BouwdeelHelling.helling0; (int)(ihelling) <= (int)(BouwdeelHelling.helling180) && (teller != false); ihelling = (BouwdeelHelling)((int)ihelling + 1))
				{
					if (helling < lowgrensh)
					{
						bdh = ihelling;
						teller = false;
					}
					else
					{
						lowgrensh = lowgrensh + 15.0;
					}         
				}
			}
		}

		// minmax = 0 ==> buitenomgeving, minmax = 1 ==> persoonlijk gezichtsveld
		public int BouwdeelHellingTabel11punt3(BouwdeelOrientatie bdo, int minmax)
		{
			// Returns a column index from 1 to 10 using the bdo parameter, which hides the field,
			// and the slope field. hor gives 1 and hor180 gives 10; otherwise ZO, Z and ZW give 2,
			// O and W 3, NO and NW 4, N 5, raised by 4 for steeper slopes. For Z: slope 90 gives 6
			// in both modes, slope 60 gives 2 with minmax 0 and 6 otherwise, slope 120 gives 6
			// with minmax 0 and 10 otherwise, and slope 30 with minmax 0 gives 1.
			int idat = 0;
			if (bdo == BouwdeelOrientatie.hor)
			{
				idat = 1;
			}
			else
				if (bdo == BouwdeelOrientatie.hor180)
			{
				idat = 10;
			}
			else
			{
				switch (bdo)
				{
					case BouwdeelOrientatie.ZO:
					case BouwdeelOrientatie.Z:
					case BouwdeelOrientatie.ZW:
						idat = 2;
						break;
					case BouwdeelOrientatie.O:
					case BouwdeelOrientatie.W:
						idat = 3;
						break;
					case BouwdeelOrientatie.NO:
					case BouwdeelOrientatie.NW:
						idat = 4;
						break;
					case BouwdeelOrientatie.N:
						idat = 5;
						break;
				}
				// helling kolom bepalen
				if (Afronding.WaardeGelijk(helling, 45.0) || Afronding.WaardeGelijk(helling, 90.0))
				{

					if (Afronding.WaardeGelijk(helling, 90.0))
					{
						idat = idat + 4;
					}
				}
				else
				{
					if (minmax == 0)
					{
						if (helling < 45.0)
						{
							idat = 1;
						}

						if ((helling > 90.0) && (helling < 180.0))
						{
							idat = idat + 4;
						}
					}
					else
					{
						if ((helling > 45.0) && (helling < 90.0))
						{
							idat = idat + 4;
						}

						if (helling > 90.0)
						{
							idat = 10;
						}
					}
				}
			}

			return idat;
		}

		#region privatem

		private void SetRsi(double tRsi)
		{
			rsi = tRsi;
		}					   

		private void SetRse(double tRse)
		{
			rse = tRse;
		}					   

		#endregion
        
		/// <summary>
		/// Parts are equal when type, situatie, keerzijde and slope match, the orientation matches
		/// unless this part's slope matches 0 or 180, and fshobH, fshobC, constructienr and u
		/// match, with doubles compared by Afronding.WaardeGelijk. Nummer, areas and the referenced
		/// zone or space numbers are ignored, so parts with different at can be equal, and the
		/// calculated values must be in place before comparing.
		/// </summary>
		public bool Equals(Bouwdeel other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			if (type == other.type 
                && situatie == other.situatie 
                && keerzijde == other.keerzijde 
                && Afronding.WaardeGelijk(helling, other.helling))
			{
				if (Afronding.WaardeGelijk(orientatie, other.orientatie)
					|| Afronding.WaardeGelijk(helling, 0.0)
					|| Afronding.WaardeGelijk(helling, 180.0))
				{
					if (Afronding.WaardeGelijk(fshobH, other.fshobH)
					&& Afronding.WaardeGelijk(fshobC, other.fshobC)							
					&& constructienr == other.constructienr							
					&& Afronding.WaardeGelijk(u, other.u))
	                {
	                    return true;
	                }
				}
			}
			return false;
		}                                                                      

        /// <summary>
        /// Adds another part's at to this one and, when this part is a raam, also its glass area
        /// and perimeter; the raam check looks at this part's type, not at x, and oppervlakte, u
        /// and all other fields stay as they are.
        /// </summary>
        public void Sommeer(Bouwdeel x)
        {
            at += x.AT;
            if (type == Constructie.ConstructieType.raam)
            {
                glasOppervlakte += x.glasOppervlakte;
                omtrekGlas += x.omtrekGlas;
            }
        }

		/// <summary>
		/// Requires the exact same runtime type before delegating to the typed Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((Bouwdeel)obj);
		}

		/// <summary>
		/// Folds the fields into one int by multiplying the running value by 397 and xoring in the
		/// next one, inside unchecked so that overflow wraps instead of throwing.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int result = (int)(type);
				result = (result * 397) ^ constructienr;
				result = (result * 397) ^ (int)situatie;
				result = (result * 397) ^ (helling.GetHashCode());
				result = (result * 397) ^ (orientatie.GetHashCode());
				result = (result * 397) ^ (int)keerzijde;
				result = (result * 397) ^ (onverwarmderuimtenr);
				result = (result * 397) ^ (onverwarmdeserrenr);
				result = (result * 397) ^ (u.GetHashCode());
				result = (result * 397) ^ (ggl.GetHashCode());
				result = (result * 397) ^ (uglas.GetHashCode());
				result = (result * 397) ^ (fshobH.GetHashCode());
				result = (result * 397) ^ (fshobC.GetHashCode());
				return result;
			}
		}

        /// <summary>
        /// MemberwiseClone copies every field; constructieEl is a reference, so the clone and the
        /// original share one Constructie.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

		/// <summary>
		/// Uses the static object.Equals, which is true for two nulls, false when only one is null,
		/// and otherwise calls the overridden Equals(object).
		/// </summary>
		public static bool operator ==(Bouwdeel left, Bouwdeel right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(Bouwdeel left, Bouwdeel right)
		{
			return !Equals(left, right);
		}

		#region eigenschappen

        public int Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }
        
        /// <summary>
        /// Read-only; only LeesXml sets the description.
        /// </summary>
        public string Omschrijving
		{
			get { return omschrijving; }
		}
        
        public int Zitin
        {
            get { return zitin; }
            set { zitin = value; }
        }
        
        public Constructie.ConstructieType Type
        {
            get { return type; }
            set { type = value; }
        }

        public int ConstructieNr
        {
            get { return constructienr; }
            set { constructienr = value; }
        }

        public BouwdeelSituatie Situatie
        {
            get { return situatie; }
            set { situatie = value; }
        }

        public double Helling
		{
			get { return helling; }
			set { helling = value; }
		}

        public double Orientatie
        {
            get { return orientatie; }
            set { orientatie = value; }
        }
        
        public BouwdeelKeerzijde Keerzijde
        {
            get { return keerzijde; }
            set { keerzijde = value; }
        }

        public double Oppervlakte
        {
            get { return oppervlakte; }
            set { oppervlakte = value; }
        }

        public double GlasOppervlakte
        {
            get { return glasOppervlakte; }
            set { glasOppervlakte = value; }
        }
        
        /// <summary>
        /// Read-only; the perimeter changes only through LeesXml, Controle and Sommeer.
        /// </summary>
        public double OmtrekGlas
        {
            get { return omtrekGlas; }
        }

        public int Rekenzonenr
        {
            get { return rekenzonenr; }
            set { rekenzonenr = value; }
        }

        public int OnverwarmdeRuimtenr
        {
            get { return onverwarmderuimtenr; }
            set { onverwarmderuimtenr = value; }
        }

        public int OnverwarmdeSerrenr
        {
            get { return onverwarmdeserrenr; }
            set { onverwarmdeserrenr = value; }
        }

        public int HoogteKruipruimte
        {
            get { return hoogtekruipruimte; }
            set { hoogtekruipruimte = value; }
        }

        public bool Randzone
        {
            get { return randzone; }
            set { randzone = value; }
        }

        public BouwdeelOmgekeerdDak OmgekeerdDak
        {
            get { return omgekeerddak; }
            set { omgekeerddak = value; }
        }
        
        /// <summary>
        /// Read-only; kolomTabel is set only by LeesXml in automatisch mode.
        /// </summary>
        public int KolomTabel
		{
			get { return kolomTabel; }
		}

        public int NummerUitvoer
		{
			get { return nummerUitvoer;  }
			set { nummerUitvoer  = value; }
		}

        /// <summary>
        /// at is not read by LeesXml: it starts at 0 and changes only through this setter and
        /// Sommeer, while the u calculation, the daylight methods and every writer use it.
        /// </summary>
        public double AT
		{
			get { return at; }
            set { at = value; }
		}

        /// <summary>
        /// Normally filled by BepaalOrientatieHelling; setting it here bypasses that
        /// classification, and the table lookups then use whatever value is given.
        /// </summary>
        public BouwdeelOrientatie Bdo
		{
			get { return bdo; }
            set { bdo = value; }
		}

        public BouwdeelHelling Bdh
        {
            get { return bdh; }
            set { bdh = value; }
        }

        /// <summary>
        /// Read-only, but the backing field is public and can be assigned directly.
        /// </summary>
        public Constructie ConstructieEl
		{
			get { return constructieEl;  }
		}

        /// <summary>
        /// Read-only; BepaalUwaarde is the only method here that sets it.
        /// </summary>
        public double U
		{
			get { return u; }
		}

        public double Rsi
		{
			get { return rsi;  }
		}

        public double Rse
		{
			get { return rse; }
		}

        public double Ggl
		{
			get { return ggl; }
		}

        /// <summary>
        /// Set for passiefzes parts by BepaalUwaarde and read by
        /// ZontoetredingPassiefZonneenergieSysteem.
        /// </summary>
        public double Uglas
		{
			get { return uglas; }
            set { uglas = value; }
		}

        /// <summary>
        /// Holds the value last stored by BeschaduwingsReductieFactor for heating, 1.0 until then.
        /// </summary>
        public double FshobH
		{
			get { return fshobH; }
		}

        public double FshobC
		{
			get { return fshobC; }
		}

        /// <summary>
        /// Starts at 0 and changes only through this setter; no method of this class computes it.
        /// </summary>
        public double QsolCjuli
        {
            get { return qsolCjuli; }
            set { qsolCjuli = value; }
        }

		#endregion

		#region members

		private int nummer;
		private string omschrijving;
        private int zitin;
        private Constructie.ConstructieType type;
        private int constructienr;  // referentie
        private BouwdeelSituatie situatie;
        private double helling;
		private double orientatie;
		private BouwdeelKeerzijde keerzijde;
		private double oppervlakte;
		private double glasOppervlakte;
		private double omtrekGlas;
		private int rekenzonenr; // referentie
		private int onverwarmderuimtenr; // referentie
		private int onverwarmdeserrenr; // referentie
        /// <summary>
        /// Kept as an integer; UwaardeVloerGrondKruipruimte divides it by 1000, so 500 gives Dt
        /// 0.5.
        /// </summary>
        private int hoogtekruipruimte;
		private bool randzone;
		private BouwdeelOmgekeerdDak omgekeerddak;
		private TypeBelemmering belemmering;
		private int kolomTabel;
        private double schaduwReductieFactorWarmte;
        private double schaduwReductieFactorKoude;
        private int nummerUitvoer;
		/// <summary>
		/// Kept apart from oppervlakte: LeesXml and Controle work on oppervlakte, whereas the
		/// calculations and writers here use at.
		/// </summary>
		private double at;
		private BouwdeelOrientatie bdo;
		private BouwdeelHelling bdh;
        /// <summary>
        /// Public, so outside code can assign the Constructie directly; the ConstructieEl property
        /// only reads it.
        /// </summary>
        public Constructie constructieEl;
        private double u;
		private double rsi;
		private double rse;
		private double ggl;
		private double uglas;
		private double fshobH;
		private double fshobC;
        private double qsolCjuli;
		#endregion
	}
}
