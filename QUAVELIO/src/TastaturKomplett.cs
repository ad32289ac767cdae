/*
 * Provides a modal on-screen keyboard that edits a private copy of a text and hands it back only
 * on OK. Eingabe creates the form with the field's text and shows it as a dialog. The constructor
 * builds the key rows through Knopf. The click handlers change TXT_Eingabe: they append a key's
 * label, toggle the case of the letter keys, or remove the last character.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OBMENOTastatur
{
    /// <summary>
    /// Bildschirmtastatur für das Touch-Panel: Ziffern, Buchstaben, Umschalten, Leerzeichen und
    /// Rückschritt. OK schreibt den Text in das Eingabefeld, Abbruch lässt es, wie es war.
    /// </summary>
    public class TastaturKomplett : Form
    {
        private TextBox TXT_Eingabe = new TextBox();
        private List<Button> Buchstaben = new List<Button>();
        /// <summary>
        /// Umschalten tracks the current case of the keys in Buchstaben, which hold every letter
        /// key and no digit keys.
        /// </summary>
        private bool Umschalten = false;

        /// <summary>
        /// Zeigt die Tastatur mit dem Text des Feldes und übernimmt nach OK den eingegebenen Text.
        /// </summary>
        public static void Eingabe(TextBox Feld)
        {
            // The using block disposes the form after the dialog closes, so the text is read from
            // it inside the block.
            using (TastaturKomplett Tastatur = new TastaturKomplett(Feld.Text))
            {
                if (Tastatur.ShowDialog() == DialogResult.OK)
                {
                    Feld.Text = Tastatur.TXT_Eingabe.Text;
                }
            }
        }

        /// <summary>
        /// The parameter hides Form.Text, so the window title below has to be set through
        /// this.Text.
        /// </summary>
        public TastaturKomplett(string Text)
        {
            this.Text = "Tastatur";
            ClientSize = new Size(560, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Microsoft Sans Serif", 14.25F);

            TXT_Eingabe.SetBounds(10, 10, 540, 30);
            TXT_Eingabe.Text = Text;
            Controls.Add(TXT_Eingabe);

            string[] Zeilen = { "1234567890", "qwertzuiop", "asdfghjkl", "yxcvbnm" };
            for (int z = 0; z < Zeilen.Length; z++)
            {
                for (int s = 0; s < Zeilen[z].Length; s++)
                {
                    // Each row starts 25 px further right, and keys lie 54 px apart. For example,
                    // 'a' (row 2, position 0) is placed at x = 10 + 50 + 0 = 60, y = 50 + 100 =
                    // 150.
                    Button Taste = Knopf(Zeilen[z][s].ToString(), 10 + z * 25 + s * 54, 50 + z * 50, 50, Zeichen_Click);
                    if (Char.IsLetter(Zeilen[z][s]))
                    {
                        Buchstaben.Add(Taste);
                    }
                }
            }
            Knopf("Shift", 10, 250, 110, Umschalten_Click);
            // The space key reuses Zeichen_Click, which appends its label " ". Its Name is then
            // changed from the label that Knopf gave it.
            Knopf(" ", 124, 250, 270, Zeichen_Click).Name = "Leer";
            Knopf("<-", 398, 250, 152, Rueckschritt_Click);
            // These two buttons get no Click handler. Their DialogResult closes the dialog, and
            // Eingabe copies the text back only on OK.
            Knopf("Abbruch", 10, 290, 110, null).DialogResult = DialogResult.Cancel;
            Knopf("OK", 440, 290, 110, null).DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Gives every key the same height of 36 and uses the label as both Name and Text. It
        /// returns the button so that callers can set other properties.
        /// </summary>
        private Button Knopf(string Beschriftung, int x, int y, int Breite, EventHandler Aktion)
        {
            Button Taste = new Button();
            Taste.Name = Beschriftung;
            Taste.Text = Beschriftung;
            Taste.SetBounds(x, y, Breite, 36);
            if (Aktion != null)
            {
                Taste.Click += Aktion;
            }
            Controls.Add(Taste);
            return Taste;
        }

        private void Zeichen_Click(object sender, EventArgs e)
        {
            // Appends the key's current label, so after Shift the capital letter is typed.
            TXT_Eingabe.Text += ((Button)sender).Text;
        }

        private void Umschalten_Click(object sender, EventArgs e)
        {
            Umschalten = !Umschalten;
            foreach (Button Taste in Buchstaben)
            {
                // Each letter key holds a single letter, so its label is simply switched between
                // upper and lower case.
                Taste.Text = Umschalten ? Taste.Text.ToUpper() : Taste.Text.ToLower();
            }
        }

        private void Rueckschritt_Click(object sender, EventArgs e)
        {
            // The guard keeps Substring from getting a length of -1 when the field is empty.
            if (TXT_Eingabe.Text.Length > 0)
            {
                TXT_Eingabe.Text = TXT_Eingabe.Text.Substring(0, TXT_Eingabe.Text.Length - 1);
            }
        }
    }
}
