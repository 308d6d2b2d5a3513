namespace EPGberekeningModel
{
	using Fouten;
	using IxvoNex;

	/// <summary>
	/// class voor interne warmteproductie
	/// </summary>
	class InterneWarmteProductie
	{
		/// <summary>
		/// eigenschapnamen
		/// </summary>
		public class EigenschapNamen
		{
			/// <summary>
			/// Interne warmteproductie
			/// </summary>
			public const string IWP = "IHP";
		}

		#region declaraties

		/// <summary>
		/// Verlichting
		/// </summary>
		private VerlichtingClass verlichting;

		#endregion

		#region constructor

		/// <summary>
		/// constructor
		/// </summary>
		public InterneWarmteProductie()
		{
			// Verlichting is created once here and has only a getter, so the instance is never
			// replaced after construction.
			this.verlichting = new VerlichtingClass();
		}
		
		#endregion

		#region publieke functies

		/// <summary>
		/// lees xml invoer
		/// </summary>
		/// <param name="gebouw">gebouw</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool LeesXml(Gebouw gebouw)
		{
			// The IHP element is activated so verlichting reads its children, and the parent must
			// be made active again afterwards; when IHP is absent verlichting keeps its defaults.
			if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.IWP))
			{
				verlichting.LeesXml(gebouw);

                // Restores the parent as the active element so the next sibling read by the caller
                // starts at the right level.
                XmlParser.Parser.MaakOuderActief();				
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// controleer waarden
		/// </summary>
		/// <param name="gebouw">gebouw</param>
		/// <returns>
		///  boolean met geslaagd of niet
		/// </returns>
		public bool Controle(Gebouw gebouw)
		{
			// The result of the lighting check is not used directly; only fatal errors recorded in
			// the shared error list decide the return value.
			verlichting.Controle(gebouw);

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf xml invoer
		/// </summary>
		/// <param name="gebouw">gebouw</param>
		/// <param name="woonfunctie">woonfunctie or niet</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfXml(Gebouw gebouw, bool woonfunctie)
		{
			if (XmlParser.Parser.SchrijfElement(EigenschapNamen.IWP))
			{
				verlichting.SchrijfXml(gebouw, woonfunctie);

				XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}
		#endregion

		#region properties

		/// <summary>
		/// Verlichting
		/// </summary>
		public VerlichtingClass Verlichting
		{
			get
			{
				return this.verlichting;
			}
		}
		
		#endregion
	}
}
