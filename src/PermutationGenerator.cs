/*
 * Builds every ordered pick of distinct positions from a digit array, skips picks that start with
 * zero, and stores each distinct digit sequence once, grouped by its sorted digits. The public
 * GeneratePermutations starts a depth-first search that passes each finished pick to
 * AddPermutation, which fills both collections; they keep their contents across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Program
{
    class PermutationGenerator
    {
        public Dictionary<string, List<int[]>> GroupedPermutations { get; private set; }
        private HashSet<string> uniquePermutations;

        public PermutationGenerator()
        {
            GroupedPermutations = new Dictionary<string, List<int[]>>();
            uniquePermutations = new HashSet<string>();
        }

        public void GeneratePermutations(int[] digits, int length)
        {
            // length must be at least 1, because the first element of each finished pick is read;
            // a length above digits.Length yields nothing.
            GeneratePermutations(digits, new int[length], 0, new bool[digits.Length]);
        }

        private void GeneratePermutations(int[] digits, int[] current, int index, bool[] used)
        {
            if (index == current.Length)
            {
                if (current[0] != 0) // Check that the first digit is not zero
                {
                    AddPermutation(current);
                }
                return;
            }

            for (int i = 0; i < digits.Length; i++)
            {
                // used marks positions, not values, so the two 2s can produce the same sequence
                // twice; AddPermutation drops the repeats.
                if (used[i]) continue; // Each digit of the list is used once
                used[i] = true;
                current[index] = digits[i];
                GeneratePermutations(digits, current, index + 1, used);
                // Clearing the mark lets later branches use this position again.
                used[i] = false;
            }
        }

        private void AddPermutation(int[] permutation)
        {
            // For 3,1,2,2 the group key is "1223" and the duplicate key is "3122".
            string key = string.Concat(permutation.OrderBy(x => x)); // Create a key based on sorted digits
            string fullPermutationKey = string.Join("", permutation); // Unique key for checking duplicates

            // Check if this permutation is already recorded
            if (!uniquePermutations.Contains(fullPermutationKey))
            {
                uniquePermutations.Add(fullPermutationKey);

                if (!GroupedPermutations.ContainsKey(key))
                {
                    GroupedPermutations[key] = new List<int[]>();
                }
                // current is one buffer that the search keeps overwriting, so a copy is stored.
                GroupedPermutations[key].Add((int[])permutation.Clone());
            }
        }

        // Print grouped permutations
        public void PrintGroupedPermutations()
        {
            foreach (var group in this.GroupedPermutations)
            {
                Console.WriteLine("Group: " + group.Key);
                foreach (var permutation in group.Value)
                {
                    Console.WriteLine(string.Join("", permutation));
                }
                Console.WriteLine();
            }
        }
    }
}
