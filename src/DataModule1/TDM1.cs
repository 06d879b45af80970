/*
 * Declares a data module holding one ADO connection, several ADO queries and a command, typed
 * field objects, and a group of plain string, number and flag fields. The only behavior it defines
 * is closing the connection in DataModuleDestroy. The rest is its constructors and the nested
 * metaclass through which it is created. The static constructor runs the DataModule1 unit class's
 * constructor before the type is first used.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Microsoft.CSharp;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using DataModule1.Units;
namespace DataModule1
{
	[TUnitNameAttribute("DataModule1")]
	public class TDM1 : TDataModule
	{
		/// <summary>
		/// The connection that DataModuleDestroy closes. This class never assigns it or any of the
		/// query, command and field references declared after it.
		/// </summary>
		public TADOConnection ImpexDB;
		public TADOQuery IMQuery;
		public TADOCommand ImCommand;
		public TADOQuery DsWSSETTINGS;
		public TAutoIncField DsWSSETTINGSWSSETTINGSID;
		public TBooleanField DsWSSETTINGSWSSOTOMATIKGONDERIM;
		public TIntegerField DsWSSETTINGSWSSCEVAPKONTROLSURESI;
		public TBooleanField DsWSSETTINGSWSSPROXYKULLANILACAK;
		public TStringField DsWSSETTINGSWSSPROXYIP;
		public TIntegerField DsWSSETTINGSWSSPROXYPORT;
		public TADOQuery DsWsMesajQue;
		public TAutoIncField DsWsMesajQueWSMESAJQUEID;
		public TIntegerField DsWsMesajQueWSMQWSMESAJID;
		public TStringField DsWsMesajQueWSMQREFID;
		public TStringField DsWsMesajQueWSMQGUID;
		public TIntegerField DsWsMesajQueWSMQSTATU;
		public TIntegerField DsWsMesajQueWSMQTIPI;
		public TADOQuery DSWsMesaj;
		public TStringField DsWsMesajQueWSMQGONDERENKULLANICI;
		public TDateTimeField DsWsMesajQueWSMQMESAJZAMANI;
		public TAutoIncField DSWsMesajWSMESAJID;
		public TIntegerField DSWsMesajDOSYAID;
		public TIntegerField DSWsMesajWSTIPI;
		public TStringField DSWsMesajWSREFID;
		public TStringField DSWsMesajWSEDIKODU;
		public TStringField DSWsMesajWSPASSWORD;
		public TDateTimeField DSWsMesajWSMESAJZAMANI;
		public TIntegerField DSWsMesajWSKACINCI;
		public TIntegerField DSWsMesajWSSTATU;
		public TStringField DSWsMesajWSSTATUSTR;
		public TMemoField DSWsMesajWSMESAJXML;
		public TStringField DSWsMesajWSGONDERENKULLANICI;
		public TStringField DSWsMesajWSGONDERENIP;
		public TStringField DSWsMesajWSGONDERIMSONUCMESAJI;
		public TStringField DSWsMesajWSGUID;
		public TStringField DSWsMesajWSIMZAKULLANICI;
		public TDateTimeField DSWsMesajWSIMZATARIHI;
		public TDateTimeField DSWsMesajWSMESAJGONDERIMZAMANI;
		public TDateTimeField DsWsMesajQueWSMQMESAJGONDERIMZAMANI;
		public TBlobField DSWsMesajWSIMZALANMISXML;
		public TIntegerField DSWsMesajWSMCCEVAPTIPI;
		public TDateTimeField DSWsMesajWSMCCEVAPALIMZAMANI;
		public TStringField DSWsMesajWSMCTESCILTARIHI;
		public TStringField DSWsMesajWSMCTESCILNO;
		public TBooleanField DSWsMesajWSMCALINDI;
		public TBooleanField DSWsMesajWSMCOKUNDU;
		public TIntegerField DSWsMesajWSCEVAPID;
		public TADOQuery DsPelvaLor;
		public TAutoIncField DsPelvaLorWTRANSID;
		public TStringField DsPelvaLorWTRANSKEY;
		public TStringField DsPelvaLorWTRANSIP;
		public TIntegerField DsPelvaLorWTRANSIPPORT;
		public TADOQuery DsWsMesajCount;
		public TIntegerField DsWsMesajCountTOPLAM;
		public TMemoField DSWsMesajWSMCGIDENXML;
		public TMemoField DSWsMesajWSMCGELENXML;
		public TADOQuery DsPelvaLorProc;
		public TAutoIncField DsPelvaLorProcWTRANSID;
		public TIntegerField DsPelvaLorProcWTRANSPROC;
		public TIntegerField DSWsMesajWSSORGUSAYAC;
		public TStringField DSWsMesajWSGUMRUKKODU;
		public TStringField DSWsMesajWSMUSAVIRREFERANSI;
		public TBooleanField DSWsMesajWSTESCILSORGULA;
		public TBooleanField DSWsMesajWSSONUCLANMAMISISLEMDEKIMESAJIPTAL;
		public TIntegerField DSWsMesajWSTESCILSORGULASAYAC;
		public TBooleanField DsWsMesajQueWSMQTESCILSORGULA;
		public TBooleanField DsWsMesajQueWSMQSONUCLANMAMISISLEMDEKIMESAJIPTAL;
		public TADOQuery DsServerDateTime;
		public TDateTimeField DsServerDateTimeTARIHZAMAN;
		public TBooleanField DsWsMesajQueWSMQGECICITESCILIPTAL;
		public TBooleanField DSWsMesajWSGECICITESCILIPTAL;
		public TADOQuery DsKullanici;
		public TAutoIncField DsKullaniciKULLANICIID;
		public TStringField DsKullaniciLOGONADI;
		public TStringField DsKullaniciWSKULLANICI;
		public TStringField DsKullaniciWSSIFRE;
		public TADOQuery DsSabitler;
		public TAutoIncField DsSabitlerSABITID;
		public TBCDField DsSabitlerWTRVERSION;
		public TBooleanField DsSabitlerOCAK2010;
		public TIntegerField DSWsMesajWSYENISISTEMMESAJTIPI;
		public TIntegerField DSWsMesajWSGECICITESCILMESAJID;
		public TStringField DSWsMesajWSHSHATSONUCU;
		public TBooleanField DSWsMesajWSSIMESAJIPTALEDILDI;
		public TStringField DSWsMesajWSHSTESLIMTARIHI;
		/// <summary>
		/// Plain fields that TDM1 itself neither assigns nor reads. Any value they hold is set by
		/// code outside this class; otherwise they keep their defaults of null, 0 or false.
		/// </summary>
		public string Uyarlama;
		public string Derleme;
		public string KEYMANAGERIP;
		public string SunucuAdi;
		public string DatabaseAdi;
		public string DatabaseKullanici;
		public string DatabaseSifre;
		public string FirmaKey;
		public string FirmaUnvan;
		public string FirmaAdres;
		public string FirmaTelefon;
		public string Anahtar;
		public string Anahtar2;
		public string AnahtarFirmaKey;
		public string PrepareDate;
		public string ActivKey;
		public string FirmaKodu;
		public double GelenZaman;
		public double ExeZaman;
		public bool ValidPrg;
		public double SuAnkiZaman;
		public bool ProgramDemo;
		public int EdiKoduID;
		public string GeciciTescilNo;
		public string GeciciEDIKodu;
		public string GeciciSifre;
		public int ServiceTimeOut;
		/// <summary>
		/// Closes ImpexDB when the module is destroyed. Sender is not used. This is the module's
		/// only code that touches the database connection.
		/// </summary>
		public void DataModuleDestroy(object Sender)
		{
			this.ImpexDB.Close();
		}

		/// <summary>
		/// The metaclass PelvaLor.Main hands to Application.CreateForm: it creates a TDM1 with the
		/// owner it is given.
		/// </summary>
		public class MetaTDM1 : TComponent.MetaTComponent
		{
			/// <summary>
			/// Shared metaclass object. The new modifier hides the base metaclass's Instance, so
			/// MetaTDM1.Instance yields this type's metaclass rather than the generic component
			/// one.
			/// </summary>
			public static new readonly MetaTDM1 Instance = new MetaTDM1();

			public MetaTDM1() : base(typeof(TDM1))
			{
			}

			/// <summary>
			/// Overrides the factory method so that creating through the metaclass builds a TDM1
			/// rather than a base component. The owner given is passed through unchanged.
			/// </summary>
			public override TComponent Create(System.ComponentModel.Component AOwner)
			{
				return new TDM1(AOwner);
			}
		}

		/// <summary>
		/// Runs the DataModule1 unit class's constructor before any TDM1 member is used, so that
		/// unit's static setup happens first.
		/// </summary>
		static TDM1()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DataModule1.Units.DataModule1).TypeHandle);
		}

		/// <summary>
		/// Owner-only constructor, the one MetaTDM1.Create calls. It adds nothing beyond the base
		/// constructor.
		/// </summary>
		public TDM1(System.ComponentModel.Component AOwner)
				: base(AOwner)
		{
		}

		/// <summary>
		/// Alternative constructor exposed under the identifier CreateNew. Dummy defaults to 0 and
		/// AOption to its type's default, and all three arguments go to the base constructor
		/// unchanged.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TDM1(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(__nd1a772a4158d8e747f033a34))] __nd1a772a4158d8e747f033a34 AOption)
				: base(AOwner, Dummy, AOption)
		{
		}
	}
}
