using System;
using System.Collections.Generic;
using System.Globalization;

namespace Fouten
{
    /// <summary>
    /// De klasse om niveau fouten in opgaaf bestanden te plaatsen.
    /// </summary>
    public class FoutAfhandeling
    {
        /// <summary> Bevat de enige instantie. </summary>
        private static FoutAfhandeling foutenclass;

        /// <summary> De <see cref="FoutAfhandeling">fouten status</see>. </summary>
        private bool statusFataal;

        /// <summary> De lijst met <see cref="FoutMelding">fouten</see>. </summary>
        private List<FoutMelding> lijstFouten;

        /// <summary>
        /// Default constructor
        /// </summary>
        public FoutAfhandeling()
        {
            // A new instance starts in standard mode, counting every fatal message, with an empty
            // list.
            this.statusFataal = false;
            this.lijstFouten = new List<FoutMelding>();
        }

        /// <summary>
        /// Geeft de instantie van deze klasse terug.
        /// </summary>
        /// <value> De instantie van deze klasse. </value>
        public static FoutAfhandeling Instantie
        {
            get
            {
                // Created lazily on first use; the check is not locked, so two threads arriving
                // together can each create an instance.
                if (foutenclass == null)
                {
                    foutenclass = new FoutAfhandeling();
                }

                return foutenclass;
            }
        }

        /// <summary>
        /// Stelt de <see cref="statusFataal">status</see> van deze klasse in op standard.
        /// Alle fouten met de status Fataal worden meegenomen.
        /// </summary>
        public void StatusStandaard()
        {
            this.statusFataal = false;
        }

        /// <summary>
        /// Stelt de <see cref="statusFataal">statusfataal</see> van deze klasse in op geforceerd.
        /// Alleen fouten met de status Fataal en een nummer van 1 tot en met 19 worden meegenomen.
        /// </summary>
        public void StatusGeforceerd()
        {
            // From here on only fatal messages with numbers 1 through 19 count; number 20 or 0
            // does not.
            this.statusFataal = true;
        }

        /// <summary>
        /// Voert de controle uit of er fatale fouten zijn opgetreden.
        /// </summary>
        /// <returns> true als er fatale fouten zijn, anders false. </returns>
        public bool IsFataleFout()
        {
            // Stops at the first message that counts, so an empty list, or one with no counting
            // fatal message, gives false.
            foreach (FoutMelding foutMelding in this.lijstFouten)
            {
                if (foutMelding.Type == FoutMelding.FoutType.fataal)
                {
                    if (statusFataal)
                    {
                        // Bounds are exclusive: 0 < nummer < 20, so for example 5 counts and 20
                        // does not.
                        if (foutMelding.Nummer > 0 && foutMelding.Nummer < 20)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Voegt een <see cref="FoutMelding">niveau fout</see> toe aan de lijst met fouten.
        /// </summary>
        /// <param name="foutType"> Het <see cref="FoutMelding.FoutType">type</see> van deze melding. </param>
        /// <param name="foutNummer"> Het foutnummer. </param>
        /// <param name="foutTekst"> De foutmelding. </param>
        public void LogFout<TEnum>(FoutMelding.FoutType foutType, TEnum foutNummer, string foutTekst) where TEnum : struct, IConvertible
        {
            // The enum value is converted to its underlying integer with invariant culture before
            // storing, so callers may pass any enum of error numbers.
            this.LogFout(foutType, foutNummer.ToInt32(CultureInfo.InvariantCulture), foutTekst);
        }

        /// <summary>
        /// Voegt een <see cref="FoutMelding">niveau fout</see> toe aan de lijst met fouten.
        /// </summary>
        /// <param name="foutType"> Het <see cref="FoutMelding.FoutType">type</see> van deze melding. </param>
        /// <param name="foutNummer"> Het foutnummer. </param>
        /// <param name="foutTekst"> De foutmelding. </param>
        private void LogFout(FoutMelding.FoutType foutType, int foutNummer, string foutTekst)
        {
            FoutMelding foutMelding = new FoutMelding(foutType, foutNummer, foutTekst);

            // Adds to the shared instance's list, not to this object's own list, so messages
            // logged through a separately constructed instance still land in Instantie.
            FoutAfhandeling.Instantie.Fouten.Add(foutMelding);
        }

        /// <summary>
        /// Interne haalonly eigenschap.
        /// </summary>
        public List<FoutMelding> Fouten
        {
            get { return this.lijstFouten; }
        }
    }
}
