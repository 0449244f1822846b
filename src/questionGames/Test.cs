/*
 * Draws 16 distinct random numbers below 20 and prints each, then prints a string with its single
 * quotes turned into double quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace questionGames
{
    class Test
    {
        public void TestRam()
        {
            //测试代码
            int max = 20;
            int num = 16;
            int i = 0;

            List<int> chosen = new List<int>();
            while (i < num)
            {
                int tmp = new Random().Next(max);
                // A repeated draw skips i++, so if num were above max this loop would never end.
                if (chosen.Contains(tmp)) continue;
                chosen.Add(tmp);
                i++;
                Console.WriteLine("被选中的号码" + tmp);
            }



        }


        public void testJason()
        {
            string a = "wertrewt'sdfasdf'sdfsadf'sdfasdf";
            a = a.Replace("'", "\"");
            Console.WriteLine(a);
        }
    }
}
