/*
 * A data holder for up to three parallel choices. Each choice has a dictionary from int keys to
 * text, a title, a selection flag and an int value. FuncBlockSetingValue and FuncIndex are carried
 * alongside these choices.
 */
using System.Collections.Generic;

namespace A80Series_LogicFlowChar.Model
{
    public class OpcodeViewModel
    {
        public Dictionary<int, string> OpcodeGroup1 { get; set; }
        public Dictionary<int, string> OpcodeGroup2 { get; set; }
        public Dictionary<int, string> OpcodeGroup3 { get; set; }
        public string OpcodeTitle1 { get; set; }
        public string OpcodeTitle2 { get; set; }
        public string OpcodeTitle3 { get; set; }
        public bool OpcodeSelect1 { get; set; }
        public bool OpcodeSelect2 { get; set; }
        public bool OpcodeSelect3 { get; set; }
        public int Opcode1 { get; set; }
        public int Opcode2 { get; set; }
        public int Opcode3 { get; set; }
        public int FuncBlockSetingValue { get; set; }
        public int FuncIndex { get; set; }
    }
}
