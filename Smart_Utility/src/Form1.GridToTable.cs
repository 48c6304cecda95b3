/*
 * Binds each named table in AIO_Set to its own DataGridView on the form, with one method for a
 * horizontal layout and one for a vertical layout. Both methods follow the same steps: turn
 * sorting off with modSub.DataGridView_NoSort, set DataSource to AIO_Set.Tables[T_Name], sometimes
 * mark read-only columns using the table of the same name in ModObvirex.Y_Model.YDataSet, then
 * apply the layout with SetGridH or SetGridV. For the AIOType and Motor tables, the vertical
 * method rebuilds the columns, adds combobox columns, copies each row's bound value into them and
 * hides the bound column. The value in ModObvirex.Y_Model.A4x01[210] picks which combobox columns
 * get built and how they are ordered. A T_Name that matches no branch leaves every grid untouched.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Smart_Utility
{
    public partial class Form1 : Form
    {
        #region 水平設定_Set_DataTable_Grid
        //=============================================
        // A.
        // ============================================
        private void SetGrid_to_DataTable_for_Hor(string T_Name)
        {
            #region ---------------( Communication )--------------

            // Names are compared exactly, so case matters. Each branch pairs one table name with
            // one grid field, and a name with no branch does nothing.
            if (T_Name == "CFSDO")
            {
                // Sorting is turned off before the table is bound. The grid is passed by ref, so
                // the helper receives the field itself and not a copy of the reference.
                modSub.DataGridView_NoSort(ref GridCFSDO);
                // DataTableCollection's string indexer returns null for a name that is not in
                // AIO_Set, so a missing table leaves the grid with no rows and no bound columns.
                GridCFSDO.DataSource = AIO_Set.Tables[T_Name];
                // The read-only flags come from the table of the same name in YDataSet, not from
                // AIO_Set. Both data sets are therefore expected to use the same table names.
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridCFSDO);
                // The layout runs after binding, so the columns it works on already exist.
                SetGridH(GridCFSDO, T_Name);
            }
            else if (T_Name == "CFSAO")
            {
                modSub.DataGridView_NoSort(ref GridCFSAO);
                GridCFSAO.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridCFSAO);
                // Only code 0x1010 limits input length in this horizontal path. The vertical path
                // checks five codes.
                if (ModObvirex.Y_Model.A4x01[210] == 0x1010) //4112
                {
                    //限制StationAlias 只能輸入4個文字。
                    for (Int32 col = 0; col < GridCFSAO.Columns.Count; col++)
                    {
                        ((DataGridViewTextBoxColumn)GridCFSAO.Columns[col]).MaxInputLength = 4;
                    }
                }
                // Here the length limit is applied before SetGridH. The vertical CFSAO branch
                // applies it after SetGridV.
                SetGridH(GridCFSAO, "CFSAO");
            }
            else if (T_Name == "Wifi")
            {
                modSub.DataGridView_NoSort(ref GridWifi);
                GridWifi.DataSource = AIO_Set.Tables[T_Name];
                // Wifi gets no read-only marking in this path, so its columns stay editable unless
                // the layout helper changes them.
                SetGridH(GridWifi, "Wifi");
            }
            else if (T_Name == "Ethernet")
            {
                modSub.DataGridView_NoSort(ref GridEthernet);
                GridEthernet.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridEthernet, "Ethernet");
                // For Ethernet, read-only marking follows SetGridH, which is the reverse of the
                // CFSDO and CFSAO order.
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridEthernet);
            }
            else if (T_Name == "RTCSet")
            {
                modSub.DataGridView_NoSort(ref GridRTCSet);
                GridRTCSet.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridRTCSet, "RTCSet");
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridRTCSet);
                // RTC formatting runs last, after binding, layout and read-only marking have all
                // been applied.
                Set_RTC_Dgv_Format();
            }
            else if (T_Name == "POAO")
            {
                modSub.DataGridView_NoSort(ref GridPOAO);
                GridPOAO.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridPOAO, "POAO");
            }
            #endregion
            #region ------------------( I/O )---------------------
            else if (T_Name == "Misc")
            {
                modSub.DataGridView_NoSort(ref GridMisc);
                GridMisc.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridMisc);
                SetGridH(GridMisc, "Misc");
            }
            else if (T_Name == "Astronomical")
            {
                modSub.DataGridView_NoSort(ref GridAstronomical);
                GridAstronomical.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAstronomical);
                SetGridH(GridAstronomical, "Astronomical");
            }
            else if (T_Name == "Alias")
            {
                modSub.DataGridView_NoSort(ref GridAlias);
                GridAlias.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridAlias, "Alias");
            }
            else if (T_Name == "IDCode")
            {
                modSub.DataGridView_NoSort(ref GridIDCode);
                GridIDCode.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridIDCode, "IDCode");
            }
            else if (T_Name == "RF24G")
            {
                modSub.DataGridView_NoSort(ref GridRF24G);
                GridRF24G.DataSource = AIO_Set.Tables[T_Name];
                // From RF24G on, the I/O tables (except Alias, IDCode and AI32) use the _Hor
                // read-only variant instead of Set_Dgv_Column_ReadOnly. The vertical method mostly
                // uses neither for these tables.
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridRF24G);
                SetGridH(GridRF24G, "RF24G");
            }
            else if (T_Name == "M")
            {
                modSub.DataGridView_NoSort(ref GridM);
                GridM.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridM);
                SetGridH(GridM, "M");
            }
            else if (T_Name == "AM")
            {
                modSub.DataGridView_NoSort(ref GridAM);
                GridAM.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAM);
                SetGridH(GridAM, "AM");
            }
            else if (T_Name == "AO16")
            {
                modSub.DataGridView_NoSort(ref GridAO16);
                GridAO16.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAO16);
                SetGridH(GridAO16, "AO16");
            }
            else if (T_Name == "AI16")
            {
                modSub.DataGridView_NoSort(ref GridAI16);
                GridAI16.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAI16);
                SetGridH(GridAI16, "AI16");
            }
            else if (T_Name == "AI32")
            {
                modSub.DataGridView_NoSort(ref GridAI32);
                GridAI32.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridAI32, "AI32");
            }
            else if (T_Name == "FAM")
            {
                modSub.DataGridView_NoSort(ref GridFAM);
                GridFAM.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridFAM);
                SetGridH(GridFAM, "FAM");
            }
            else if (T_Name == "AI_Floating")
            {
                modSub.DataGridView_NoSort(ref GridAI_Floating);
                GridAI_Floating.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAI_Floating);
                SetGridH(GridAI_Floating, "AI_Floating");
            }
            else if (T_Name == "Count")
            {
                modSub.DataGridView_NoSort(ref GridCount);
                GridCount.DataSource = AIO_Set.Tables[T_Name];
                // Count is handled only in the horizontal method; the vertical method has no Count
                // branch.
                Set_Dgv_Column_ReadOnly_Hor(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridCount);
                SetGridH(GridCount, "Count");
            }
            else if (T_Name == "IOM")
            {
                modSub.DataGridView_NoSort(ref GridIOM);
                GridIOM.DataSource = AIO_Set.Tables[T_Name];
                SetGridH(GridIOM, "IOM");
                // FillWeight is relative and only affects width for columns in Fill auto-size
                // mode. Four columns at 20 and four at 80 add up to 400, so each narrow column
                // gets 5% of the width and each wide one 20%. The grid must have at least eight
                // columns, or the indexer throws. These weights are set after SetGridH, so they
                // are the last weights applied in this method.
                GridIOM.Columns[0].FillWeight = 20;  //No   
                GridIOM.Columns[1].FillWeight = 20;  //AI   
                GridIOM.Columns[2].FillWeight = 20;  //AO
                GridIOM.Columns[3].FillWeight = 20;  // Timer
                GridIOM.Columns[4].FillWeight = 80;  //Input
                GridIOM.Columns[5].FillWeight = 80;  //Output
                GridIOM.Columns[6].FillWeight = 80;  //Caoemt
                GridIOM.Columns[7].FillWeight = 80;  //Priortiy

            }
            #endregion
        }
        //==============================================
        // B.
        //==============================================
        private void SetGrid_to_DataTable_for_Ver(string T_Name)
        {
            #region ---------------( Communication )--------------
            // This is the vertical counterpart of the method above. It shares the same grid
            // fields, so whichever method ran last decides how each grid looks.
            if (T_Name == "CFSDO")
            {
                modSub.DataGridView_NoSort(ref GridCFSDO);
                GridCFSDO.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridCFSDO);
                // The CFSDO steps match the horizontal branch except that SetGridV does the
                // layout.
                SetGridV(GridCFSDO, T_Name);
            }
            else if (T_Name == "CFSAO")
            {
                modSub.DataGridView_NoSort(ref GridCFSAO);
                GridCFSAO.DataSource = AIO_Set.Tables[T_Name];
                // The layout runs before the length limit here, the reverse of the horizontal
                // CFSAO order.
                SetGridV(GridCFSAO, "CFSAO");
                // Any of these five codes limits every CFSAO column to 4 characters. Each column
                // must be a DataGridViewTextBoxColumn, or the cast throws, and nothing here
                // catches that.
                if ((ModObvirex.Y_Model.A4x01[210] == 0x1010) || //4112
                    (ModObvirex.Y_Model.A4x01[210] == 0x1012) || //4114
                    (ModObvirex.Y_Model.A4x01[210] == 0x1812) || //6162
                    (ModObvirex.Y_Model.A4x01[210] == 0x8012) || //32786
                    (ModObvirex.Y_Model.A4x01[210] == 0x8812))   //34834
                {
                    //限制StationAlias 只能輸入4個文字。
                    for (Int32 col = 0; col < GridCFSAO.Columns.Count; col++)
                    {
                        ((DataGridViewTextBoxColumn)GridCFSAO.Columns[col]).MaxInputLength = 4;
                    }
                }
            }
            else if (T_Name == "Wifi")
            {
                modSub.DataGridView_NoSort(ref GridWifi);
                GridWifi.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridWifi, "Wifi");
            }
            else if (T_Name == "Ethernet")
            {
                modSub.DataGridView_NoSort(ref GridEthernet);
                GridEthernet.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridEthernet, "Ethernet");
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridEthernet);
                // The vertical layout is applied both before and after read-only marking for
                // Ethernet.
                SetGridV(GridEthernet, "Ethernet");
            }
            else if (T_Name == "RTCSet")
            {
                modSub.DataGridView_NoSort(ref GridRTCSet);
                GridRTCSet.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridRTCSet);
                // RTCSet gets no Set_RTC_Dgv_Format call in the vertical path.
                SetGridV(GridRTCSet, "RTCSet");
            }
            #endregion
            #region ------------------( I/O )---------------------
            else if (T_Name == "AIOType")
            {
                // The grid is rebuilt from scratch. The combobox column objects are form fields
                // reused across calls, and adding a column object that still belongs to a
                // DataGridView throws, so the old columns must be cleared first.
                GridAIOType.DataSource = null;
                GridAIOType.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridAIOType);
                // After rebinding, the grid holds only the columns generated from the table. The
                // combobox columns are appended after them below.
                GridAIOType.DataSource = AIO_Set.Tables[T_Name];

                // The AI combobox columns are only built when Ainum is nonzero. The AO block below
                // is gated on its own.
                if (ModObvirex.Y_Model.Ainum != 0) //有AI設定
                {
                    // Any failure inside this block, such as a missing column name, a null cell
                    // value or a column name without a comma, abandons the rest of the AI setup.
                    // The exception is swallowed, and the method continues to the AO block and the
                    // display ordering.
                    try
                    {
                        if ((ModObvirex.Y_Model.A4x01[210] == 0x1012) //4114 : IO_1234_M, IO_1234_MD, IO_1234_LMD
                            || (ModObvirex.Y_Model.A4x01[210] == 0x8012)   //0x8012= 32786
                            || (ModObvirex.Y_Model.A4x01[210] == 0x1812)   //0x1812= 6162;// 6162 : IO_1234_M_4, IO_1234_L_4
                            || (ModObvirex.Y_Model.A4x01[210] == 0x8812))  //0x8812= 34834
                        {
                            // Two combobox columns are prepared, one from the mA item list and one
                            // from the PT item list, each with its own name constant.
                            DgvCombobox(ref this.DgvCboColumn_InType_mA, InType_Item_mA, InputType_Ch01_1012);//第1~8CH
                            // NullValue is what a cell shows when its value is null or DBNull, so
                            // an empty cell displays the first item in the list.
                            DgvCboColumn_InType_mA.DefaultCellStyle.NullValue = InType_Item_mA[0].ToString();
                            DgvCombobox(ref this.DgvCboColumn_InType_PT, InType_Item_PT, InputType_Ch23_1012);//第9~12CH
                            DgvCboColumn_InType_PT.DefaultCellStyle.NullValue = InType_Item_PT[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_mA);
                            // Naming goes by position: index 3 must be the column just added, so
                            // that the later lookups by InputType_Ch01_1012 reach the combobox and
                            // not a bound column.
                            this.GridAIOType.Columns[3].Name = InputType_Ch01_1012;

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_PT);
                            this.GridAIOType.Columns[4].Name = InputType_Ch23_1012;

                            //AIChN_InType 對應在Table的欄位Name
                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];//1012 InType
                            // Each YDataSet column name is split on commas and the second part is
                            // taken as the grid column that holds the raw value. For example,
                            // "A,B" gives "B". A name with no comma makes [1] throw, which the
                            // catch above absorbs.
                            String str3 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[3].ColumnName.Split(',')[1];//1013 InType
                            // Each row's raw value is copied as text into the combobox cell. A
                            // value that is not among the combobox items raises the grid's
                            // DataError event when the cell is drawn.
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                // Value.ToString() throws on a null cell value. A DBNull value
                                // gives an empty string instead.
                                GridAIOType.Rows[ii].Cells[InputType_Ch01_1012].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                                GridAIOType.Rows[ii].Cells[InputType_Ch23_1012].Value = GridAIOType.Rows[ii].Cells[str3].Value.ToString();
                            }
                            // The raw columns stay bound but are hidden, so the table still holds
                            // their values while only the combobox is shown.
                            GridAIOType.Columns[str2].Visible = false;
                            GridAIOType.Columns[str3].Visible = false;
                        }
                        //對於3CH AI模組，其AIO[2t01~2t03]的值[5:mV; 4:mV; 5:mV]，但是
                        //在設定檔裡的Radio "InType_1019"，透過XML去綁定轉mV數值關聯，
                        //再case的地方已將其忽略，否則AIO[2t01~2t03]設定[5:PT; 4:mV; 5:mV].
                        else if ((ModObvirex.Y_Model.A4x01[210] == 0x1019) //4121
                            || (ModObvirex.Y_Model.A4x01[210] == 0x1819))//6169
                        {
                            // This branch builds one combobox for the codes named in the
                            // condition, from the TH item list.
                            DgvCombobox(ref this.DgvCboColumn_InType_TH, InType_Item_TH, InputType_1019);
                            DgvCboColumn_InType_TH.DefaultCellStyle.NullValue = InType_Item_TH[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_TH);
                            // Here the added combobox is expected at index 1, so this code depends
                            // on the number of bound columns that precede it.
                            this.GridAIOType.Columns[1].Name = InputType_1019;

                            //AIChN_InType 對應在Table的欄位Name
                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];
                            // Only column 2 of the YDataSet table feeds this combobox, because
                            // there is a single input selector.
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[InputType_1019].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                            GridAIOType.Columns[str2].Visible = false;
                        }
                        //IO_12_V (0x1013/4115)
                        else if (ModObvirex.Y_Model.A4x01[210] == 0x1013)
                        {
                            // This branch has the same shape as the 0x1012 group, except that the
                            // first combobox uses the V item list and the names end in _1013.
                            DgvCombobox(ref this.DgvCboColumn_InType_V, InType_Item_V, InputType_Ch01_1013);
                            DgvCboColumn_InType_V.DefaultCellStyle.NullValue = InType_Item_V[0].ToString();
                            DgvCombobox(ref this.DgvCboColumn_InType_PT, InType_Item_PT, InputType_Ch23_1013);
                            DgvCboColumn_InType_PT.DefaultCellStyle.NullValue = InType_Item_PT[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_V);
                            // The columns at indexes 3 and 4 are renamed, as in the 0x1012 branch,
                            // so the display ordering below can treat both groups the same way.
                            this.GridAIOType.Columns[3].Name = InputType_Ch01_1013;

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_PT);
                            this.GridAIOType.Columns[4].Name = InputType_Ch23_1013;

                            //AIChN_InType 對應在Table的欄位Name
                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];//1012 InType
                            String str3 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[3].ColumnName.Split(',')[1];//1013 InType
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[InputType_Ch01_1013].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                                GridAIOType.Rows[ii].Cells[InputType_Ch23_1013].Value = GridAIOType.Rows[ii].Cells[str3].Value.ToString();
                            }
                            GridAIOType.Columns[str2].Visible = false;
                            GridAIOType.Columns[str3].Visible = false;
                        }
                        //對於1AI模組(4128)，其AIO[2t02]的值[8:V]。
                        else if (ModObvirex.Y_Model.A4x01[210] == 0x1020)  //4128
                        {
                            // Only one combobox is built, from the V list, under the
                            // InputType_1020 name. Its position is expected at index 2.
                            DgvCombobox(ref this.DgvCboColumn_InType_V, InType_Item_V, InputType_1020);
                            DgvCboColumn_InType_V.DefaultCellStyle.NullValue = InType_Item_V[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_V);
                            this.GridAIOType.Columns[2].Name = InputType_1020;

                            // The source column comes from column 2 of the YDataSet table, the
                            // same rule as the other single-combobox branches.
                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[InputType_1020].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                        }
                        else if ((ModObvirex.Y_Model.A4x01[210] == 0x8019) ||   //32793
                                 (ModObvirex.Y_Model.A4x01[210] == 0x8819))     //34841
                        {
                            // Codes 0x8019 and 0x8819 use their own item list and column object,
                            // placed at index 1.
                            DgvCombobox(ref this.DgvCboColumn_InType_8019, InType_Item_8019, InputType_8019);
                            DgvCboColumn_InType_8019.DefaultCellStyle.NullValue = InType_Item_8019[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_InType_8019);
                            this.GridAIOType.Columns[1].Name = InputType_8019;

                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[InputType_8019].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                            GridAIOType.Columns[str2].Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The AO block runs whenever Aonum is nonzero, even if the AI block stopped early.
                if (ModObvirex.Y_Model.Aonum != 0) //有AO設定
                {
                    // As in the AI block, any exception leaves the AO setup partial and is
                    // swallowed.
                    try
                    {
                        // These are the same four codes as the first AI branch. Their output
                        // combobox goes after the two input comboboxes, at index 5.
                        if ((ModObvirex.Y_Model.A4x01[210] == 0x1012) //4114 : IO_1234_M, IO_1234_MD, IO_1234_LMD
                            || (ModObvirex.Y_Model.A4x01[210] == 0x8012)   //0x8012= 32786
                            || (ModObvirex.Y_Model.A4x01[210] == 0x1812)   //0x1812= 6162;// 6162 : IO_1234_M_4, IO_1234_L_4
                            || (ModObvirex.Y_Model.A4x01[210] == 0x8812))  //0x8812= 34834
                        {
                            DgvCombobox(ref this.DgvCboColumn_OutType_mA, OutType_Item_mA, OutputType_1012);
                            DgvCboColumn_OutType_mA.DefaultCellStyle.NullValue = OutType_Item_mA[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_OutType_mA);
                            // Index 5 assumes the AI block already added its two columns. If it
                            // did not, this rename lands on whatever column sits at index 5.
                            this.GridAIOType.Columns[5].Name = OutputType_1012;

                            //AIChN_InType 對應在Table的欄位Name
                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[4].ColumnName.Split(',')[1];//1012 InType
                            // The output value comes from column 4 of the YDataSet table, after
                            // the two input columns at 2 and 3.
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[OutputType_1012].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                            GridAIOType.Columns[str2].Visible = false; //隱藏原本的 ReadOnly 欄位
                        }
                        //IO_12_V (0x1013/4115)
                        else if (ModObvirex.Y_Model.A4x01[210] == 0x1013)
                        {
                            // The 0x1013 output uses the V output list and its own column object,
                            // but is also placed at index 5.
                            DgvCombobox(ref this.DgvCboColumn_OutType_V, OutType_Item_V, OutputType_1013);
                            DgvCboColumn_OutType_V.DefaultCellStyle.NullValue = OutType_Item_V[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_OutType_V);
                            this.GridAIOType.Columns[5].Name = OutputType_1013;

                            //AIChN_InType 對應在Table的欄位Name
                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[4].ColumnName.Split(',')[1];//1012 InType
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[OutputType_1013].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                            GridAIOType.Columns[str2].Visible = false; //隱藏原本的 ReadOnly 欄位
                        }
                        //0x1026/4134, 0x1036/4150: AO mA
                        else if ((ModObvirex.Y_Model.A4x01[210] == 0x1026)
                                  || (ModObvirex.Y_Model.A4x01[210] == 0x1036))
                        {
                            // For 0x1026 and 0x1036 there is no input combobox, so the output
                            // selector takes index 1 and reads its source from column 2.
                            DgvCombobox(ref this.DgvCboColumn_OutType_mA, OutType_Item_mA, OutputType_1026);
                            DgvCboColumn_OutType_mA.DefaultCellStyle.NullValue = OutType_Item_mA[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_OutType_mA);
                            this.GridAIOType.Columns[1].Name = OutputType_1026;

                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[OutputType_1026].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                            GridAIOType.Columns[str2].Visible = false; //隱藏原本的 ReadOnly 欄位
                        }
                        //0x1038/4152: AO V
                        else if (ModObvirex.Y_Model.A4x01[210] == 0x1038)
                        {
                            // The mA column object is reused here but filled from the V item list.
                            // The name passed to DgvCombobox is replaced two statements later by
                            // OutputType_1038, and the copy loop looks the column up by that later
                            // name.
                            DgvCombobox(ref this.DgvCboColumn_OutType_mA, OutType_Item_V_for1038, OutputType_1026);
                            DgvCboColumn_OutType_mA.DefaultCellStyle.NullValue = OutType_Item_V_for1038[0].ToString();

                            this.GridAIOType.Columns.Add(this.DgvCboColumn_OutType_mA);
                            this.GridAIOType.Columns[1].Name = OutputType_1038;

                            String str2 = ModObvirex.Y_Model.YDataSet.Tables[T_Name].Columns[2].ColumnName.Split(',')[1];
                            for (Int32 ii = 0; ii < GridAIOType.Rows.Count; ii++)
                            {
                                GridAIOType.Rows[ii].Cells[OutputType_1038].Value = GridAIOType.Rows[ii].Cells[str2].Value.ToString();
                            }
                            // The raw output column stays bound but is hidden, leaving only the
                            // combobox visible for editing.
                            GridAIOType.Columns[str2].Visible = false; //隱藏原本的 ReadOnly 欄位
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // This block sits outside any try, so it throws if a combobox was not added and
                // the grid has fewer than six columns.
                if (((ModObvirex.Y_Model.A4x01[210] == 0x1012) //0x1012= 4114; // 4114 : IO_1234_M, IO_1234_MD, IO_1234_LMD
                      || (ModObvirex.Y_Model.A4x01[210] == 0x1812)     //0x1812= 6162;// 6162 : IO_1234_M_4, IO_1234_L_4
                      || (ModObvirex.Y_Model.A4x01[210] == 0x8012)     //0x8012= 32786
                      || (ModObvirex.Y_Model.A4x01[210] == 0x8812))    //0x8812= 34834
                     || (ModObvirex.Y_Model.A4x01[210] == 0x1013))  //0x1013= 4115; // 4115 : IO_12_V, IO_12_V_S, IO_12_VD_S
                {
                    // Display positions are set from the highest column down. Tracing it: column 5
                    // moves to position 2, column 4 to 1, then column 3 to 0, which leaves the
                    // three comboboxes first, in the order 3, 4, 5.
                    GridAIOType.Columns[5].DisplayIndex = 2;  //兩個可選的Combobox, mA or P/T
                    GridAIOType.Columns[4].DisplayIndex = 1;
                    GridAIOType.Columns[3].DisplayIndex = 0;
                }
                else if ((ModObvirex.Y_Model.A4x01[210] == 0x1019)  //0x1019 = 4121
                          || (ModObvirex.Y_Model.A4x01[210] == 0x1819)  //0x1819= 6169
                          || (ModObvirex.Y_Model.A4x01[210] == 0x8019)  //0x8019= 32793
                          || (ModObvirex.Y_Model.A4x01[210] == 0x8819)  //0x8819= 34841
                          || (ModObvirex.Y_Model.A4x01[210] == 0x1020)  //0x1020 = 4128
                          || (ModObvirex.Y_Model.A4x01[210] == 0x1026)   //0x1026 = 4134
                          || (ModObvirex.Y_Model.A4x01[210] == 0x1038))  //0x1038 = 4152
                {
                    // With one combobox at index 1, moving it to display position 0 shows it
                    // first. The bound columns shift right.
                    GridAIOType.Columns[1].DisplayIndex = 0;  //只有一個Combobox
                }
                // The layout runs after the comboboxes are added and reordered, so it sees the
                // final set of columns.
                SetGridV(GridAIOType, "AIOType");
            }

            else if (T_Name == "MotorS1")
            {
                // Each motor table is rebuilt from scratch for the same reason as AIOType: the
                // CMotor column objects are reused fields and cannot be added twice.
                GridMotorS1.DataSource = null;
                GridMotorS1.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridMotorS1);
                GridMotorS1.DataSource = AIO_Set.Tables[T_Name];
                try
                {
                    // The added column is expected at index 3, after three bound columns, and is
                    // shown at display position 2. The bound Direction column is hidden. A missing
                    // Direction column or a failed Add is swallowed.
                    GridMotorS1.Columns.Add(this.CMotorS1);
                    GridMotorS1.Columns[3].DisplayIndex = 2;
                    GridMotorS1.Columns["Direction"].Visible = false;//隱藏原有欄位

                }
                catch (Exception)
                {

                }
                // This loop needs a "Dir" column, and nothing here catches a failed lookup.
                // FormattedValue copies the text Direction would display, not its raw value.
                for (Int32 ii = 0; ii < GridMotorS1.Rows.Count; ii++)
                {
                    GridMotorS1.Rows[ii].Cells["Dir"].Value = GridMotorS1.Rows[ii].Cells["Direction"].FormattedValue;
                }
                SetGridV(GridMotorS1, "MotorS1");
            }
            else if (T_Name == "MotorS2")
            {
                GridMotorS2.DataSource = null;
                GridMotorS2.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridMotorS2);
                GridMotorS2.DataSource = AIO_Set.Tables[T_Name];
                try
                {
                    GridMotorS2.Columns.Add(this.CMotorS2);
                    GridMotorS2.Columns[3].DisplayIndex = 2;
                    GridMotorS2.Columns["Direction"].Visible = false;//隱藏原有欄位

                }
                catch (Exception)
                {

                }
                // More than three columns means the motor column was added: three bound plus one
                // gives 4, so the copy runs. If Add threw, the count stays at 3 and the copy is
                // skipped.
                if (GridMotorS2.Columns.Count > 3)
                {
                    for (Int32 ii = 0; ii < GridMotorS2.Rows.Count; ii++)
                    {
                        // The "Dir" cell receives Direction's displayed text, so the added column
                        // must accept that text as a value.
                        GridMotorS2.Rows[ii].Cells["Dir"].Value = GridMotorS2.Rows[ii].Cells["Direction"].FormattedValue;
                    }
                }
                SetGridV(GridMotorS2, "MotorS2");
            }
            else if (T_Name == "MotorD1")
            {
                GridMotorD1.DataSource = null;
                GridMotorD1.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridMotorD1);
                GridMotorD1.DataSource = AIO_Set.Tables[T_Name];
                try
                {
                    GridMotorD1.Columns.Add(this.CMotorD1);
                    GridMotorD1.Columns[3].DisplayIndex = 2;
                    GridMotorD1.Columns["Direction"].Visible = false;//隱藏原有欄位

                }
                catch (Exception)
                {

                }
                // This is the same guard and copy as MotorS2. It applies to each of the D1 to D4
                // tables in turn.
                if (GridMotorD1.Columns.Count > 3)
                {
                    for (Int32 ii = 0; ii < GridMotorD1.Rows.Count; ii++)
                    {
                        GridMotorD1.Rows[ii].Cells["Dir"].Value = GridMotorD1.Rows[ii].Cells["Direction"].FormattedValue;
                    }
                }
                SetGridV(GridMotorD1, "MotorD1");
            }
            else if (T_Name == "MotorD2")
            {
                GridMotorD2.DataSource = null;
                GridMotorD2.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridMotorD2);
                GridMotorD2.DataSource = AIO_Set.Tables[T_Name];
                try
                {
                    GridMotorD2.Columns.Add(this.CMotorD2);
                    GridMotorD2.Columns[3].DisplayIndex = 2;
                    GridMotorD2.Columns["Direction"].Visible = false;//隱藏原有欄位

                }
                catch (Exception)
                {

                }
                if (GridMotorD2.Columns.Count > 3)
                {
                    for (Int32 ii = 0; ii < GridMotorD2.Rows.Count; ii++)
                    {
                        GridMotorD2.Rows[ii].Cells["Dir"].Value = GridMotorD2.Rows[ii].Cells["Direction"].FormattedValue;
                    }
                }
                // Layout is applied after the copy, so the grid is shaped with the final values in
                // place.
                SetGridV(GridMotorD2, "MotorD2");
            }
            else if (T_Name == "MotorD3")
            {
                GridMotorD3.DataSource = null;
                GridMotorD3.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridMotorD3);
                GridMotorD3.DataSource = AIO_Set.Tables[T_Name];
                try
                {
                    GridMotorD3.Columns.Add(this.CMotorD3);
                    GridMotorD3.Columns[3].DisplayIndex = 2;
                    GridMotorD3.Columns["Direction"].Visible = false;//隱藏原有欄位

                }
                catch (Exception)
                {

                }
                if (GridMotorD3.Columns.Count > 3)
                {
                    for (Int32 ii = 0; ii < GridMotorD3.Rows.Count; ii++)
                    {
                        GridMotorD3.Rows[ii].Cells["Dir"].Value = GridMotorD3.Rows[ii].Cells["Direction"].FormattedValue;
                    }
                }
                SetGridV(GridMotorD3, "MotorD3");
            }
            else if (T_Name == "MotorD4")
            {
                GridMotorD4.DataSource = null;
                GridMotorD4.Columns.Clear();     //清除Dgv所有column
                modSub.DataGridView_NoSort(ref GridMotorD4);
                GridMotorD4.DataSource = AIO_Set.Tables[T_Name];
                try
                {
                    GridMotorD4.Columns.Add(this.CMotorD4);
                    GridMotorD4.Columns[3].DisplayIndex = 2;
                    GridMotorD4.Columns["Direction"].Visible = false;//隱藏原有欄位

                }
                catch (Exception)
                {

                }
                if (GridMotorD4.Columns.Count > 3)
                {
                    for (Int32 ii = 0; ii < GridMotorD4.Rows.Count; ii++)
                    {
                        GridMotorD4.Rows[ii].Cells["Dir"].Value = GridMotorD4.Rows[ii].Cells["Direction"].FormattedValue;
                    }
                }
                SetGridV(GridMotorD4, "MotorD4");
            }

            else if (T_Name == "POAO")
            {
                // POAO is only bound and laid out; it gets no read-only marking in either method.
                modSub.DataGridView_NoSort(ref GridPOAO);
                GridPOAO.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridPOAO, "POAO");
            }
            else if (T_Name == "Misc")
            {
                modSub.DataGridView_NoSort(ref GridMisc);
                GridMisc.DataSource = AIO_Set.Tables[T_Name];
                // Misc is marked read-only from the YDataSet table before its layout, the same
                // order as the horizontal branch.
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridMisc);
                SetGridV(GridMisc, "Misc");
                // The narrower first column applies only to code 0x1019; every other code keeps
                // the weight the layout leaves.
                if (ModObvirex.Y_Model.A4x01[210] == 0x1019)//4121
                {
                    GridMisc.Columns[0].FillWeight = 30;  //page, 0~3
                }
            }
            else if (T_Name == "Astronomical")
            {
                modSub.DataGridView_NoSort(ref GridAstronomical);
                GridAstronomical.DataSource = AIO_Set.Tables[T_Name];
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAstronomical);
                SetGridV(GridAstronomical, "Astronomical");
            }
            else if (T_Name == "Alias")
            {
                modSub.DataGridView_NoSort(ref GridAlias);
                GridAlias.DataSource = AIO_Set.Tables[T_Name];
                // Alias gets read-only marking here, unlike in the horizontal method.
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridAlias);
                SetGridV(GridAlias, "Alias");
            }
            else if (T_Name == "IDCode")
            {
                modSub.DataGridView_NoSort(ref GridIDCode);
                GridIDCode.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridIDCode, "IDCode");
            }
            else if (T_Name == "RF24G")
            {
                modSub.DataGridView_NoSort(ref GridRF24G);
                GridRF24G.DataSource = AIO_Set.Tables[T_Name];
                // In the vertical path RF24G uses the plain read-only helper instead of the _Hor
                // variant.
                Set_Dgv_Column_ReadOnly(ModObvirex.Y_Model.YDataSet.Tables[T_Name], GridRF24G);
                SetGridV(GridRF24G, "RF24G");
            }
            else if (T_Name == "M")
            {
                modSub.DataGridView_NoSort(ref GridM);
                GridM.DataSource = AIO_Set.Tables[T_Name];
                // M, AM, AO16, AI16, AI32, FAM and AI_Floating are only bound and laid out in this
                // path, with no read-only marking.
                SetGridV(GridM, "M");
            }
            else if (T_Name == "AM")
            {
                modSub.DataGridView_NoSort(ref GridAM);
                GridAM.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridAM, "AM");
            }
            else if (T_Name == "AO16")
            {
                modSub.DataGridView_NoSort(ref GridAO16);
                GridAO16.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridAO16, "AO16");
            }
            else if (T_Name == "AI16")
            {
                modSub.DataGridView_NoSort(ref GridAI16);
                GridAI16.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridAI16, "AI16");
            }
            else if (T_Name == "AI32")
            {
                modSub.DataGridView_NoSort(ref GridAI32);
                GridAI32.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridAI32, "AI32");
            }
            else if (T_Name == "FAM")
            {
                modSub.DataGridView_NoSort(ref GridFAM);
                GridFAM.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridFAM, "FAM");
            }
            else if (T_Name == "AI_Floating")
            {
                modSub.DataGridView_NoSort(ref GridAI_Floating);
                GridAI_Floating.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridAI_Floating, "AI_Floating");
            }
            else if (T_Name == "IOM")
            {
                // YAlias is set to "=" followed by the text Alias_Name returns, before the table
                // is bound. For example, "AB" gives "=AB". This branch skips DataGridView_NoSort.
                YAlias = "=" + ModObvirex.Alias_Name();   //24G中的Alias++StationAlias++Number
                GridIOM.DataSource = AIO_Set.Tables[T_Name];
                SetGridV(GridIOM, "IOM");
                // These columns are made read-only after the layout, so the setting holds even if
                // SetGridV changes ReadOnly. Each name must exist as a column, or the indexer
                // throws.
                GridIOM.Columns["Input"].ReadOnly = true;
                GridIOM.Columns["Output"].ReadOnly = true;
                GridIOM.Columns["Count"].ReadOnly = true;
                GridIOM.Columns["Timer"].ReadOnly = true;

                //Priority
                GridIOPRG.DataSource = ModObvirex.PList;
                // ModObvirex.PList is bound to a second grid and laid out by SetGridSerial with
                // the "B" argument.
                SetGridSerial(GridIOPRG, "B");
                // Control.Update redraws the invalidated parts of the grid right away instead of
                // waiting for the next paint message.
                GridIOPRG.Update();
            }

            #endregion
        }
        #endregion
    }
}
