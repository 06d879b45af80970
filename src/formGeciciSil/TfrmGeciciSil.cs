/*
 * Form that gathers three text values and writes them to properties on DM1, where other code can
 * read them after the form closes. FormCreate fills Edit1 from GeciciTescilNo and opens the
 * DsKullanici dataset, and FormClose closes it, so the dataset is open only while the form is.
 * BitBtn3 copies the current DsKullanici record into Edit2 and Edit3. BitBtn1 commits the entered
 * values, and BitBtn2 cancels by clearing GeciciTescilNo.
 */
namespace formGeciciSil
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("formGeciciSil")]
    public class TfrmGeciciSil : TForm
    {
        public TBitBtn BitBtn1;
        public TBitBtn BitBtn2;
        public TStatusBar StatusBar1;
        public TPanel Panel1;
        public TLabel Label1;
        public TEdit Edit1;
        public TLabel Label2;
        public TEdit Edit2;
        public TLabel Label3;
        public TEdit Edit3;
        public TPanel Panel2;
        public TCheckBox CheckBox1;
        public TDataSource DataSource1;
        public TBitBtn BitBtn3;
        public TDBGrid DBGrid1;

        public void BitBtn3Click(object Sender)
        {
            // Copies only when the dataset has rows. With none, Edit2 and Edit3 keep whatever the
            // user typed.
            if (DataModule1.Units.DataModule1.DM1.DsKullanici.RecordCount > 0)
            {
                Edit2.Text = DataModule1.Units.DataModule1.DM1.DsKullaniciWSKULLANICI.Value;
                Edit3.Text = DataModule1.Units.DataModule1.DM1.DsKullaniciWSSIFRE.Value;
            }
        }

        public void FormClose(object Sender, ref TCloseAction Action)
        {
            DataModule1.Units.DataModule1.DM1.DsKullanici.Close();
        }

        public void Edit1KeyPress(object Sender, ref char Key)
        {
            // Replaces each typed character with its upper-case form before Edit1 receives it, so
            // keyed input ends up upper case.
            Key = Borland.Delphi.Units.System.UpCase(Key);
        }

        public void BitBtn2Click(object Sender)
        {
            // Clearing GeciciTescilNo is the cancel signal; GeciciEDIKodu and GeciciSifre keep
            // their previous values.
            DataModule1.Units.DataModule1.DM1.GeciciTescilNo = "";
            Close();
        }

        public void BitBtn1Click(object Sender)
        {
            DataModule1.Units.DataModule1.DM1.GeciciTescilNo = Edit1.Text;
            DataModule1.Units.DataModule1.DM1.GeciciEDIKodu = Edit2.Text;
            // When CheckBox1 is ticked, GeciciSifre stores the result of Md5Hasher.MD5 applied to
            // Edit3 instead of its raw text.
            if (CheckBox1.Checked)
            {
                DataModule1.Units.DataModule1.DM1.GeciciSifre = MD_5.Units.Md5Hasher.MD5(Edit3.Text);
            }
            else
            {
                DataModule1.Units.DataModule1.DM1.GeciciSifre = Edit3.Text;
            }

            Close();
        }

        public void FormCreate(object Sender)
        {
            Edit1.Text = DataModule1.Units.DataModule1.DM1.GeciciTescilNo;
            // BitBtn3Click reads DsKullanici, so the dataset must be opened here; FormClose closes
            // it again.
            DataModule1.Units.DataModule1.DM1.DsKullanici.Open();
        }

        public TfrmGeciciSil(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TfrmGeciciSil(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n42ae3995bb5a27f8201ec102))] TCustomForm.__n42ae3995bb5a27f8201ec102 Options) : base(AOwner, Dummy, Options)
        {
        }

        static TfrmGeciciSil()
        {
            // Makes sure the unit's class constructor has run before this form type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.formGeciciSil).TypeHandle);
        }
    }
}
