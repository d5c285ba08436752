using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System;

namespace DalraRo.Integrations.Jpk.Definitions.Xml.JpkFa4 {
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKFaktura {
        private TKodWaluty kodWalutyField;

        private System.DateTime p_1Field;

        private string p_2AField;

        private string p_3AField;

        private string p_3BField;

        private string p_3CField;

        private string p_3DField;

        private TKodyKrajowUE p_4AField;

        private bool p_4AFieldSpecified;

        private string p_4BField;

        private TKodyKrajowUE p_5AField;

        private bool p_5AFieldSpecified;

        private string p_5BField;

        private System.DateTime p_6Field;

        private bool p_6FieldSpecified;

        private decimal p_13_1Field;

        private decimal p_14_1Field;

        private decimal p_14_1WField;

        private bool p_14_1WFieldSpecified;

        private decimal p_13_2Field;

        private decimal p_14_2Field;

        private decimal p_14_2WField;

        private bool p_14_2WFieldSpecified;

        private decimal p_13_3Field;

        private decimal p_14_3Field;

        private decimal p_14_3WField;

        private bool p_14_3WFieldSpecified;

        private decimal p_13_4Field;

        private decimal p_14_4Field;

        private decimal p_14_4WField;

        private bool p_14_4WFieldSpecified;

        private decimal p_13_5Field;

        private decimal p_14_5Field;

        private bool p_14_5FieldSpecified;

        private decimal p_13_6Field;

        private bool p_13_6FieldSpecified;

        private decimal p_13_7Field;

        private bool p_13_7FieldSpecified;

        private decimal p_15Field;

        private bool p_16Field;

        private bool p_17Field;

        private bool p_18Field;

        private bool p_18AField;

        private bool p_19Field;

        private string p_19AField;

        private string p_19BField;

        private string p_19CField;

        private bool p_20Field;

        private string p_20AField;

        private string p_20BField;

        private bool p_21Field;

        private string p_21AField;

        private string p_21BField;

        private string p_21CField;

        private bool p_22Field;

        private System.DateTime p_22AField;

        private string p_22BField;

        private string p_22CField;

        private bool p_23Field;

        private bool p_106E_2Field;

        private bool p_106E_3Field;

        private string p_106E_3AField;

        private JPKFakturaRodzajFaktury rodzajFakturyField;

        private string przyczynaKorektyField;

        private string nrFaKorygowanejField;

        private string okresFaKorygowanejField;

        private string nrFaZaliczkowejField;

        public JPKFaktura() {
            this.p_16Field = false;
            this.p_17Field = false;
            this.p_18Field = false;
            this.p_18AField = false;
            this.p_19Field = false;
            this.p_19AField = "false";
            this.p_19BField = "false";
            this.p_19CField = "false";
            this.p_20Field = false;
            this.p_21Field = false;
            this.p_21AField = "false";
            this.p_21BField = "false";
            this.p_21CField = "false";
            this.p_22Field = false;
            this.p_23Field = false;
            this.p_106E_2Field = false;
            this.p_106E_3Field = false;
            this.p_106E_3AField = "false";
        }

        public TKodWaluty KodWaluty {
            get {
                return this.kodWalutyField;
            }
            set {
                this.kodWalutyField = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime P_1 {
            get {
                return this.p_1Field;
            }
            set {
                this.p_1Field = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_2A {
            get {
                return this.p_2AField;
            }
            set {
                this.p_2AField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_3A {
            get {
                return this.p_3AField;
            }
            set {
                this.p_3AField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_3B {
            get {
                return this.p_3BField;
            }
            set {
                this.p_3BField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_3C {
            get {
                return this.p_3CField;
            }
            set {
                this.p_3CField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_3D {
            get {
                return this.p_3DField;
            }
            set {
                this.p_3DField = value;
            }
        }

        public TKodyKrajowUE P_4A {
            get {
                return this.p_4AField;
            }
            set {
                this.p_4AField = value;
            }
        }

        [XmlIgnore()]
        public bool P_4ASpecified {
            get {
                return this.p_4AFieldSpecified;
            }
            set {
                this.p_4AFieldSpecified = value;
            }
        }

        public string P_4B {
            get {
                return this.p_4BField;
            }
            set {
                this.p_4BField = value;
            }
        }

        public TKodyKrajowUE P_5A {
            get {
                return this.p_5AField;
            }
            set {
                this.p_5AField = value;
            }
        }

        [XmlIgnore()]
        public bool P_5ASpecified {
            get {
                return this.p_5AFieldSpecified;
            }
            set {
                this.p_5AFieldSpecified = value;
            }
        }

        public string P_5B {
            get {
                return this.p_5BField;
            }
            set {
                this.p_5BField = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime P_6 {
            get {
                return this.p_6Field;
            }
            set {
                this.p_6Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_6Specified {
            get {
                return this.p_6FieldSpecified;
            }
            set {
                this.p_6FieldSpecified = value;
            }
        }

        public decimal P_13_1 {
            get {
                return this.p_13_1Field;
            }
            set {
                this.p_13_1Field = value;
            }
        }

        public decimal P_14_1 {
            get {
                return this.p_14_1Field;
            }
            set {
                this.p_14_1Field = value;
            }
        }

        public decimal P_14_1W {
            get {
                return this.p_14_1WField;
            }
            set {
                this.p_14_1WField = value;
            }
        }

        [XmlIgnore()]
        public bool P_14_1WSpecified {
            get {
                return this.p_14_1WFieldSpecified;
            }
            set {
                this.p_14_1WFieldSpecified = value;
            }
        }

        public decimal P_13_2 {
            get {
                return this.p_13_2Field;
            }
            set {
                this.p_13_2Field = value;
            }
        }

        public decimal P_14_2 {
            get {
                return this.p_14_2Field;
            }
            set {
                this.p_14_2Field = value;
            }
        }

        public decimal P_14_2W {
            get {
                return this.p_14_2WField;
            }
            set {
                this.p_14_2WField = value;
            }
        }

        [XmlIgnore()]
        public bool P_14_2WSpecified {
            get {
                return this.p_14_2WFieldSpecified;
            }
            set {
                this.p_14_2WFieldSpecified = value;
            }
        }

        public decimal P_13_3 {
            get {
                return this.p_13_3Field;
            }
            set {
                this.p_13_3Field = value;
            }
        }

        public decimal P_14_3 {
            get {
                return this.p_14_3Field;
            }
            set {
                this.p_14_3Field = value;
            }
        }

        public decimal P_14_3W {
            get {
                return this.p_14_3WField;
            }
            set {
                this.p_14_3WField = value;
            }
        }

        [XmlIgnore()]
        public bool P_14_3WSpecified {
            get {
                return this.p_14_3WFieldSpecified;
            }
            set {
                this.p_14_3WFieldSpecified = value;
            }
        }

        public decimal P_13_4 {
            get {
                return this.p_13_4Field;
            }
            set {
                this.p_13_4Field = value;
            }
        }

        public decimal P_14_4 {
            get {
                return this.p_14_4Field;
            }
            set {
                this.p_14_4Field = value;
            }
        }

        public decimal P_14_4W {
            get {
                return this.p_14_4WField;
            }
            set {
                this.p_14_4WField = value;
            }
        }

        [XmlIgnore()]
        public bool P_14_4WSpecified {
            get {
                return this.p_14_4WFieldSpecified;
            }
            set {
                this.p_14_4WFieldSpecified = value;
            }
        }

        public decimal P_13_5 {
            get {
                return this.p_13_5Field;
            }
            set {
                this.p_13_5Field = value;
            }
        }

        public decimal P_14_5 {
            get {
                return this.p_14_5Field;
            }
            set {
                this.p_14_5Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_14_5Specified {
            get {
                return this.p_14_5FieldSpecified;
            }
            set {
                this.p_14_5FieldSpecified = value;
            }
        }

        public decimal P_13_6 {
            get {
                return this.p_13_6Field;
            }
            set {
                this.p_13_6Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_13_6Specified {
            get {
                return this.p_13_6FieldSpecified;
            }
            set {
                this.p_13_6FieldSpecified = value;
            }
        }

        public decimal P_13_7 {
            get {
                return this.p_13_7Field;
            }
            set {
                this.p_13_7Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_13_7Specified {
            get {
                return this.p_13_7FieldSpecified;
            }
            set {
                this.p_13_7FieldSpecified = value;
            }
        }

        public decimal P_15 {
            get {
                return this.p_15Field;
            }
            set {
                this.p_15Field = value;
            }
        }

        public bool P_16 {
            get {
                return this.p_16Field;
            }
            set {
                this.p_16Field = value;
            }
        }

        public bool P_17 {
            get {
                return this.p_17Field;
            }
            set {
                this.p_17Field = value;
            }
        }

        public bool P_18 {
            get {
                return this.p_18Field;
            }
            set {
                this.p_18Field = value;
            }
        }

        public bool P_18A {
            get {
                return this.p_18AField;
            }
            set {
                this.p_18AField = value;
            }
        }

        public bool P_19 {
            get {
                return this.p_19Field;
            }
            set {
                this.p_19Field = value;
            }
        }

        [XmlElement(DataType = "token")]
        [DefaultValue("false")]
        public string P_19A {
            get {
                return this.p_19AField;
            }
            set {
                this.p_19AField = value;
            }
        }

        [XmlElement(DataType = "token")]
        [DefaultValue("false")]
        public string P_19B {
            get {
                return this.p_19BField;
            }
            set {
                this.p_19BField = value;
            }
        }

        [XmlElement(DataType = "token")]
        [DefaultValue("false")]
        public string P_19C {
            get {
                return this.p_19CField;
            }
            set {
                this.p_19CField = value;
            }
        }

        public bool P_20 {
            get {
                return this.p_20Field;
            }
            set {
                this.p_20Field = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_20A {
            get {
                return this.p_20AField;
            }
            set {
                this.p_20AField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_20B {
            get {
                return this.p_20BField;
            }
            set {
                this.p_20BField = value;
            }
        }

        public bool P_21 {
            get {
                return this.p_21Field;
            }
            set {
                this.p_21Field = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_21A {
            get {
                return this.p_21AField;
            }
            set {
                this.p_21AField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_21B {
            get {
                return this.p_21BField;
            }
            set {
                this.p_21BField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_21C {
            get {
                return this.p_21CField;
            }
            set {
                this.p_21CField = value;
            }
        }

        public bool P_22 {
            get {
                return this.p_22Field;
            }
            set {
                this.p_22Field = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime P_22A {
            get {
                return this.p_22AField;
            }
            set {
                this.p_22AField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_22B {
            get {
                return this.p_22BField;
            }
            set {
                this.p_22BField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_22C {
            get {
                return this.p_22CField;
            }
            set {
                this.p_22CField = value;
            }
        }

        public bool P_23 {
            get {
                return this.p_23Field;
            }
            set {
                this.p_23Field = value;
            }
        }

        public bool P_106E_2 {
            get {
                return this.p_106E_2Field;
            }
            set {
                this.p_106E_2Field = value;
            }
        }

        public bool P_106E_3 {
            get {
                return this.p_106E_3Field;
            }
            set {
                this.p_106E_3Field = value;
            }
        }

        [XmlElement(DataType = "token")]
        [DefaultValue("false")]
        public string P_106E_3A {
            get {
                return this.p_106E_3AField;
            }
            set {
                this.p_106E_3AField = value;
            }
        }

        public JPKFakturaRodzajFaktury RodzajFaktury {
            get {
                return this.rodzajFakturyField;
            }
            set {
                this.rodzajFakturyField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string PrzyczynaKorekty {
            get {
                return this.przyczynaKorektyField;
            }
            set {
                this.przyczynaKorektyField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string NrFaKorygowanej {
            get {
                return this.nrFaKorygowanejField;
            }
            set {
                this.nrFaKorygowanejField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string OkresFaKorygowanej {
            get {
                return this.okresFaKorygowanejField;
            }
            set {
                this.okresFaKorygowanejField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string NrFaZaliczkowej {
            get {
                return this.nrFaZaliczkowejField;
            }
            set {
                this.nrFaZaliczkowejField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKFakturaCtrl {
        private string liczbaFakturField;

        private decimal wartoscFakturField;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaFaktur {
            get {
                return this.liczbaFakturField;
            }
            set {
                this.liczbaFakturField = value;
            }
        }

        public decimal WartoscFaktur {
            get {
                return this.wartoscFakturField;
            }
            set {
                this.wartoscFakturField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKFakturaWiersz {
        private string p_2BField;

        private string p_7Field;

        private string p_8AField;

        private decimal p_8BField;

        private bool p_8BFieldSpecified;

        private decimal p_9AField;

        private bool p_9AFieldSpecified;

        private decimal p_9BField;

        private bool p_9BFieldSpecified;

        private decimal p_10Field;

        private bool p_10FieldSpecified;

        private decimal p_11Field;

        private bool p_11FieldSpecified;

        private decimal p_11AField;

        private bool p_11AFieldSpecified;

        private JPKFakturaWierszP_12 p_12Field;

        private bool p_12FieldSpecified;

        private decimal p_12_XIIField;

        private bool p_12_XIIFieldSpecified;

        [XmlElement(DataType = "token")]
        public string P_2B {
            get {
                return this.p_2BField;
            }
            set {
                this.p_2BField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_7 {
            get {
                return this.p_7Field;
            }
            set {
                this.p_7Field = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_8A {
            get {
                return this.p_8AField;
            }
            set {
                this.p_8AField = value;
            }
        }

        public decimal P_8B {
            get {
                return this.p_8BField;
            }
            set {
                this.p_8BField = value;
            }
        }

        [XmlIgnore()]
        public bool P_8BSpecified {
            get {
                return this.p_8BFieldSpecified;
            }
            set {
                this.p_8BFieldSpecified = value;
            }
        }

        public decimal P_9A {
            get {
                return this.p_9AField;
            }
            set {
                this.p_9AField = value;
            }
        }

        [XmlIgnore()]
        public bool P_9ASpecified {
            get {
                return this.p_9AFieldSpecified;
            }
            set {
                this.p_9AFieldSpecified = value;
            }
        }

        public decimal P_9B {
            get {
                return this.p_9BField;
            }
            set {
                this.p_9BField = value;
            }
        }

        [XmlIgnore()]
        public bool P_9BSpecified {
            get {
                return this.p_9BFieldSpecified;
            }
            set {
                this.p_9BFieldSpecified = value;
            }
        }

        public decimal P_10 {
            get {
                return this.p_10Field;
            }
            set {
                this.p_10Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_10Specified {
            get {
                return this.p_10FieldSpecified;
            }
            set {
                this.p_10FieldSpecified = value;
            }
        }

        public decimal P_11 {
            get {
                return this.p_11Field;
            }
            set {
                this.p_11Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_11Specified {
            get {
                return this.p_11FieldSpecified;
            }
            set {
                this.p_11FieldSpecified = value;
            }
        }

        public decimal P_11A {
            get {
                return this.p_11AField;
            }
            set {
                this.p_11AField = value;
            }
        }

        [XmlIgnore()]
        public bool P_11ASpecified {
            get {
                return this.p_11AFieldSpecified;
            }
            set {
                this.p_11AFieldSpecified = value;
            }
        }

        public JPKFakturaWierszP_12 P_12 {
            get {
                return this.p_12Field;
            }
            set {
                this.p_12Field = value;
            }
        }

        [XmlIgnore()]
        public bool P_12Specified {
            get {
                return this.p_12FieldSpecified;
            }
            set {
                this.p_12FieldSpecified = value;
            }
        }

        public decimal P_12_XII {
            get {
                return this.p_12_XIIField;
            }
            set {
                this.p_12_XIIField = value;
            }
        }

        [XmlIgnore()]
        public bool P_12_XIISpecified {
            get {
                return this.p_12_XIIFieldSpecified;
            }
            set {
                this.p_12_XIIFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKFakturaWierszCtrl {
        private string liczbaWierszyFakturField;

        private decimal wartoscWierszyFakturField;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaWierszyFaktur {
            get {
                return this.liczbaWierszyFakturField;
            }
            set {
                this.liczbaWierszyFakturField = value;
            }
        }

        public decimal WartoscWierszyFaktur {
            get {
                return this.wartoscWierszyFakturField;
            }
            set {
                this.wartoscWierszyFakturField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKZamowienie {
        private string p_2AZField;

        private decimal wartoscZamowieniaField;

        private JPKZamowienieZamowienieWiersz[] zamowienieWierszField;

        [XmlElement(DataType = "token")]
        public string P_2AZ {
            get {
                return this.p_2AZField;
            }
            set {
                this.p_2AZField = value;
            }
        }

        public decimal WartoscZamowienia {
            get {
                return this.wartoscZamowieniaField;
            }
            set {
                this.wartoscZamowieniaField = value;
            }
        }

        [XmlElement("ZamowienieWiersz")]
        public JPKZamowienieZamowienieWiersz[] ZamowienieWiersz {
            get {
                return this.zamowienieWierszField;
            }
            set {
                this.zamowienieWierszField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKZamowienieZamowienieWiersz {
        private string p_7ZField;

        private string p_8AZField;

        private decimal p_8BZField;

        private bool p_8BZFieldSpecified;

        private decimal p_9AZField;

        private bool p_9AZFieldSpecified;

        private decimal p_11NettoZField;

        private bool p_11NettoZFieldSpecified;

        private decimal p_11VatZField;

        private bool p_11VatZFieldSpecified;

        private JPKZamowienieZamowienieWierszP_12Z p_12ZField;

        private bool p_12ZFieldSpecified;

        private decimal p_12Z_XIIField;

        private bool p_12Z_XIIFieldSpecified;

        [XmlElement(DataType = "token")]
        public string P_7Z {
            get {
                return this.p_7ZField;
            }
            set {
                this.p_7ZField = value;
            }
        }

        [XmlElement(DataType = "token")]
        public string P_8AZ {
            get {
                return this.p_8AZField;
            }
            set {
                this.p_8AZField = value;
            }
        }

        public decimal P_8BZ {
            get {
                return this.p_8BZField;
            }
            set {
                this.p_8BZField = value;
            }
        }

        [XmlIgnore()]
        public bool P_8BZSpecified {
            get {
                return this.p_8BZFieldSpecified;
            }
            set {
                this.p_8BZFieldSpecified = value;
            }
        }

        public decimal P_9AZ {
            get {
                return this.p_9AZField;
            }
            set {
                this.p_9AZField = value;
            }
        }

        [XmlIgnore()]
        public bool P_9AZSpecified {
            get {
                return this.p_9AZFieldSpecified;
            }
            set {
                this.p_9AZFieldSpecified = value;
            }
        }

        public decimal P_11NettoZ {
            get {
                return this.p_11NettoZField;
            }
            set {
                this.p_11NettoZField = value;
            }
        }

        [XmlIgnore()]
        public bool P_11NettoZSpecified {
            get {
                return this.p_11NettoZFieldSpecified;
            }
            set {
                this.p_11NettoZFieldSpecified = value;
            }
        }

        public decimal P_11VatZ {
            get {
                return this.p_11VatZField;
            }
            set {
                this.p_11VatZField = value;
            }
        }

        [XmlIgnore()]
        public bool P_11VatZSpecified {
            get {
                return this.p_11VatZFieldSpecified;
            }
            set {
                this.p_11VatZFieldSpecified = value;
            }
        }

        public JPKZamowienieZamowienieWierszP_12Z P_12Z {
            get {
                return this.p_12ZField;
            }
            set {
                this.p_12ZField = value;
            }
        }

        [XmlIgnore()]
        public bool P_12ZSpecified {
            get {
                return this.p_12ZFieldSpecified;
            }
            set {
                this.p_12ZFieldSpecified = value;
            }
        }

        public decimal P_12Z_XII {
            get {
                return this.p_12Z_XIIField;
            }
            set {
                this.p_12Z_XIIField = value;
            }
        }

        [XmlIgnore()]
        public bool P_12Z_XIISpecified {
            get {
                return this.p_12Z_XIIFieldSpecified;
            }
            set {
                this.p_12Z_XIIFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    public class JPKZamowienieCtrl {
        private string liczbaZamowienField;

        private decimal wartoscZamowienField;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaZamowien {
            get {
                return this.liczbaZamowienField;
            }
            set {
                this.liczbaZamowienField = value;
            }
        }

        public decimal WartoscZamowien {
            get {
                return this.wartoscZamowienField;
            }
            set {
                this.wartoscZamowienField = value;
            }
        }
    }
}
