/*
 * Converts an old location index (0 to 62) to a new one through a fixed table. The first call
 * builds a dictionary that pairs each enum value with the array entry at the same position, and
 * later calls reuse it.
 */
using System;
using System.Collections.Generic;

namespace RFTool
{
    public class LocationConversion
    {
        /// <summary>
        /// Enum.GetValues lists these in ascending order, so each value's position equals its
        /// number.
        /// </summary>
        private enum Old_Index_Lookup
        {
            Default = 0, Bedroom1 = 1, Bedroom2 = 2, Bedroom3 = 3, Bedroom4 = 4, Bedroom5 = 5, MasterBedroom = 6, Utility = 7, 
            Garage = 8, Hallway = 9, Kitchen = 10, DiningRoom = 11, DiningRoom2 = 12, LivingRoom1 = 13, LivingRoom2 = 14, FirstFloorLanding = 15,
            SecondFloorLanding = 16, EntranceHallway = 17, Conservatory = 18, CloakRoom = 19, ComputerRoom = 20, Attic = 21, CommunalArea = 22,
            Zero_1 = 23, Zero_2 = 24, Zero_3 = 25, Zero_4 = 26, Zero_5 = 27, Zero_6 = 28, Zero_7 = 29, Zero_8 = 30, Zero_9 = 31, Zero_10 = 32,
            One_1 = 33, One_2 = 34, One_3 = 35, One_4 = 36, One_5 = 37, One_6 = 38, One_7 = 39, One_8 = 40, One_9 = 41, One_10 = 42,
            Two_1 = 43, Two_2 = 44, Two_3 = 45, Two_4 = 46, Two_5 = 47, Two_6 = 48, Two_7 = 49, Two_8 = 50, Two_9 = 51, Two_10 = 52,
            Three_1 = 53, Three_2 = 54, Three_3 = 55, Three_4 = 56, Three_5 = 57, Three_6 = 58, Three_7 = 59, Three_8 = 60, Three_9 = 61,
            Three_10 = 62
        }

        /// <summary>
        /// Entry n is the new index for old index n: old 6 gives 11 and old 23 gives 26. From 23
        /// on, each entry is the old index plus three.
        /// </summary>
        private int[] New_Index_Lookup = new int[] {
            0, 11, 12, 13, 14, 15, 11, 2, 3, 9, 1, 4, 4, 7, 7, 9, 9, 9, 17, 18, 19, 20, 21, 26, 27, 28, 29, 30, 31, 32, 33,
            34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65
        };

        private Dictionary<int, int> IndexDictionary = new Dictionary<int, int>();

        public int Convert_Location_Index(int index)
        {
            Array values = System.Enum.GetValues(typeof(Old_Index_Lookup));

            int counter = 0;

            // The dictionary is filled only once per instance, and later calls go straight to the
            // lookup.
            if (IndexDictionary.Count == 0)
            {
                foreach(int value in values)
                {
                    IndexDictionary.Add(value, New_Index_Lookup[counter++]);
                }
            }

            // An index outside 0 to 62 has no key and throws KeyNotFoundException.
            return IndexDictionary[index];
        }
    }
}
