using System;
using System.Collections.Generic;
using System.Threading;
using A80Series_LogicFlowChar.FunctionBlock.Analog;
using A80Series_LogicFlowChar.FunctionBlock.ElseFunction;
using A80Series_LogicFlowChar.FunctionBlock.IO;
using A80Series_LogicFlowChar.FunctionBlock.MathAndData;
using A80Series_LogicFlowChar.Interface;
using A80Series_LogicFlowChar.Simulator;
using Smart_Utility;

namespace LogicFlowChar
{
    /// <summary>
    /// Runs a module's logic program (IOProg: 128 records of 8 bytes, function, argument and
    /// three (type, number) operands) on the PC against the module's coil and register image,
    /// one scan about every 100 ms, until Stop_OnlineSimulation is set; it then clears the flag.
    /// The counters' and timers' memories are cleared by the simulation's start
    /// (LogicSimulator.StartRun), not here, so a pause for an edit keeps them.
    /// Gates 0x80xx run through BasicLogicGate, the other functions through 001's blocks; record
    /// i writes gate output i. Each scan reads the image into Elements and writes back what the
    /// program drives. The image, 0-based:
    ///   coils     DI 0-15, DO 16-31, M 1280-1311 (M0-M31), gate outputs 1312-1439, counter
    ///             outputs 1440, timer outputs 1456;
    ///   registers AI value words 0-15, AO 40-55, AI types 64-79, counter settings 528, timer
    ///             settings 544, counter values 560, timer values 576, AM 592-607, AI floats
    ///             (CDAB) AD 608, °C 640, °F 672, FAM floats (CDAB) 992-1247.
    /// </summary>
    public static class LogicProgram
    {
        public static volatile bool Stop_OnlineSimulation = false;

        public static void RunLogicGate(byte[] ioProg, ref byte[] coils, ref ushort[] regs)
        {
            try
            {
                IBlockShape[] blocks = new IBlockShape[128];
                for (int i = 0; i < 128; i++) blocks[i] = Block(ioProg, i);
                while (!Stop_OnlineSimulation)
                {
                    LogicSimulator.NextScan();
                    ImageIn(coils, regs);
                    Scan(ioProg, blocks);
                    ImageOut(coils, regs);
                    Thread.Sleep(100);
                }
            }
            finally
            {
                Stop_OnlineSimulation = false;
            }
        }

        /// <summary>
        /// One pass over the records, up to END; a record whose function is unknown is skipped.
        /// </summary>
        private static void Scan(byte[] ioProg, IBlockShape[] blocks)
        {
            for (int i = 0; i < 128; i++)
            {
                PinInOut.Logic_Gate_Index = i;
                int r = i * 8;
                if (ioProg[r] == 0x80)
                {
                    int[] code = { ioProg[r + 1], Operand(ioProg, r, 1), Operand(ioProg, r, 2), Operand(ioProg, r, 3) };
                    if (!BasicLogicGate.BasicLogic(code)) break;
                }
                else if (blocks[i] != null) blocks[i].Method();
            }
        }

        private static int Operand(byte[] ioProg, int r, int n)
        {
            return ioProg[r + 2 * n] << 8 | ioProg[r + 2 * n + 1];
        }

        /// <summary>
        /// 001's block for a record's function (as the flow chart builds it from the same code),
        /// with the record's operands and number; null for gates and unknown functions.
        /// </summary>
        private static IBlockShape Block(byte[] ioProg, int i)
        {
            int r = i * 8;
            IBlockShape b = null;
            if (ioProg[r] == 0x81)
            {
                switch (ioProg[r + 1])
                {
                    case 0x80: b = new FB_ADD(); break;
                    case 0x81: b = new FB_SUB(); break;
                    case 0x82: b = new FB_MUL(); break;
                    case 0x83: b = new FB_DIV(); break;
                    case 0x84: b = new FB_CMP(); break;
                    case 0x85: b = new FB_MOV(); break;
                }
            }
            else
            {
                switch (ioProg[r])
                {
                    case 0x90: b = new FB_COUNTER(); break;
                    case 0x91: b = new FB_TIMER(); break;
                    case 0x92: b = new FB_DO(); break;
                    case 0x93: b = new FB_M_FLAG(); break;
                    case 0x94: b = new FB_AM_VALUE(); break;
                    case 0x95: b = new FB_LSHIFT(); break;
                    case 0x96: b = new FB_RSHIFT(); break;
                    case 0x97: b = new FB_PLS(); break;
                    case 0x98: b = new FB_PLF(); break;
                    case 0x99: b = new FB_WEEKLY_TIMER(); break;
                    case 0x9A: b = new FB_AMMODBUSTX(); break;
                    case 0x9B: b = new FB_AO(); break;
                    case 0x9C: b = new FB_AOConversion(); break;
                    case 0x9D: b = new FB_AIConversion(); break;
                    case 0x9E: b = new FB_AICMP(); break;
                    case 0x9F: b = new FB_SM_FLAG(); break;
                }
            }
            if (b == null) return null;
            b.BlockIndex = i;
            b.FuncIndex = ioProg[r + 1];
            b.OpCode = new List<int> { Operand(ioProg, r, 1), Operand(ioProg, r, 2), Operand(ioProg, r, 3) };
            return b;
        }

