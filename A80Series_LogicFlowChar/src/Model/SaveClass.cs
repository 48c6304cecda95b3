/*
 * A serializable bundle of everything written to a file: blocks, lines, 16 counter and 16 timer
 * settings, a 1152-byte IO program, a version string and a date. The counter and timer arrays have
 * the same 16-entry size as those in Elements.
 */
using System;
using System.Collections.Generic;
using A80Series_LogicFlowChar.Interface;

namespace A80Series_LogicFlowChar.Model
{
    [Serializable]
    public class SaveClass
    {
        // 儲存方塊列表
        public List<IBlockShape> saveBlocks = new List<IBlockShape>();

        // 儲存線條列表
        public List<Line> saveLines = new List<Line>();

        // 儲存計數器數值
        public ushort[] Counter_Setting = new ushort[16];

        // 儲存計時器數值
        public ushort[] Timer_Setting = new ushort[16];

        // 儲存IO程式碼
        public byte[] IOProg = new byte[1152];

        // 韌體版本
        public string Ver = string.Empty;

        // 檔案建立日期
        public DateTime WDate;
    }
}
