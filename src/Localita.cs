/*
 * Plain data classes whose string and array members start as empty values rather than null, so a
 * new or partly filled instance needs no null checks on them; numeric members start at zero.
 */
using System;

namespace EstractorApp.Lib
{
    public class Località
    {
        public string q { get; set; } = string.Empty;
        public string l { get; set; } = string.Empty;
        public string t { get; set; } = string.Empty;
        public int f { get; set; }
        public Comune[] r { get; set; } = Array.Empty<Comune>();
    }

    public class Comune
    {
        public string stato { get; set; } = string.Empty;
        public string reg { get; set; } = string.Empty;
        public string prov { get; set; } = string.Empty;
        public string com { get; set; } = string.Empty;
        public string cap { get; set; } = string.Empty;
        public string fraz { get; set; } = string.Empty;
        public int t { get; set; }
        public float lat { get; set; }
        public float lon { get; set; }
        public int cod { get; set; }
        public int pcod { get; set; }
    }
}
