namespace DGCClient.Views
{
    partial class Covid19ZertifikatView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelVorname = new System.Windows.Forms.Label();
            this.textBoxVorname = new System.Windows.Forms.TextBox();
            this.labelGeburtsdatum = new System.Windows.Forms.Label();
            this.textBoxGeburtsdatum = new System.Windows.Forms.TextBox();
            this.labelKennung = new System.Windows.Forms.Label();
            this.textBoxKennung = new System.Windows.Forms.TextBox();
            this.radioButtonImpfzertifikat = new System.Windows.Forms.RadioButton();
            this.radioButtonGenesenenzertifikat = new System.Windows.Forms.RadioButton();
            this.groupBoxImpfung = new System.Windows.Forms.GroupBox();
            this.labelImpfstoff = new System.Windows.Forms.Label();
            this.comboBoxImpfstoff = new System.Windows.Forms.ComboBox();
            this.labelImpfdosis = new System.Windows.Forms.Label();
            this.textBoxImpfdosis = new System.Windows.Forms.TextBox();
            this.labelImpfdatum = new System.Windows.Forms.Label();
            this.textBoxImpfdatum = new System.Windows.Forms.TextBox();
            this.groupBoxGenesung = new System.Windows.Forms.GroupBox();
            this.labelPositiverTest = new System.Windows.Forms.Label();
            this.textBoxPositiverTest = new System.Windows.Forms.TextBox();
            this.labelGueltigAb = new System.Windows.Forms.Label();
            this.textBoxGueltigAb = new System.Windows.Forms.TextBox();
            this.labelGueltigBis = new System.Windows.Forms.Label();
            this.textBoxGueltigBis = new System.Windows.Forms.TextBox();
            this.pictureBoxWait = new System.Windows.Forms.PictureBox();
            this.buttonErstellen = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.groupBoxImpfung.SuspendLayout();
            this.groupBoxGenesung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(140, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(292, 20);
            // 
            // labelVorname
            // 
            this.labelVorname.AutoSize = true;
            this.labelVorname.Location = new System.Drawing.Point(12, 45);
            this.labelVorname.Name = "labelVorname";
            this.labelVorname.Text = "Vorname";
            // 
            // textBoxVorname
            // 
            this.textBoxVorname.Location = new System.Drawing.Point(140, 42);
            this.textBoxVorname.Name = "textBoxVorname";
            this.textBoxVorname.Size = new System.Drawing.Size(292, 20);
            // 
            // labelGeburtsdatum
            // 
            this.labelGeburtsdatum.AutoSize = true;
            this.labelGeburtsdatum.Location = new System.Drawing.Point(12, 75);
            this.labelGeburtsdatum.Name = "labelGeburtsdatum";
            this.labelGeburtsdatum.Text = "Geburtsdatum";
            // 
            // textBoxGeburtsdatum
            // 
            this.textBoxGeburtsdatum.Location = new System.Drawing.Point(140, 72);
            this.textBoxGeburtsdatum.Name = "textBoxGeburtsdatum";
            this.textBoxGeburtsdatum.Size = new System.Drawing.Size(100, 20);
            // 
            // labelKennung
            // 
            this.labelKennung.AutoSize = true;
            this.labelKennung.Location = new System.Drawing.Point(12, 105);
            this.labelKennung.Name = "labelKennung";
            this.labelKennung.Text = "Kennung";
            // 
            // textBoxKennung
            // 
            this.textBoxKennung.Location = new System.Drawing.Point(140, 102);
            this.textBoxKennung.Name = "textBoxKennung";
            this.textBoxKennung.Size = new System.Drawing.Size(292, 20);
            // 
            // radioButtonImpfzertifikat
            // 
            this.radioButtonImpfzertifikat.AutoSize = true;
            this.radioButtonImpfzertifikat.Location = new System.Drawing.Point(140, 135);
            this.radioButtonImpfzertifikat.Name = "radioButtonImpfzertifikat";
            this.radioButtonImpfzertifikat.Text = "Impfzertifikat";
            this.radioButtonImpfzertifikat.CheckedChanged += new System.EventHandler(this.radioButtonImpfzertifikat_CheckedChanged);
            // 
            // radioButtonGenesenenzertifikat
            // 
            this.radioButtonGenesenenzertifikat.AutoSize = true;
            this.radioButtonGenesenenzertifikat.Location = new System.Drawing.Point(270, 135);
            this.radioButtonGenesenenzertifikat.Name = "radioButtonGenesenenzertifikat";
            this.radioButtonGenesenenzertifikat.Text = "Genesenenzertifikat";
            // 
            // groupBoxImpfung
            // 
            this.groupBoxImpfung.Controls.Add(this.labelImpfstoff);
            this.groupBoxImpfung.Controls.Add(this.comboBoxImpfstoff);
            this.groupBoxImpfung.Controls.Add(this.labelImpfdosis);
            this.groupBoxImpfung.Controls.Add(this.textBoxImpfdosis);
            this.groupBoxImpfung.Controls.Add(this.labelImpfdatum);
            this.groupBoxImpfung.Controls.Add(this.textBoxImpfdatum);
            this.groupBoxImpfung.Location = new System.Drawing.Point(12, 165);
            this.groupBoxImpfung.Name = "groupBoxImpfung";
            this.groupBoxImpfung.Size = new System.Drawing.Size(420, 115);
            this.groupBoxImpfung.Text = "Impfung";
            // 
            // labelImpfstoff
            // 
            this.labelImpfstoff.AutoSize = true;
            this.labelImpfstoff.Location = new System.Drawing.Point(10, 25);
            this.labelImpfstoff.Name = "labelImpfstoff";
            this.labelImpfstoff.Text = "Impfstoff";
            // 
            // comboBoxImpfstoff
            // 
            this.comboBoxImpfstoff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImpfstoff.Location = new System.Drawing.Point(128, 22);
            this.comboBoxImpfstoff.Name = "comboBoxImpfstoff";
            this.comboBoxImpfstoff.Size = new System.Drawing.Size(280, 21);
            // 
            // labelImpfdosis
            // 
            this.labelImpfdosis.AutoSize = true;
            this.labelImpfdosis.Location = new System.Drawing.Point(10, 55);
            this.labelImpfdosis.Name = "labelImpfdosis";
            this.labelImpfdosis.Text = "Impfdosis";
            // 
            // textBoxImpfdosis
            // 
            this.textBoxImpfdosis.Location = new System.Drawing.Point(128, 52);
            this.textBoxImpfdosis.Name = "textBoxImpfdosis";
            this.textBoxImpfdosis.Size = new System.Drawing.Size(50, 20);
            // 
            // labelImpfdatum
            // 
            this.labelImpfdatum.AutoSize = true;
            this.labelImpfdatum.Location = new System.Drawing.Point(10, 85);
            this.labelImpfdatum.Name = "labelImpfdatum";
            this.labelImpfdatum.Text = "Impfdatum";
            // 
            // textBoxImpfdatum
            // 
            this.textBoxImpfdatum.Location = new System.Drawing.Point(128, 82);
            this.textBoxImpfdatum.Name = "textBoxImpfdatum";
            this.textBoxImpfdatum.Size = new System.Drawing.Size(100, 20);
            // 
            // groupBoxGenesung
            // 
            this.groupBoxGenesung.Controls.Add(this.labelPositiverTest);
            this.groupBoxGenesung.Controls.Add(this.textBoxPositiverTest);
            this.groupBoxGenesung.Controls.Add(this.labelGueltigAb);
            this.groupBoxGenesung.Controls.Add(this.textBoxGueltigAb);
            this.groupBoxGenesung.Controls.Add(this.labelGueltigBis);
            this.groupBoxGenesung.Controls.Add(this.textBoxGueltigBis);
            this.groupBoxGenesung.Location = new System.Drawing.Point(12, 290);
            this.groupBoxGenesung.Name = "groupBoxGenesung";
            this.groupBoxGenesung.Size = new System.Drawing.Size(420, 115);
            this.groupBoxGenesung.Text = "Genesung";
            // 
            // labelPositiverTest
            // 
            this.labelPositiverTest.AutoSize = true;
            this.labelPositiverTest.Location = new System.Drawing.Point(10, 25);
            this.labelPositiverTest.Name = "labelPositiverTest";
            this.labelPositiverTest.Text = "Erster positiver Test";
            // 
            // textBoxPositiverTest
            // 
            this.textBoxPositiverTest.Location = new System.Drawing.Point(128, 22);
            this.textBoxPositiverTest.Name = "textBoxPositiverTest";
            this.textBoxPositiverTest.Size = new System.Drawing.Size(100, 20);
            // 
            // labelGueltigAb
            // 
            this.labelGueltigAb.AutoSize = true;
            this.labelGueltigAb.Location = new System.Drawing.Point(10, 55);
            this.labelGueltigAb.Name = "labelGueltigAb";
            this.labelGueltigAb.Text = "Gültig ab";
            // 
            // textBoxGueltigAb
            // 
            this.textBoxGueltigAb.Location = new System.Drawing.Point(128, 52);
            this.textBoxGueltigAb.Name = "textBoxGueltigAb";
            this.textBoxGueltigAb.Size = new System.Drawing.Size(100, 20);
            // 
            // labelGueltigBis
            // 
            this.labelGueltigBis.AutoSize = true;
            this.labelGueltigBis.Location = new System.Drawing.Point(10, 85);
            this.labelGueltigBis.Name = "labelGueltigBis";
            this.labelGueltigBis.Text = "Gültig bis";
            // 
            // textBoxGueltigBis
            // 
            this.textBoxGueltigBis.Location = new System.Drawing.Point(128, 82);
            this.textBoxGueltigBis.Name = "textBoxGueltigBis";
            this.textBoxGueltigBis.Size = new System.Drawing.Size(100, 20);
            // 
            // pictureBoxWait
            // 
            this.pictureBoxWait.Image = global::DGCClient.Properties.Resources.Wait;
            this.pictureBoxWait.Location = new System.Drawing.Point(12, 418);
            this.pictureBoxWait.Name = "pictureBoxWait";
            this.pictureBoxWait.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWait.Visible = false;
            // 
            // buttonErstellen
            // 
            this.buttonErstellen.Location = new System.Drawing.Point(172, 420);
            this.buttonErstellen.Name = "buttonErstellen";
            this.buttonErstellen.Size = new System.Drawing.Size(150, 28);
            this.buttonErstellen.Text = "Zertifikat erstellen";
            this.buttonErstellen.Click += new System.EventHandler(this.buttonErstellen_Click);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Location = new System.Drawing.Point(332, 420);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(100, 28);
            this.buttonAbbrechen.Text = "Abbrechen";
            // 
            // Covid19ZertifikatView
            // 
            this.AcceptButton = this.buttonErstellen;
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new System.Drawing.Size(444, 460);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelVorname);
            this.Controls.Add(this.textBoxVorname);
            this.Controls.Add(this.labelGeburtsdatum);
            this.Controls.Add(this.textBoxGeburtsdatum);
            this.Controls.Add(this.labelKennung);
            this.Controls.Add(this.textBoxKennung);
            this.Controls.Add(this.radioButtonImpfzertifikat);
            this.Controls.Add(this.radioButtonGenesenenzertifikat);
            this.Controls.Add(this.groupBoxImpfung);
            this.Controls.Add(this.groupBoxGenesung);
            this.Controls.Add(this.pictureBoxWait);
            this.Controls.Add(this.buttonErstellen);
            this.Controls.Add(this.buttonAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Covid19ZertifikatView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Covid-19 Zertifikat";
            this.groupBoxImpfung.ResumeLayout(false);
            this.groupBoxImpfung.PerformLayout();
            this.groupBoxGenesung.ResumeLayout(false);
            this.groupBoxGenesung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelVorname;
        private System.Windows.Forms.TextBox textBoxVorname;
        private System.Windows.Forms.Label labelGeburtsdatum;
        private System.Windows.Forms.TextBox textBoxGeburtsdatum;
        private System.Windows.Forms.Label labelKennung;
        private System.Windows.Forms.TextBox textBoxKennung;
        private System.Windows.Forms.RadioButton radioButtonImpfzertifikat;
        private System.Windows.Forms.RadioButton radioButtonGenesenenzertifikat;
        private System.Windows.Forms.GroupBox groupBoxImpfung;
        private System.Windows.Forms.Label labelImpfstoff;
        private System.Windows.Forms.ComboBox comboBoxImpfstoff;
        private System.Windows.Forms.Label labelImpfdosis;
        private System.Windows.Forms.TextBox textBoxImpfdosis;
        private System.Windows.Forms.Label labelImpfdatum;
        private System.Windows.Forms.TextBox textBoxImpfdatum;
        private System.Windows.Forms.GroupBox groupBoxGenesung;
        private System.Windows.Forms.Label labelPositiverTest;
        private System.Windows.Forms.TextBox textBoxPositiverTest;
        private System.Windows.Forms.Label labelGueltigAb;
        private System.Windows.Forms.TextBox textBoxGueltigAb;
        private System.Windows.Forms.Label labelGueltigBis;
        private System.Windows.Forms.TextBox textBoxGueltigBis;
        private System.Windows.Forms.PictureBox pictureBoxWait;
        private System.Windows.Forms.Button buttonErstellen;
        private System.Windows.Forms.Button buttonAbbrechen;
    }
}
