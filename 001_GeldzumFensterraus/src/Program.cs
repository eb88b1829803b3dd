/*
 * Repeatedly asks on the console for a gross amount and a VAT rate in percent, then prints the VAT
 * share contained in that gross amount. Each pass of the outer loop clears the screen and starts
 * from fresh inputs. If parsing fails, the calculation is skipped and only the restart prompt
 * follows. Answering 'n' ends the program.
 */
using System;

namespace Geld_zum_Fenster_raus
{
    class Program
    {
        static void Main(string[] args)
        {
            while (true)
            {
                Console.Clear();
                Console.WriteLine("Geld_zum_Fenster_raus v0.9 - (c) by www.autor.example, nov-2014:");
                Console.WriteLine("");
                Console.WriteLine("Geld_zum_Fenster_raus berechnet aus nachfolgend eingegebenem Bruttobetrag und des Mehrwertsteuersatzes");
                Console.WriteLine("den Anteil des Geldes, den die Republik zum Fenster hinauswerfen kann.");
                Console.WriteLine("");

                char char_entscheidung;
                double doub_brutto = 0, doub_ust = 0;
                // Reset to true on every pass, so a failed parse in an earlier round does not
                // block later calculations.
                bool bool_gueltig = true;

                try //Eingabe auslesen:
                {
                    Console.WriteLine("Bitte Bruttobetrag eingeben:");
                    Console.WriteLine("");
                    doub_brutto = Convert.ToDouble(Console.ReadLine());
                    Console.WriteLine("Bitte Ust.-Satz eingeben:");
                    Console.WriteLine("");
                    doub_ust = Convert.ToDouble(Console.ReadLine());
                }
                catch
                {
                    //Fehlermeldung bei ungültigen eingegebenen Werten:
                    Console.WriteLine("");
                    Console.WriteLine("Leider haben Sie einen ungültigen Wert eingegeben - bitte auf Kommapunkt, bzw. Leerzeichen, etc. achten!");
                    bool_gueltig = false;
                }

                if (bool_gueltig)
                {
                    //Berechnung:
                    double doub_netto = doub_brutto / (1 + (doub_ust / 100));
                    // The net amount is the gross divided by (1 + rate/100), and the difference is
                    // the tax. For example, gross 119 at rate 19 gives net 100, so 19 is printed.
                    double doub_zum_Fenster_hinaus = (doub_brutto - doub_netto);
                    Console.WriteLine("Die Republik dankt Ihnen für zum Fenster hinauszuwerfende: " + doub_zum_Fenster_hinaus + " Euro.");
                }

                //Schleife für weitere Berechnung:
                bool bool_neustart = false;
                // Keys other than j or n are ignored and the question repeats.
                while (!bool_neustart)
                {
                    Console.WriteLine("");
                    Console.WriteLine("noch eine Berechnung (j/n)");
                    //Wert einlesen
                    char_entscheidung = Console.ReadKey().KeyChar;
                    // Lowercasing accepts J and N as well.
                    switch (char.ToLower(char_entscheidung))
                    {
                        case 'j':
                            bool_neustart = true;
                            break;
                        case 'n':
                            return;
                    }
                }
            }
        }
    }
}
