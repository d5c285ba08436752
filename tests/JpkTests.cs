/*
 * Drives the JPK export form without showing it and checks the XML files it writes for invoices,
 * warehouse issues and monthly VAT sales. It also checks how the Generate button reports a missing
 * output path and re-enables itself afterwards. Each export runs a private worker of the form
 * through reflection, passing the query in DoWorkEventArgs, then reads the file whose path the
 * worker leaves in Result. Before each test the instance constructor recreates the output folder
 * and reseeds the data, while the static constructor installs the mappings once for the class. The
 * last tests check the per-version tax office maps and the address accessors of the subject
 * element.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using AutoMapper;
using DalraRo.Integrations.Jpk.Definitions.Mappings;
using DalraRo.Integrations.Jpk.Definitions.Queries;
using DalraRo.Integrations.Jpk.Definitions.Xml.JpkFa4;
using DalraRo.Integrations.Jpk.Definitions.Xml.JpkFa4.JPK4_ExtentedClasses;
using DalraRo.Jpk.Export;
using SelroTro.ModulBazowy;
using Xunit;

namespace DalraRo.Tests
{
    public class JpkTests
    {
        /// <summary>
        /// Temporary output folder; the configuration seeded below points the form at it as well.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "dalraro-jpk-tests");

        static JpkTests()
        {
            // Clears any static AutoMapper configuration left in the process before installing the
            // JPK maps.
            Mapper.Reset();
            Mapper.Initialize(Example.Jpk.Maps);
        }

        public JpkTests()
        {
            // Deleting and recreating the folder leaves only files written by the current test, so
            // the File.Exists checks prove this test's export.
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            // FV/1 in PLN has two positions: a 23% one of 2 × 25.50 on WZ/1, and a 5% one of 40
            // with no warehouse document. FV/2 is in EUR at rate 4.30, and FV/3 falls in the month
            // before. WZ/2 is on depot 2 and WZ/3 has status 'S'.
            Db.Execute(@"TRUNCATE konfiguracja, pozycja, dokument_sp, dokument_mag, kontrahent, artykul, magazyn, s_waluta CASCADE;
                INSERT INTO s_waluta VALUES (1, 'PLN', 'T', 'T'), (2, 'EUR', 'T', 'N');
                INSERT INTO magazyn (nr_magazynu, nazwa, filia_id) VALUES (1, 'Główny', 1), (2, 'Drugi', 1);
                INSERT INTO kontrahent (kontr_id, skrot, nazwa, nip) VALUES (1, 'ACME', 'ACME Sp. z o.o.', '5260250274');
                INSERT INTO artykul (art_id, nazwa, prefiks, indeks, prefiks_indeks) VALUES (1, 'Filtr oleju', 'FO', '100', 'FO100');
                INSERT INTO dokument_sp (doksp_id, numer, rodzaj, status, data_wystawienia, kontr_id, nr_waluty, kurs) VALUES
                    (1, 'FV/1', 'F', 'W', '2026-11-30 18:00', 1, 1, NULL), (2, 'FV/2', 'F', 'W', '2026-11-05', 1, 2, 4.30), (3, 'FV/3', 'F', 'W', '2026-10-31', 1, 1, NULL);
                INSERT INTO dokument_mag (dokmag_id, numer, kontr_id, rodzaj, status, data_wystawienia, nr_magazynu) VALUES
                    (1, 'WZ/1', 1, 'W', 'Z', '2026-11-05', 1), (2, 'WZ/2', 1, 'W', 'Z', '2026-11-05', 2), (3, 'WZ/3', 1, 'W', 'S', '2026-11-06', 1);
                INSERT INTO pozycja (poz_id, dokmag_id, doksp_id, art_id, ilosc, cena, stawka_vat) VALUES
                    (1, 1, 1, 1, 2, 25.50, '23'), (2, NULL, 1, 1, 1, 40, '5'), (3, 2, 2, 1, 1, 10, '23'), (4, 3, 3, 1, 1, 10, '23');
                INSERT INTO konfiguracja VALUES ('Firma.Nip', '9542752600'), ('Firma.Nazwa', 'Hurtownia'), ('Firma.SymbolUS', '2472'),
                    ('FmJpkExportConfig.OutputPath', :folder);", new { folder = Folder });
        }

        /// <summary>Runs one of the form's export workers on the query, into the folder the Generate button takes, and gives the file it wrote.</summary>
        private static string Export(string worker, object query)
        {
            using (var form = new FmJpkExport(null))
            {
                // Sets the private output path directly, the value the Generate button would
                // otherwise take from the configuration.
                typeof(FmJpkExport).GetField("_outputPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Folder);
                var e = new DoWorkEventArgs(query);
                // The worker is invoked with a null sender.
                typeof(FmJpkExport).GetMethod(worker, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
                return File.ReadAllText((string)e.Result);
            }
        }

        [Fact]
        public void Jpk_fa_holds_the_invoices_of_the_currency_and_period_with_the_tax_office()
        {
            // FV/1 at 18:00 on the last day is still in range, so the whole last day counts. FV/2
            // is dropped by its currency and FV/3 by its date.
            var xml = Export("ExportJpkFa", new ExportJpkFaQuery
            {
                CurrencyId = 1, CurrencySymbol = "PLN", DateFrom = new DateTime(2026, 11, 1), DateTo = new DateTime(2026, 11, 30), ExportVersion = "v2"
            });

            Assert.True(File.Exists(Path.Combine(Folder, "PLN_2026-11-01-2026-11-30_JPK_FA.xml")));
            Assert.Contains("<KodUrzedu>2472</KodUrzedu>", xml);
            Assert.Contains("<P_2A>FV/1</P_2A>", xml);
            Assert.DoesNotContain("FV/2", xml);
            Assert.DoesNotContain("FV/3", xml);
            // P_13_1 is the 23% net, 2 × 25.50 = 51.00, and P_14_3 is the 5% tax, 40 × 0.05 =
            // 2.00. P_15 is the gross, 51.00 + 11.73 + 40.00 + 2.00 = 104.73. Both positions of
            // FV/1 are counted, including the one without a warehouse document.
            Assert.Contains("<P_13_1>51.00</P_13_1>", xml);
            Assert.Contains("<P_14_3>2.00</P_14_3>", xml);
            Assert.Contains("<P_15>104.73</P_15>", xml);
            Assert.Contains("<LiczbaWierszyFaktur>2</LiczbaWierszyFaktur>", xml);
        }

        [Fact]
        public void Jpk_mag_holds_the_issues_of_the_warehouse()
        {
            var xml = Export("ExportJpkMag", new ExportJpkMagQuery { DateFrom = new DateTime(2026, 11, 2), DateTo = new DateTime(2026, 11, 30), DepotId = 1 });

            Assert.True(File.Exists(Path.Combine(Folder, "1_2026-11-02-2026-11-30_JPK_MAG.xml")));
            // Only WZ/1 qualifies, since WZ/2 is on depot 2 and WZ/3 has status 'S'. Its product
            // code is the article's prefiks_indeks, and its sum is 2 × 25.50.
            Assert.Contains("<Magazyn>Główny</Magazyn>", xml);
            Assert.Contains("<NumerWZ>WZ/1</NumerWZ>", xml);
            Assert.Contains("<KodTowaruWZ>FO100</KodTowaruWZ>", xml);
            Assert.DoesNotContain("WZ/2", xml);
            Assert.DoesNotContain("WZ/3", xml);
            Assert.Contains("<SumaWZ>51.00</SumaWZ>", xml);
        }

        [Fact]
        public void Jpk_v7m_holds_the_sales_of_the_month_in_pln()
        {
            // The month takes both invoices of that month whatever their currency, with FV/2
            // converted: 10 EUR × 4.30 = 43.00 net and 43.00 × 0.23 = 9.89 tax. The due tax adds
            // FV/1's 11.73 and the 2.00 of its 5% position: 11.73 + 9.89 + 2.00 = 23.62.
            var xml = Export("ExportJpkV7M", new ExportJpkV7MgQuery { Year = 2026, Month = 11 });

            Assert.True(File.Exists(Path.Combine(Folder, "2026-11_JPK_V7M.xml")));
            Assert.Contains("<KodUrzedu>2472</KodUrzedu>", xml);
            Assert.Contains("<DowodSprzedazy>FV/1</DowodSprzedazy>", xml);
            Assert.Contains("<DowodSprzedazy>FV/2</DowodSprzedazy>", xml);
            Assert.DoesNotContain("FV/3", xml);
            Assert.Contains("<K_19>51.00</K_19>", xml);
            Assert.Contains("<K_20>11.73</K_20>", xml);
            Assert.Contains("<K_19>43.00</K_19>", xml);
            Assert.Contains("<K_20>9.89</K_20>", xml);
            Assert.Contains("<PodatekNalezny>23.62</PodatekNalezny>", xml);
        }

        [Fact]
        public void Generate_without_an_output_path_shows_the_error()
        {
            // Removing the configured path makes Generate report the error instead of exporting.
            Db.Execute("DELETE FROM konfiguracja WHERE klucz = 'FmJpkExportConfig.OutputPath'");
            string shown = null;
            // Pokaz is static, so it is swapped for a capture and restored in finally, keeping
            // other tests from seeing the replacement.
            var show = FmModulBazowy.Teksty.Pokaz;
            FmModulBazowy.Teksty.Pokaz = (text, caption, buttons, icon) => { shown = text; return DialogResult.OK; };
            try
            {
                using (var form = new FmJpkExport(null))
                    typeof(FmJpkExport).GetMethod("generateJpkButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                FmModulBazowy.Teksty.Pokaz = show;
            }

            Assert.Equal("Ustaw ścieżkę pliku wynikowego w konfiguracji.", shown);
        }

        [Fact]
        public void Generate_keeps_the_parameters_disabled_until_the_export_ends()
        {
            string shown = null;
            var show = FmModulBazowy.Teksty.Pokaz;
            FmModulBazowy.Teksty.Pokaz = (text, caption, buttons, icon) => { shown = text; return DialogResult.OK; };
            // Installs a Windows Forms synchronization context on the test thread, so work posted
            // back from the export runs through it as it would on a UI thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var form = new FmJpkExport(null))
                {
                    var button = (Button)typeof(FmJpkExport).GetField("generateJpkButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    typeof(FmJpkExport).GetMethod("generateJpkButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    // The button is also checked after the paint handler runs, which must not
                    // re-enable it while the export is still going.
                    typeof(FmJpkExport).GetMethod("flowLayoutPanel1_Paint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });

                    Assert.False(button.Enabled);
                    // Waits until the export's closing message is captured; only then is the
                    // button enabled again.
                    BaseLinkerStandIn.WaitFor(() => shown != null);
                    Assert.True(button.Enabled);
                }
            }
            finally
            {
                FmModulBazowy.Teksty.Pokaz = show;
            }

            // With no parameters changed, the test expects the PLN invoices of the previous
            // calendar month. For example, run in any March, the file name spans the first to the
            // last day of February. The captured message serves as the failure text.
            var month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Assert.True(File.Exists(Path.Combine(Folder, $"PLN_{month.AddMonths(-1):yyyy-MM-dd}-{month.AddDays(-1):yyyy-MM-dd}_JPK_FA.xml")), shown);
        }

        [Fact]
        public void Tax_office_maps_give_each_version_its_enum_serialised_as_the_code()
        {
            // Serialises a value with an XmlSerializer of its runtime type, to show how the enum
            // member is written.
            string Serialised(object value)
            {
                using (var writer = new StringWriter())
                {
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                    return writer.ToString();
                }
            }

            // Each schema version has its own TKodUS enum and code map. Looking a code up gives
            // that version's member, and serialising it writes the code itself as the element
            // text.
            Assert.Equal(Integrations.Jpk.Definitions.Xml.TKodUS.Item0202, UrzedySkarbowe.KodyUrzedowSkarbowych["0202"]);
            Assert.Equal(Integrations.Jpk.Definitions.Xml.JpkFa2.TKodUS.Item1471, UrzedySkarbowe_v2.KodyUrzedowSkarbowych["1471"]);
            Assert.Equal(Integrations.Jpk.Definitions.Xml.JpkFa3.TKodUS.Item2472, UrzedySkarbowe_v3.KodyUrzedowSkarbowych["2472"]);
            Assert.Equal(TKodUS.Item3271, UrzedySkarbowe_v4.KodyUrzedowSkarbowych["3271"]);
            Assert.Contains(">0202</TKodUS>", Serialised(UrzedySkarbowe.KodyUrzedowSkarbowych["0202"]));
            Assert.Contains(">1471</TKodUS>", Serialised(UrzedySkarbowe_v2.KodyUrzedowSkarbowych["1471"]));
            Assert.Contains(">2472</TKodUS>", Serialised(UrzedySkarbowe_v3.KodyUrzedowSkarbowych["2472"]));
            Assert.Contains(">3271</TKodUS>", Serialised(UrzedySkarbowe_v4.KodyUrzedowSkarbowych["3271"]));
        }

        [Fact]
        public void Podmiot_street_and_post_code_come_from_either_address_kind()
        {
            // A subject holds either a Polish or a foreign address in Item. The accessors read the
            // street and post code from whichever one is there, and give null when Item is empty.
            var polish = new JPKPodmiot1 { Item = new TAdresPolski1 { Ulica = "Główna", KodPocztowy = "41-500" } };
            var foreign = new JPKPodmiot1 { Item = new TAdresZagraniczny { Ulica = "Hauptstraße", KodPocztowy = "10115" } };

            Assert.Equal(("Główna", "41-500"), (polish.GetStreet(), polish.GetPostCode()));
            Assert.Equal(("Hauptstraße", "10115"), (foreign.GetStreet(), foreign.GetPostCode()));
            Assert.Null(new JPKPodmiot1().GetStreet());
        }
    }
}
