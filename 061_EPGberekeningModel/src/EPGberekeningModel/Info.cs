namespace EPGberekeningModel
{
	using System;
	using System.IO;
	using Fouten;
	using IxvoNex;

	/// <summary>
	/// class voor informatie over 2 nummer
	/// </summary>
	class Info
	{
		/// <summary>
		/// eigenschapnamen
		/// </summary>
		public class EigenschapNamen
		{
			/// <summary>
			/// naam programma
			/// </summary>
			public const string Programma = "Program";

			/// <summary>
			/// versienaam
			/// </summary>
			public const string Versie = "Version";

			/// <summary>
			/// copyright
			/// </summary>
			public const string Copyright = "Copyright";

			/// <summary>
			/// project
			/// </summary>
			public const string Project = "Project";

			/// <summary>
			/// datum
			/// </summary>
			public const string Datum = "Date";

			/// <summary>
			/// tijd
			/// </summary>
			public const string Tijd = "Time";

			/// <summary>
			/// berekening
			/// </summary>
			public const string Berekening = "Calculation";

			/// <summary>
			/// eigenschap info
			/// </summary>
			public const string Info = "Info";
		}

		#region declaraties

		/// <summary>
		/// programma
		/// </summary>
		private string programma;

		/// <summary>
		/// versie
		/// </summary>
		private string versie;

		/// <summary>
		/// copyright
		/// </summary>
		private string copyright;

		/// <summary>
		/// project naam
		/// </summary>
		private string project;

		/// <summary>
		/// datum invoer
		/// </summary>
		private string datum;

		/// <summary>
		/// tijd invoer
		/// </summary>
		private string tijd;

		/// <summary>
		/// 2 nummer
		/// </summary>
		private string berekening;
		#endregion

		#region constructor

		/// <summary>
		/// constructor
		/// </summary>
		public Info()
		{
			// All fields start as empty strings so the writers never emit null values when an
			// element is absent from the input.
			this.programma = "";
			this.versie = "";
			this.copyright = "";
			this.project = "";
			this.datum = "";
			this.tijd = "";
			this.berekening = "";
		}
		
#endregion

		#region publieke functies

		/// <summary>
		/// lees xml
		/// </summary>
		/// <param name="calcversie">versie</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool LeesXml(string calcversie)
		{
			// Each element is optional; a missing one keeps the previous value, an empty string
			// after construction.
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Programma))
			{
				this.programma = XmlParser.Parser.LeesStringWaardeActieveElement();
			}
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Versie))
			{
				this.versie = XmlParser.Parser.LeesStringWaardeActieveElement();
			}
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Copyright))
			{
				this.copyright = XmlParser.Parser.LeesStringWaardeActieveElement();
			}
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Project))
			{
				this.project = XmlParser.Parser.LeesStringWaardeActieveElement();
			}
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Datum))
			{
				this.datum = XmlParser.Parser.LeesStringWaardeActieveElement();
			}
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Tijd))
			{
				this.tijd = XmlParser.Parser.LeesStringWaardeActieveElement();
			}
			// Berekening is always rebuilt from the calcversie argument and is never read from the
			// input, so the output records the engine version that ran, not the one stored in the
			// file.
			this.berekening = "Gardavik rekenkern EPG versie " + calcversie;

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf xml
		/// </summary>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfXml()
		{
			//info
			if (XmlParser.Parser.SchrijfElement("Info"))
			{
				// Berekening is written with the other fields but LeesXml ignores it, so a written
				// file read back gets a fresh value.
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Programma, this.programma);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Versie, this.versie);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Copyright, this.copyright);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Project, this.project);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Datum, this.datum);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Tijd, this.tijd);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Berekening, this.berekening);
				XmlParser.Parser.MaakOuderActief();           
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf tekst uitvoer
		/// </summary>
		/// <param name="writer">streamwriter</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfTekstUitvoer(StreamWriter writer)
		{
			//info
			writer.WriteLine("");
			// Version follows the program name on one line; an empty version leaves a trailing
			// space.
			writer.WriteLine(this.programma + " " + versie);
			writer.WriteLine("");
			writer.WriteLine(project);
			// Date and time are printed exactly as read, with no parsing or reformatting.
			writer.WriteLine(datum + "  " + tijd);
			writer.WriteLine(berekening);
			writer.WriteLine("");

			return true;
		}

		#endregion

		#region properties

		/// <summary>
		/// naam programma
		/// </summary>
		public string Programma
		{
			get
			{
				return this.programma;
			}
			set
			{
				this.programma = value;
			}
		}

		/// <summary>
		/// naam kerntype
		/// </summary>
		public string Versie
		{
			get
			{
				return this.versie;
			}
			set
			{
				this.versie = value;
			}
		}

		/// <summary>
		/// naam copyright
		/// </summary>
		public string Copyright
		{
			get
			{
				return this.copyright;
			}
			set
			{
				this.copyright = value;
			}
		}

		/// <summary>
		/// de project naam
		/// </summary>
		public string Project
		{
			get
			{
				return this.project;
			}
			set
			{
				this.project = value;
			}
		}

		/// <summary>
		/// datum invoer
		/// </summary>
		public string Datum
		{
			get
			{
				return this.datum;
			}
			set
			{
				this.datum = value;
			}
		}

		/// <summary>
		/// tijd invoer
		/// </summary>
		public string Tijd
		{
			get
			{
				return this.tijd;
			}
			set
			{
				this.tijd = value;
			}
		}

		/// <summary>
		/// berekening
		/// </summary>
		public string Berekening
		{
			get
			{
				return this.berekening;
			}
		}

		#endregion
	}
}
