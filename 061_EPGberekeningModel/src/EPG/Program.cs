namespace EPG
{
    using System;
    using System.Windows.Forms;
    using EPGberekeningModel;

    static class Program
    {
        /// <summary>
        /// Bepaal EPG berekening
        /// </summary>
        /// <param name="args">geen waarde meegeven betekend default</param>
        [STAThread]
        static void Main(string[] args)
        {

            // default waarde voor invoer bestand definitie
            String invoer = "EpgInput.xml";
            int teller = 0;

            // alleen als er argumenten aanwezig zijn, pak dan de eerste
            // het mag namelijk een programma naam of een bestandsnaam zijn
            // versie betekend de versie opvragen
            if (args.Length > 0)
            {
                // Only the first argument is used, and it replaces the default input file name;
                // any further arguments are ignored.
                foreach (String v in args)
                {
                    if (teller == 0)
                    {
                        invoer = v;
                        teller++;
                    }
                }
            }

            // zet de ondersteunde applicatie stijlen
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // maak de nieuwe klasse
            EPGberekening test = new EPGberekening(invoer);

            // The argument "versie" skips the calculation, but the EPGberekening object has
            // already been constructed with it as the input name.
            if ((invoer != "versie") && (test != null))
            {
                // lees de epg gegevens
                test.LeesGegevens();

                // zet de epg berekening in gang
                test.BerekenEPG();

                // schrijf de xml met de op te nemen generieke parameters
                test.SchrijfGeneriekeXML();

                // schrijf het resultaat
                test.SchrijfResultaten();
            }

        }
    }
}
