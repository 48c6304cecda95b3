/*
 * Saves the shared model as a binary file and writes a 64-entry program list as a text file. It
 * also creates folders, deletes files and reads and writes appSettings in the executable's config
 * file. A settings lookup that finds nothing stores its default, so the next lookup finds that
 * value.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Smart_Utility
{
    class Class_File
    {
        /// <summary>
        /// Serialises ModObvirex.Y_Model and overwrites the file. A failure returns false, and if the
        /// exception comes before Close the file stays open until finalised.
        /// </summary>
        public static bool SaveBin(string Path)
        {
            try
            {
                System.IO.FileStream hFestival;
                // FileMode.Create overwrites an existing file, so a successful save leaves only
                // the new model in it.
                hFestival = new System.IO.FileStream(Path, System.IO.FileMode.Create);
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(hFestival, ModObvirex.Y_Model);
                hFestival.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the path it was given, creating the folder only if it is missing, so callers can
        /// use the result directly.
        /// </summary>
        public static string GetDirectory(string path)
        {
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }


        public static void CopyFile(string path)
        {
            //如果文件不存在，程序退出
            if (!System.IO.File.Exists(path))
            {
                Console.Out.WriteLine("{0}並不存在。", path);
                return;
            }
            else
            {
                Console.Out.WriteLine("{0}並不存在。", path);
            }
        }
        /// <summary>
        /// Writes exactly entries 0 to 63, one line each, as "FuncCode;OpCode1;OpCode2;OpCode3; = "
        /// and then eight PCode bytes. If the list or a PCode array is too short, the exception is
        /// caught and only printed.
        /// </summary>
        public static void SaveObvirexProgFile(System.Collections.Generic.List<ModObvirex.Obvirex_Prog> Prog,string path)
        {
            try
            {
                System.IO.StreamWriter file = new System.IO.StreamWriter(path);

                // 逐行寫入字串    
                for (int i = 0; i < 64; i++)
                {

                    file.Write(Prog[i].FuncCode+";");
                    file.Write(Prog[i].OpCode1 + ";");
                    file.Write(Prog[i].OpCode2 + ";");
                    file.Write(Prog[i].OpCode3 + ";");

                    file.Write(" = ");

                    // X2 gives two uppercase hex digits, so 10 is written as "0A " and 255 as "FF
                    // ".
                    file.Write(Prog[i].PCode[0].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[1].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[2].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[3].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[4].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[5].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[6].ToString("X2")+" ");
                    file.Write(Prog[i].PCode[7].ToString("X2")+" ");
                    
                    file.WriteLine();
                }
                file.Close();
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// A missing file is skipped without any message.
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (System.IO.File.Exists(path))
            {
                Console.Out.WriteLine("{0}存在。", path);
                System.IO.File.Delete(path);
            }

        }

        /// <summary>
        /// A key that is missing or empty returns def_Value and also writes def_Value into the
        /// config file, so later reads get it from the file.
        /// </summary>
        public static string Search_ValueString_by_Key_in_ConfigFiles(string Key, string def_Value)
        {
            string value = ConfigurationManager.AppSettings[Key];
            if (value == null || value == "") { value = def_Value;
                Write_Value_to_ConfigFile(Key, def_Value);
            }
            return value;
        }
        public static void Write_Value_to_ConfigFile(string name, string data)
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // Removes the key first so that only data is left under name. Removing a key that is
            // not there has no effect.
            cfa.AppSettings.Settings.Remove(name);
            cfa.AppSettings.Settings.Add(name, data);
            // RefreshSection below makes the next ConfigurationManager.AppSettings read load the
            // saved values instead of the cached ones.
            cfa.Save(ConfigurationSaveMode.Modified);

            // Force a reload of a changed section.
            ConfigurationManager.RefreshSection("appSettings");
        }

    }
}
