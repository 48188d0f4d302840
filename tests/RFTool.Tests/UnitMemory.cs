// Test helper: a unit's 295-word memory, written as the five "dl" reply lines a unit sends or as
// the packet a saved report holds.
using System.Collections.Generic;
using System.Linq;

namespace RFTool.Tests
{
    class UnitMemory
    {
        public readonly int[] Words = new int[295];
        readonly string serial;

        /// <param name="serial">space separated, "D1 C4 E5 F6"</param>
        public UnitMemory(string serial)
        {
            this.serial = serial;
            Set(124, serial.Split(' ').Select(w => System.Convert.ToInt32(w, 16)).ToArray());
        }

        public UnitMemory Set(int at, params int[] values)
        {
            values.CopyTo(Words, at);
            return this;
        }

        string Hex(int from, int count)
        {
            return string.Join(" ", Words.Skip(from).Take(count).Select(w => w.ToString("X2")));
        }

        /// <summary>dl II H1 H2 S1 S2 S3 S4 W0 ... W58, for packets 00 to 04.</summary>
        public List<string> DlLines()
        {
            return Enumerable.Range(0, 5).Select(k => "dl " + k.ToString("X2") + " 00 00 " + serial + " " + Hex(k * 59, 59)).ToList();
        }

        public string Packet()
        {
            return Hex(0, 295);
        }
    }
}
