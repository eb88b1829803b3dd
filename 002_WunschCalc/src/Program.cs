/*
 * Runs a console calculator loop that reads two numbers and an operator character, prints the
 * result and then asks whether to calculate again. Control moves by goto: a parse error, an
 * unknown operator or a division by zero skips the result and jumps to the repeat prompt. At that
 * prompt 'j' restarts the outer loop through the label noch, and 'n' leaves Main through the label
 * Ende.
 */
using System;

namespace WunschCalc
{
    class Program
    {
        
        static void Main(string[] args)
        {
            char JaNein;
            // z is assigned only on the paths that reach the result line, and every other path
            // jumps past that line.
            double x, y, z;
            
            for (; ; )
            {
                
                Console.Clear();
                Console.WriteLine("WunschCalc V0.9a - (c) by www.calc-author.example, nov-2014:");
                Console.WriteLine();
                Console.WriteLine("WunschCalc berechnet aus nachfolgend eingegebenen Zahlen ein Ergebnis mit einer ebenfalls eingegebenen Wunschoperation");
                Console.WriteLine();
                try
                {
                    
                    Console.WriteLine("Bitte Operand #1 eingeben:");
                    Console.WriteLine();
                    x = Convert.ToDouble(Console.ReadLine());

                    Console.WriteLine("Bitte Operand #2 eingeben:");
                    Console.WriteLine();
                    y = Convert.ToDouble(Console.ReadLine());

                    Console.WriteLine("Bitte Operation eingeben:");
                    Console.WriteLine();
                    // Convert.ToChar needs exactly one character, so input such as "" or "++"
                    // throws and is handled by the catch.
                    char zOP = Convert.ToChar(Console.ReadLine());
                    switch (zOP)
                    {
                        case '^':
                            // For example, x = 2 and y = 10 gives 1024.
                            z = Math.Pow(x, y);
                            break;

                        case '+':
                            z = x + y;

                            break;

                        case '-':
                            z = x - y;

                            break;

                        case '*':
                            z = x * y;

                            break;

                        // 'x' and 'X' are accepted as aliases for multiplication alongside '*'.
                        case 'x':
                            z = x * y;

                            break;

                        case 'X':
                            z = x * y;

                            break;

                        case '/':
                            // This is checked explicitly because double division by zero does not
                            // throw; 5 / 0 would otherwise print Infinity.
                            if (y == 0)
                            {
                                Console.WriteLine("Division durch 0 entdeckt - leider undefiniert und nicht durchführbar...");
                                goto Nachfrage;
                            }
                            z = x / y;

                            break;

                        default:
                            Console.WriteLine("Tut mir leid, Ihre Operation habe ich nicht implementiert und kann sie daher leider nicht durchführen...");
                            Console.WriteLine("Hey,... - vielleicht gibt´s ja schon ein Update, welches sie kann - bitte besuchen Sie zu diesem Zweck:");
                            Console.WriteLine();
                            Console.WriteLine("\"http://www.calc-author.example\" - Vielen Dank!");
                            goto Nachfrage;
                            

                    }
                    Console.WriteLine("Danke, das Ergebnis Ihrer gewünschten Operation lautet: " +z);

                }
                catch
                {
                    // The catch handles an exception from any of the three reads and then asks
                    // about repeating without printing a result.
                    Console.WriteLine();
                    Console.WriteLine("Leider haben Sie einen ungültigen Wert eingegeben - bitte auf Kommapunkt, bzw. Leerzeichen, etc. achten!");
                    goto Nachfrage;
                }
                Nachfrage:
                for (; ; )

                {
                    Console.WriteLine();
                    Console.WriteLine("noch eine Berechnung (j/n)");
                    JaNein = Console.ReadKey().KeyChar;
                    // ToLower makes the answer case-insensitive, and any key other than j or n
                    // prompts again.
                    switch (Char.ToLower(JaNein))
                    {
                        case 'j':
                            // Jumps to the end of the outer loop body, so the next pass clears the
                            // screen and starts over.
                            goto noch;

                        case 'n':
                            goto Ende;

                    }

                }
            // The label needs the empty statement because a label must precede a statement.
            noch: ;
            }

        Ende: ;
        }
    }
}
