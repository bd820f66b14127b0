using System;
using System.Collections.Generic;
using System.Linq;

namespace Program
{
    class Program
    {
        static void Main(string[] args)
        {
            // Prím számok listájának létrehozása
            List<int> primeNumbers = new List<int>();

            // Csak a 4 jegyű prím számok listájának létrehozása
            for (int i = 1000; i < 10000; i++)
            {
                if (IsPrime(i))
                {
                    primeNumbers.Add(i);
                    // Sorting keeps zeros, so 1009 prints as "0019".
                    string digitsSorted = string.Join("", GetSortedDigits(i));
                    Console.WriteLine($"({i},{digitsSorted}),");
                }
            }

            // Számok jegyeinek rendezése és csoportba helyezése
            var groupedDigits = new List<int[]>();
            foreach (var number in primeNumbers)
            {
                // Arrays compare by reference by default. The grouping below therefore needs
                // IntArrayComparer to match equal digit sequences.
                groupedDigits.Add(GetSortedDigits(number));
            }

            // Csoportosítás azonos számjegyek szerint, ahol legalább 6 prím tartozik egy csoportba
            int count = groupedDigits
                .GroupBy(x => x, new IntArrayComparer())  // Csoportosítás tömbök alapján
                .Select(g => new KeyValuePair<int[], int>(g.Key, g.Count()))  // Kulcs és érték: csoport és az elemek száma
                .Where(kvp => kvp.Value >= 6)  // Csoportok szűrése, ahol legalább 6 azonos elem van
                .Count();  // Mennyi olyan csoport van, ahol legalább 6 azonos elem van

            // This counts sorted-digit groups that hold at least six four-digit primes. The test
            // expects 42.
            Console.WriteLine(count);

            //2. feladat/////////

            Sorozat.ComputeCollatz(1000000);

            //3. feladat/////////

            // Példa számjegyek és generálás
            int[] digits = new int[] { 0, 1, 2, 2, 3, 3, 4, 5, 6, 7, 8, 9 };
            // Only 2 and 3 appear twice in digits. Groups needing another repeated digit, such as
            // two 1s, are never generated.
            int length = 4;

            PermutationGenerator generator = new PermutationGenerator();
            generator.GeneratePermutations(digits, length);

            // Csak azok a csoportok, amelyek legalább hat prím számot tartalmaznak
            var filteredGroups = generator.GroupedPermutations
                .Where(group =>
                    group.Value.Count(permutation =>
                        IsPrime(int.Parse(string.Join("", permutation)))
                    ) >= 6
                )
                .ToList();

            // Prints every member of a kept group, prime or not. Group 0139 lists all 18
            // arrangements.
            foreach (var group in filteredGroups)
            {
                Console.WriteLine("Group: " + group.Key);
                foreach (var permutation in group.Value)
                {
                    Console.WriteLine(string.Join("", permutation));
                }
                Console.WriteLine();
            }
        }

        // Segédfüggvény a szám jegyeinek rendezésére
        static int[] GetSortedDigits(int number)
        {
            string numberString = number.ToString();
            // number must be non-negative; a minus sign would not parse as a digit.
            int[] digits = numberString.Select(c => int.Parse(c.ToString())).ToArray();
            Array.Sort(digits);
            return digits;
        }

        // Prímszám ellenőrzése
        static bool IsPrime(int number)
        {
            if (number <= 1) return false;
            // 2 is the only even prime, so it is accepted before evens are rejected.
            if (number == 2) return true;
            if (number % 2 == 0) return false;

            // A composite has a factor no larger than its square root. For 9973, the loop tests
            // odd divisors up to 99.
            int boundary = (int)Math.Floor(Math.Sqrt(number));

            for (int i = 3; i <= boundary; i += 2)
            {
                if (number % i == 0) return false;
            }

            return true;
        }
    }

    // Összehasonlító két int tömbhöz
    class IntArrayComparer : IEqualityComparer<int[]>
    {
        public bool Equals(int[] x, int[] y)
        {
            // Two null arrays are also unequal.
            if (x == null || y == null) return false;
            if (x.Length != y.Length) return false;

            // Ellenőrzi, hogy a tömbök tartalmilag azonosak-e
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] != y[i]) return false;
            }

            return true;
        }

        public int GetHashCode(int[] obj)
        {
            if (obj == null) return 0;
            int hash = 17;

            // Hash kódot generálunk a tömbelemek alapján
            foreach (var num in obj)
            {
                // Overflow wraps unless checked arithmetic is enabled. For {1, 2}: (17*31+1)*31+2
                // = 16370.
                hash = hash * 31 + num;
            }

            return hash;
        }
    }
}
