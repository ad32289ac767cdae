namespace QUAVELIO
{
    /// <summary>
    /// Ein gefundener OBMENO-Navi-Empfänger (WLAN) mit Signalstärke und Verbindungszustand.
    /// </summary>
    public class Receiver
    {
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Signalstärke in Prozent
        /// </summary>
        public int SignalStaerke { get; set; }
        /// <summary>
        /// Status aus "netsh wlan show interfaces", z.B. "Verbunden"
        /// </summary>
        public string VerbindungsStatus { get; set; } = string.Empty;
        public bool AktiveVerbindung { get; set; }
    }
}
