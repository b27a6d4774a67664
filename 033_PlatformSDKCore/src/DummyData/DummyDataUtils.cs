/*
 * Deterministic generators for dummy values: the same seed always yields the same int, bool, word
 * string, initials, email or phone number. Word strings come from a fixed text that is split once
 * on spaces into stringSource.
 */
using System;

namespace PlatformSDK.Core.DummyData
{
    public static class DummyDataUtils
    {
        private const string saganIpsum = "Not sunrise galaxyrise two ghostly white figures coveralls helmets soflty dancing Rig Veda Cambrian explosion science another world. Descended from astronomers Euclid vanquish impossible globular star cluster descended from astronomers network wormholes? Emerged consciousness only home ever known very small stage vast cosmic arena with pretty stories which  little good evidence inconspicuous motes rock gas with pretty stories which little good evidence billions upon billions.";

        public static int GenerateInt(int seed, int range)
        {
            // Multiplies by a fixed constant and takes the remainder: seed 1 with range 10 gives
            // 9, and seed 2 gives 8. The product wraps on int overflow in an unchecked context,
            // and % keeps the sign of the product, so a large or negative seed can give a negative
            // result.
            return 123456789 * seed % range;
        }

        public static int GenerateInt(int seed, int min, int max)
        {
            // While the product stays non-negative, the result lies between min and max - 1.
            return GenerateInt(seed, max - min) + min;
        }

        public static bool GenerateBool(int seed)
        {
            // Even seeds give true, odd seeds give false.
            return seed % 2 == 0;
        }

        private static string[] stringSource = saganIpsum.Split(' ');

        public static string GenerateStringOfStrings(int seed, int numStrings)
        {
            string result = "";

            // When the text is long enough, the start index leaves room for numStrings consecutive
            // words; otherwise the loop wraps around the word array.
            int index = Math.Abs(seed * numStrings) % (stringSource.Length - numStrings);
            for (int i = 0; i < numStrings; ++i)
            {
                if (i > 0)
                {
                    result += " ";
                }
                result += stringSource[(index + i) % stringSource.Length];
            }

            return result;
        }

        public static string GenerateInitials(int seed, int numInitials)
        {
            var initials = "";

            for (int i = 0; i < numInitials; i++)
            {
                // A negative seed gives a negative index, which makes Substring throw.
                var letterIndex = (seed * (i + 1)) % (saganIpsum.Length - 1);
                initials += saganIpsum.Substring(letterIndex, 1);
            }

            return initials.ToUpper();
        }

        public static string GenerateEmail(int seed, int numStrings){
            return $"{GenerateStringOfStrings(seed, numStrings)}@{GenerateStringOfStrings(seed, 3)}.{GenerateStringOfStrings(seed + 1, 1)}".Replace(" ", "");
        }

        public static string GeneratePhoneNumber(int seed){
            // Each part uses its own shifted seed, and the format pads each part to a fixed width,
            // so 7 becomes 007.
            return $"+{GenerateInt(seed+1, 1, 99)} ({GenerateInt(seed+2, 0, 999),3:000}) {GenerateInt(seed+3, 0, 999),3:000}-{GenerateInt(seed+4, 0, 9999),4:0000}";
        }
    }
}
