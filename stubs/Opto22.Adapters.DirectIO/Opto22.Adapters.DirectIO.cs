// Stand-in for the Opto22 PCIe-AC5 DirectIO adapter library, which no registry serves.
// The number of cards installed is read from the environment variable PCIAC5_CARDS (none by
// default). A card keeps the point configuration and the point (relay) states written to each bus.
using System;
using System.Collections.Generic;

namespace Opto22.Adapters.DirectIO
{
    public sealed class PCIAC5_CardList
    {
        private static PCIAC5_CardList theList;
        private readonly List<PCIAC5_Card> cards = new List<PCIAC5_Card>();

        public string lastError { get; internal set; } = "";

        public static PCIAC5_CardList TheCardList => theList ?? (theList = new PCIAC5_CardList());

        private PCIAC5_CardList()
        {
            int.TryParse(Environment.GetEnvironmentVariable("PCIAC5_CARDS"), out int n);
            for (int i = 0; i < n; i++) cards.Add(new PCIAC5_Card(this));
        }

        public PCIAC5_Card GetCard(int index)
        {
            if (index < 0 || index >= cards.Count) { lastError = "PCIe-AC5 card " + index + " was not found (" + cards.Count + " installed)."; return null; }
            cards[index].Released = false;
            lastError = "";
            return cards[index];
        }
    }

    public sealed class PCIAC5_Card
    {
        public enum eBusNumber { BUS0 }

        private const int POINTS = 24;
        private readonly PCIAC5_CardList list;
        private readonly Dictionary<eBusNumber, bool[]> config = new Dictionary<eBusNumber, bool[]>();
        private readonly Dictionary<eBusNumber, bool[]> points = new Dictionary<eBusNumber, bool[]>();
        internal bool Released;

        internal PCIAC5_Card(PCIAC5_CardList list) { this.list = list; }

        private bool Fail(string message) { list.lastError = message; return false; }

        // true in the configuration makes a point an output.
        public bool WriteConfig(eBusNumber bus, bool[] outputs)
        {
            if (Released) return Fail("The PCIe-AC5 card was released.");
            if (outputs == null || outputs.Length != POINTS) return Fail("The bus configuration needs " + POINTS + " points.");
            config[bus] = (bool[])outputs.Clone();
            points[bus] = new bool[POINTS];
            list.lastError = "";
            return true;
        }

        public bool WritePoints(eBusNumber bus, bool[] states)
        {
            if (Released) return Fail("The PCIe-AC5 card was released.");
            if (!config.TryGetValue(bus, out bool[] outputs)) return Fail("Bus " + bus + " is not configured.");
            if (states == null || states.Length != POINTS) return Fail("The bus needs " + POINTS + " point states.");
            for (int i = 0; i < POINTS; i++) if (outputs[i]) points[bus][i] = states[i];
            list.lastError = "";
            return true;
        }

        public bool ReleaseCard()
        {
            if (Released) return Fail("The PCIe-AC5 card was already released.");
            Released = true;
            list.lastError = "";
            return true;
        }
    }
}
