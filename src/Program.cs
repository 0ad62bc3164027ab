/*
 * Runs a console magic 8-ball loop. A banner prints once, then each pass prompts for a question
 * and ends on end of input or a stop word. Otherwise it waits a few seconds and prints one of ten
 * canned answers. Main owns the single Random used for both the delay and the answer, and the
 * helpers only set console colors and read a line.
 */
using System;

namespace _8ballapp
{
    class Program
    {
        static void Main(string[] args)
        {
            CreatedBy();

            Random rand = new Random();

            while (true)
            {
                var input = GetQuestionFromUser();

                // ReadLine returns null at end of input, such as a closed piped stream, so
                // breaking here keeps the loop from spinning on empty reads.
                if (input == null)
                {
                    break;
                }

                if (input.Length == 0)
                {
                    Console.WriteLine("You need to type your question....");
                    continue;
                }

                // The input is lowercased before each comparison, so "QUIT" or "Exit" also end the
                // session, but only exact whole-line matches count, since nothing is trimmed.
                if (input.ToLower() == "you suck")
                {
                    Console.WriteLine("You suck even more! BYE, SUCKA!");
                    break;
                }

                if (input.ToLower() == "quit")
                {
                    break;
                }
                else if (input.ToLower() == "exit")
                {
                    break;
                }

                // Next(3) yields 0 to 2, so the pause is 6, 7 or 8 seconds.
                var seconds = rand.Next(3) + 6;

                // The pause runs only for a question, after the checks above.
                System.Threading.Thread.Sleep(seconds * 1000);

                // Next(10) yields 0 to 9 and each value has a case, so default is never reached.
                switch (rand.Next(10))
                {
                    case 0:
                        Console.WriteLine("YES!!!!!!!!");
                        break;
                    case 1:
                        Console.WriteLine("NO!");
                        break;
                    case 2:
                        Console.WriteLine("MAYBE?!?");
                        break;
                    case 3:
                        Console.WriteLine("Ask Again Later....");
                        break;
                    case 4:
                        Console.WriteLine("Things look in your favor.");
                        break;
                    case 5:
                        Console.WriteLine("Meh.. Why not.");
                        break;
                    case 6:
                        Console.WriteLine("Not in a million years!");
                        break;
                    case 7:
                        Console.WriteLine("You would think so, but NO!");
                        break;
                    case 8:
                        Console.WriteLine("I'm not sure you really wan't to know the answer");
                        break;
                    case 9:
                        Console.WriteLine("YES a million times!");
                        break;
                    default:
                        break;
                }

            }

        }

        static void CreatedBy()
        {
            Console.ForegroundColor = ConsoleColor.Cyan;

            Console.WriteLine("Magic 8 Ball (By: Jordan Sample)");


        }

        /// <summary>
        /// Leaves the foreground gray, so the typed question and the answer that follows print in
        /// gray rather than the banner's cyan.
        /// </summary>
        static string GetQuestionFromUser()
        {
            Console.ForegroundColor = ConsoleColor.DarkRed;

            Console.Write("Ask a question, ");

            Console.ForegroundColor = ConsoleColor.Gray;

            return Console.ReadLine();
        }

    }
}
