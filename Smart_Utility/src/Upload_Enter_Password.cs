/*
 * Lays out a fixed-size password dialog in code, centred on its owner, with a masked text box and
 * OK and Cancel buttons whose DialogResult values close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_Utility
{
    /// <summary>
    /// Asks for the module's password before a program upload; OK hands the typed text back in
    /// Input_PassWord (at most 8 characters, the four password registers).
    /// </summary>
    public class Upload_Enter_Password : Form
    {
        /// <summary>
        /// Stays empty when Cancel or Escape closes the dialog, because only the OK click copies
        /// the text.
        /// </summary>
        public string Input_PassWord = "";
        private TextBox txtPassWord = new TextBox();

        public Upload_Enter_Password()
        {
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(40, 50), Size = new Size(80, 26) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(140, 50), Size = new Size(80, 26) };
            txtPassWord.Location = new Point(12, 14);
            txtPassWord.Size = new Size(236, 22);
            txtPassWord.MaxLength = 8;
            txtPassWord.PasswordChar = '*';
            // Pressing Enter also runs this handler, because AcceptButton clicks btnOK; the
            // button's DialogResult then closes the dialog after the copy.
            btnOK.Click += (s, e) => Input_PassWord = txtPassWord.Text;
            Text = "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 88);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { txtPassWord, btnOK, btnCancel });
        }
    }
}
