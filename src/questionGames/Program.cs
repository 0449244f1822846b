/*
 * Runs the number printout first, then the quoted-string printout.
 */
namespace questionGames
{
    class Program
    {
        static void Main(string[] args)
        {
            Test test = new Test();
            test.TestRam();
            test.testJason();
        }
    }
}
