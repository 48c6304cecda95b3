/*
 * Loads a translation table from the Language folder, using the file named by the current language
 * setting. It then looks up text by key in that table and can find every control of one exact type
 * on a form. ReadLangTable must run before any lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace  Smart_Utility
{
    class Class_Language
    {
        /// <summary>
        /// Null until ReadLangTable runs. Multi_Language then returns "", but Multi_Language1
        /// throws.
        /// </summary>
        public static System.Data.DataTable Lang;

        public static void ReadLangTable()
        {
            Lang = modSub.GetMUNfile(System.Windows.Forms.Application.StartupPath + @"\Language\" + Class_Operation.f_sLanguage + ".txt", "txt");
        }

        public static string Multi_Language(string KeyWord)
        {
            try
            {
                DataRow[] LANGdr;
                // Single quotes are doubled so that a key such as it's stays inside the filter
                // literal. The text from column 1 of the first matching row is returned.
                LANGdr = Lang.Select(string.Format("{0} LIKE '{1}'", "Key", (KeyWord ?? "").Replace("'", "''")));
                if (LANGdr.Length > 0)
                {
                    return Convert.ToString(LANGdr[0][1]);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns columns 1 and 2 of the first match. With no match, both array entries stay null.
        /// </summary>
        public static string[] Multi_Language1(string KeyWord)
        {
            string[] str = new string[2];
            DataRow[] LANGdr;
            LANGdr = Lang.Select(string.Format("{0} LIKE '{1}'", "Key", (KeyWord ?? "").Replace("'", "''")));
            

            if (LANGdr.Length > 0)
            {
                str[0] = Convert.ToString(LANGdr[0][1]);
                str[1] = Convert.ToString(LANGdr[0][2]);
                return str;
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Compares exact types, so subclasses are not collected. It searches depth first and adds
        /// each parent before its children.
        /// </summary>
        public static void findControlsOfType(Type type, Control.ControlCollection formControls, ref List<Control> controls)
        {
            foreach (Control control in formControls)
            {
                if (control.GetType() == type)
                    controls.Add(control);

                if (control.Controls.Count > 0)
                    findControlsOfType(type, control.Controls, ref controls);
            }
        }
    }
}
