namespace A80Series_LogicFlowChar.Common
{
    /// <summary>
    /// Function code bases; a block's FunCode is the base plus its slot.
    /// </summary>
    public enum FuncCodeENum
    {
        WEEKLY_TIMER = 0x9900,
        AI_CON = 0x9D00,
        AI_CMP = 0x9E00,
    }

    /// <summary>
    /// Output area bases; a block's OutputCode is the base plus its slot.
    /// </summary>
    public enum OutputCodeENum
    {
        WEEKLY_TIMER = 0xAA00,
        AI_CMP = 0xAB00,
        AI_CON = 0xC100,
    }

    /// <summary>
    /// Module model codes the AI blocks scale for.
    /// </summary>
    public enum ModuleENum
    {
        DI8AI8AO2_C = 0x8012,
        A80N_C00CA2DA = 0x8812,
        Plug8T8PT8TC = 0x8019,
        A80N_P00H8T8PT8TC = 0x8819,
    }
}
