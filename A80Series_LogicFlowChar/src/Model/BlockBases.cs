/*
 * Fixes each block's pin layout by passing an input count and an output flag to BlockShape's
 * constructor, which concrete blocks such as FB_ADD inherit by deriving from one of these bases.
 * The OutNot variants make the same base call as their plain twins and differ only by setting
 * OutNot afterwards in their own constructor body.
 */
using System;
using A80Series_LogicFlowChar.Block;

namespace A80Series_LogicFlowChar.Model
{
    // Block bases named by their input count and output kind (none, one, inverted).
    [Serializable]
    public abstract class In0_Out0_Block : BlockShape { protected In0_Out0_Block() : base(0, false) { } }
    [Serializable]
    public abstract class In0_Out1_Block : BlockShape { protected In0_Out1_Block() : base(0, true) { } }
    [Serializable]
    public abstract class In1_Out0_Block : BlockShape { protected In1_Out0_Block() : base(1, false) { } }
    [Serializable]
    public abstract class In1_Out1_Block : BlockShape { protected In1_Out1_Block() : base(1, true) { } }
    /// <summary>
    /// OutNot is assigned after the base constructor has already run with the plain one-output
    /// layout.
    /// </summary>
    [Serializable]
    public abstract class In1_OutNot1_Block : BlockShape { protected In1_OutNot1_Block() : base(1, true) { OutNot = true; } }
    [Serializable]
    public abstract class In2_Out1_Block : BlockShape { protected In2_Out1_Block() : base(2, true) { } }
    [Serializable]
    public abstract class In3_Out0_Block : BlockShape { protected In3_Out0_Block() : base(3, false) { } }
    [Serializable]
    public abstract class In3_Out1_Block : BlockShape { protected In3_Out1_Block() : base(3, true) { } }
    [Serializable]
    public abstract class In3_OutNot1_Block : BlockShape { protected In3_OutNot1_Block() : base(3, true) { OutNot = true; } }
}
