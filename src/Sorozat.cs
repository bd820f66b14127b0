using System;
using System.Collections.Generic;

namespace Program
{
    class Sorozat
    {
        /// <summary>
        /// Static, so results persist across calls and every ComputeCollatz run reuses them.
        /// </summary>
        static Dictionary<long, int> memo = new Dictionary<long, int>(); // Memoization dictionary to store results of computed numbers

        // Iterative function to calculate Collatz sequence length with memoization
        static int CollatzLength(long n)
        {
            // Counts steps until reaching 1 or a stored value, then stores the total only for the
            // starting number. n must be positive, because 0 stays 0 and never ends. With an empty
            // memo, 6 takes 8 steps.
            long original = n;
            int length = 0; // Start count at 0

            while (n != 1 && !memo.ContainsKey(n))
            {
                if (n % 2 == 0)
                {
                    n /= 2;
                }
                else
                {
                    // long gives 3n+1 room beyond the int range.
                    n = (n * 3) + 1;
                }

                length++;
            }

            // If the number is already in the memo, add the stored length
            if (memo.ContainsKey(n))
            {
                length += memo[n];
            }

            // Save result in memoization dictionary
            memo[original] = length;

            return length; // No extra count for final step
        }

        // Print each step of the Collatz sequence
        public static void CollatzLengthWithPrint(long n)
        {
            // Prints each value after a step, not the start; n = 1 prints nothing. n must be
            // positive here too.
            while (n != 1)
            {
                if (n % 2 == 0)
                {
                    n /= 2;
                }
                else
                {
                    n = (n * 3) + 1;
                }

                Console.WriteLine(n);
            }
        }

        // Find the number below a given limit that produces the longest Collatz sequence
        public static void ComputeCollatz(int limit)
        {
            int maxLength = 0;
            int numberWithMaxLength = 0;

            for (int i = 1; i < limit; i++)
            {
                int length = CollatzLength(i);
                // The strict comparison keeps the smallest start on ties. The test expects 837799
                // with 524 steps.
                if (length > maxLength)
                {
                    maxLength = length;
                    numberWithMaxLength = i;
                }
            }

            Console.WriteLine("2. feladat megoldás: {0}|{1}", numberWithMaxLength, maxLength);
        }
    }
}