        private static void ImageIn(byte[] coils, ushort[] regs)
        {
            BitsIn(coils, 0, Elements.Di, 16);
            BitsIn(coils, 16, Elements.Do, 16);
            BitsIn(coils, 1280, Elements.M_Flag, 32);
            BitsIn(coils, 1312, Elements.LogicGate_Output, 128);
            BitsIn(coils, 1440, Elements.Counter_Output, 16);
            BitsIn(coils, 1456, Elements.Timer_Output, 16);
            for (int i = 0; i < 16; i++)
            {
                Elements.Ai[i] = regs[i];
                Elements.Ao[i] = regs[40 + i];
                Elements.AI_Type[i] = regs[64 + i];
                Elements.Counter_Setting[i] = regs[528 + i];
                Elements.Timer_Setting[i] = regs[544 + i];
                Elements.Counter_Current[i] = regs[560 + i];
                Elements.Timer_Current[i] = regs[576 + i];
                Elements.AM_Value[i] = regs[592 + i];
                Elements.AI_AD_Float_Value[i] = FloatIn(regs, 608 + 2 * i);
                Elements.AI_DegC_Float_Value[i] = FloatIn(regs, 640 + 2 * i);
                Elements.AI_DegF_Float_Value[i] = FloatIn(regs, 672 + 2 * i);
            }
            for (int i = 0; i < 128; i++) Elements.FAM_Value[i] = FloatIn(regs, 992 + 2 * i);
            Elements.Module_Name = regs[210];
        }

        private static void ImageOut(byte[] coils, ushort[] regs)
        {
            BitsOut(coils, 16, Elements.Do, 16);
            BitsOut(coils, 1280, Elements.M_Flag, 32);
            BitsOut(coils, 1312, Elements.LogicGate_Output, 128);
            BitsOut(coils, 1440, Elements.Counter_Output, 16);
            BitsOut(coils, 1456, Elements.Timer_Output, 16);
            for (int i = 0; i < 16; i++)
            {
                regs[560 + i] = Elements.Counter_Current[i];
                regs[576 + i] = Elements.Timer_Current[i];
                regs[592 + i] = Elements.AM_Value[i];
                regs[40 + i] = Elements.Ao[i];
            }
            for (int i = 0; i < 128; i++)
            {
                byte[] b = BitConverter.GetBytes(Elements.FAM_Value[i]);
                regs[992 + 2 * i] = BitConverter.ToUInt16(b, 0);
                regs[993 + 2 * i] = BitConverter.ToUInt16(b, 2);
            }
        }

        private static void BitsIn(byte[] coils, int start, int[] bits, int count)
        {
            for (int i = 0; i < count; i++) bits[i] = coils[(start + i) / 8] >> ((start + i) % 8) & 1;
        }

        private static void BitsOut(byte[] coils, int start, int[] bits, int count)
        {
            for (int i = 0; i < count; i++)
            {
                int n = start + i;
                if (bits[i] != 0) coils[n / 8] |= (byte)(1 << n % 8);
                else coils[n / 8] &= (byte)~(1 << n % 8);
            }
        }

        private static float FloatIn(ushort[] regs, int addr)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(regs[addr] | regs[addr + 1] << 16), 0);
        }
    }
}
