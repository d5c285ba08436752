/*
 * A Windows Forms module that exports one of three JPK document types (FA, MAG or V7M) to an XML
 * file in a folder the user picks. The generate button reads the chosen type and its parameters
 * into a query object and hands it to that type's BackgroundWorker. On the worker thread, ZWJPK
 * turns the query into bytes and SerializeJpk writes them under a name built from the query.
 * JpkExportCompleted runs back on the UI thread and shows either a success message or the errors
 * the worker queued. _errors and _outputPath are set on the UI thread before a worker starts and
 * are read by the worker, and _config keeps the output folder between sessions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoMapper;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Integracje.Accounting.Jpk;
using SelroTro.Utils;
using SelroTro.Zwrotnica;
using DalraRo.Integrations.Jpk.Definitions.Queries;
using DalraRo.Jpk.Export.Exceptions;
using DalraRo.Jpk.Export.Properties;
using DalraRo.Jpk.Export.Xml;
using System.IO;

namespace DalraRo.Jpk.Export
{
    /// <summary>
    /// The base form supplies the module properties (Nazwa, Opis, Ikona and the rest) that
    /// KonstruktorModulu assigns.
    /// </summary>
    public class FmJpkExport : SelroTro.ModulBazowy.FmModulBazowy
    {
        /// <summary>
        /// Holds the saved output folder. It stays null until LoadConfig runs, and SaveOutputPath
        /// dereferences it.
        /// </summary>
        private FmJpkExportConfig _config;
        /// <summary>
        /// Written from the worker thread by the export and serialization wrappers, and read by
        /// JpkExportCompleted on the UI thread once the worker has finished.
        /// </summary>
        private Queue<string> _errors;
        /// <summary>
        /// Copied from the text box before the worker starts, so edits to the box during a run
        /// don't change where that run writes.
        /// </summary>
        private string _outputPath;

        private IContainer components;
        private GroupBox groupBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton jpkFaRadionButton;
        private RadioButton jpkMagRadioButton;
        private GroupBox groupBox2;
        private DateTimePicker dateToDateTimePicker;
        private Label dateToLabel;
        private Label dateFromLabel;
        private DateTimePicker dateFromDateTimePicker;
        private Button SaveAsButton;
        private TextBox outputPathTextBox;
        private Label outputPathLabel;
        private Label currencyLabel;
        private ComboBox currencyComboBox;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel parametersFlowLayoutPanel;
        private Panel panel1;
        private ProgressBar jpkExportProgressBar;
        private Button generateJpkButton;
        private FolderBrowserDialog jpkOutputPathBrowserDialog;
        private BindingSource currenciesBindingSource;
        /// <summary>
        /// There is one worker per document type; InitEventHandlers gives each its own DoWork but
        /// one shared completion handler.
        /// </summary>
        private BackgroundWorker jpkFaExportBackgroundWorker;
        private BackgroundWorker jpkMagExportBackgroundWorker;
        private TextBox jpkExportOutputTextBox;
        private Label warehouseLabel;
        private ComboBox warehouseComboBox;
        /// <summary>
        /// Its item text (v1 to v4) becomes ExportVersion for FA exports.
        /// </summary>
        private ComboBox jpkFaVersionComboBox;
        private RadioButton jpkV7MRadioButton;
        private BackgroundWorker jpkV7MExportBackgroundWorker;
        private Label labelMonth;
        private Label labelYear;
        /// <summary>
        /// The designer limits this to 1–12 and the year control to 2020–2030; the V7M branch casts
        /// both values to int.
        /// </summary>
        private NumericUpDown numericUpDownMonth;
        private NumericUpDown numericUpDownYear;

        public FmJpkExport()
        {
            // This must run first, because every later step uses the controls it creates.
            InitializeComponent();

            KonstruktorModulu();
        }

        /// <summary>
        /// Only this overload loads the config and wires the controls; the parameterless one only
        /// builds the form and sets module metadata.
        /// </summary>
        public FmJpkExport(object o) : this()
        {
            // LoadConfig has to come before InitControls, which reads _config.OutputPath.
            LoadConfig();
            InitControls();
            // Without these handlers the workers would run no export and nothing would re-enable
            // the controls.
            InitEventHandlers();
        }

        /// <summary>
        /// Fills the module description fields inherited from FmModulBazowy.
        /// </summary>
        private void KonstruktorModulu()
        {
            Nazwa = "Eksport JPK";
            Opis = "Eksport Jendolitych Plików Kontrolnych";
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Menu";
            Kod = "JPK";

            Ikona = ListaIkon["Raport"];
        }

        private void InitControls()
        {
            // This must run before the SelectedValue assignment below, since the combo can only
            // match a symbol among items already bound.
            var currencies = LoadCurrencies();

            // Defaults to the whole previous month: on 15 March, from is 1 February and to is 28
            // or 29 February.
            dateFromDateTimePicker.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
            dateToDateTimePicker.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1);
            // Selects the currency marked Domyslna; with none, the value is null and the combo
            // keeps its current item.
            currencyComboBox.SelectedValue = currencies.FirstOrDefault(x => x.Domyslna)?.Symbol;
            // If the config has no saved folder, the box stays empty and generate refuses to run
            // until a folder is chosen.
            outputPathTextBox.Text = _config.OutputPath;

            var warehouses = MagazynyDostepne.ZwrocMagazynyWszystkieNazwa();
            // Replaces the designer binding to currenciesBindingSource, which this combo shares
            // with the currency combo.
            warehouseComboBox.DataSource = new BindingSource(warehouses, null);
            // Value is shown, and Key is what SelectedValue returns, which the MAG branch casts to
            // int.
            warehouseComboBox.DisplayMember = "Value";
            warehouseComboBox.ValueMember = "Key";
            // Index 0 is v1. A selection is needed because the FA branch calls ToString on
            // SelectedItem.
            jpkFaVersionComboBox.SelectedIndex = 0;
        }

        private void InitEventHandlers()
        {
            // The shared completion handler tells the three types apart by which radio button is
            // checked.
            jpkFaExportBackgroundWorker.DoWork += ExportJpkFa;
            jpkMagExportBackgroundWorker.DoWork += ExportJpkMag;
            jpkV7MExportBackgroundWorker.DoWork += ExportJpkV7M;
            jpkFaExportBackgroundWorker.RunWorkerCompleted += JpkExportCompleted;
            jpkMagExportBackgroundWorker.RunWorkerCompleted += JpkExportCompleted;
            jpkV7MExportBackgroundWorker.RunWorkerCompleted += JpkExportCompleted;
        }

        private CLWaluta[] LoadCurrencies()
        {
            // Only currencies flagged Aktywna are offered.
            var currencies = Waluty.ZwrocWaluty().Values.Where(x => x.Aktywna).ToArray();
            currenciesBindingSource.DataSource = currencies;
            // Symbol serves as both the shown text and the value, so InitControls matches the
            // default currency by its symbol.
            currencyComboBox.DisplayMember = "Symbol";
            currencyComboBox.ValueMember = "Symbol";

            return currencies;
        }

        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            // Cancel leaves the path unchanged. The chosen folder is saved only when an export
            // starts or the form closes.
            if (jpkOutputPathBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                outputPathTextBox.Text = jpkOutputPathBrowserDialog.SelectedPath;
            }
        }

        private void generateJpkButton_Click(object sender, EventArgs e)
        {
            // A fresh queue per run keeps errors from an earlier export out of this one's output.
            _errors = new Queue<string>();
            jpkExportOutputTextBox.Text = string.Empty;

            // Only emptiness is checked here; a missing or unwritable folder shows up later as a
            // serialization error from the worker.
            if (string.IsNullOrEmpty(outputPathTextBox.Text))
            {
                Teksty.Blad(Resources.Message_Error_OutputPathMissing);
                return;
            }
            _outputPath = outputPathTextBox.Text;

            // SelectedItem is a CLWaluta because currenciesBindingSource holds the CLWaluta array
            // from LoadCurrencies.
            var currency = (CLWaluta)currencyComboBox.SelectedItem;

            if (jpkFaRadionButton.Checked)
            {
                // Both the currency id and the symbol are sent; the symbol also becomes the first
                // part of the file name.
                var query = new ExportJpkFaQuery
                {
                    CurrencyId = currency.NrWaluty,
                    CurrencySymbol = currency.Symbol,
                    DateFrom = dateFromDateTimePicker.Value,
                    DateTo = dateToDateTimePicker.Value,
                    ExportVersion = jpkFaVersionComboBox.SelectedItem.ToString()
                };

                // The worker is started before the buttons are disabled. A second click cannot
                // arrive in between because both run on the UI thread.
                jpkFaExportBackgroundWorker.RunWorkerAsync(query);
                // Locks the parameters and the button and shows the marquee bar until
                // JpkExportCompleted unlocks them.
                ToggleButtonAndProgressBar(true);
                // The chosen folder is saved at each export start as well as on close.
                SaveOutputPath();
            }
            else if (jpkMagRadioButton.Checked)
            {
                // The cast needs SelectedValue to be an int key, which follows from ValueMember =
                // "Key" on the warehouse list; an empty list would make this throw.
                var depotId = (int)warehouseComboBox.SelectedValue;
                // A MAG query carries the date range and the warehouse key but no currency.
                var query = new ExportJpkMagQuery
                {
                    DateFrom = dateFromDateTimePicker.Value,
                    DateTo = dateToDateTimePicker.Value,
                    DepotId = depotId
                };

                jpkMagExportBackgroundWorker.RunWorkerAsync(query);
                ToggleButtonAndProgressBar(true);
                SaveOutputPath();
            }
            else if (jpkV7MRadioButton.Checked)
            {
                // Only year and month are sent; the date pickers are ignored here, which matches
                // their disabled state for V7M.
                var query = new ExportJpkV7MgQuery
                {
                    Year = (int)numericUpDownYear.Value,
                    Month = (int)numericUpDownMonth.Value,
                };

                jpkV7MExportBackgroundWorker.RunWorkerAsync(query);
                ToggleButtonAndProgressBar(true);
                SaveOutputPath();
            } else
            {
                // With no type checked, this just keeps the controls enabled and nothing runs.
                ToggleButtonAndProgressBar(false);
            }
        }

        private void ExportJpkFa(object o, DoWorkEventArgs e)
        {
            // The argument is the query object the click handler passed to RunWorkerAsync.
            var query = (ExportJpkFaQuery)e.Argument;
            var jpkAsByteArray = JpkFaExport(query);
            // The result is the full written path. The name joins the currency symbol and both
            // dates in yyyy-MM-dd format, so a different currency or range gives a different file.
            e.Result = SerializeJpk(jpkAsByteArray, $"{query.CurrencySymbol}_{query.DateFrom:yyyy-MM-dd}-{query.DateTo:yyyy-MM-dd}_JPK_FA.xml");
        }

        private void ExportJpkMag(object o, DoWorkEventArgs e)
        {
            var query = (ExportJpkMagQuery)e.Argument;
            var jpkAsByteArray = JpkMagExport(query);
            // DepotId is the warehouse key, so exports of different warehouses over the same range
            // get distinct names.
            e.Result = SerializeJpk(jpkAsByteArray, $"{query.DepotId}_{query.DateFrom:yyyy-MM-dd}-{query.DateTo:yyyy-MM-dd}_JPK_MAG.xml");
        }

        private void ExportJpkV7M(object o, DoWorkEventArgs e)
        {
            var query = (ExportJpkV7MgQuery)e.Argument;
            var jpkAsByteArray = JpkV7MExport(query);
            // Month:00 pads to two digits, so month 3 appears as 03 after the year.
            e.Result = SerializeJpk(jpkAsByteArray, $"{query.Year}-{query.Month:00}_JPK_V7M.xml");
        }

        private string SerializeJpk(byte[] jpk, string fileName)
        {
            try
            {
                // Runs on the worker thread, so it takes the folder read when the export started.
                // Path.Combine with a rooted fileName would ignore the folder, but the three
                // callers always pass a plain name.
                var outputPath = Path.Combine(_outputPath, fileName);
                // WriteAllBytes replaces any existing file of the same name, so repeating an
                // export with the same parameters overwrites the earlier file.
                File.WriteAllBytes(outputPath, jpk);
                return outputPath;
            }
            catch (Exception e)
            {
                // Every failure path queues a message and rethrows; the rethrow is what sets
                // e.Error in JpkExportCompleted, which then prints the queued messages.
                _errors.Enqueue($"{Resources.Message_Error_JpkSerializationFailed}:{Environment.NewLine}{e}");
                throw;
            }
        }

        /// <summary>
        /// Each export wrapper creates a fresh ZWJPK, queues a typed message on failure and
        /// rethrows so the worker reports the error.
        /// </summary>
        private byte[] JpkFaExport(ExportJpkFaQuery query)
        {
            try
            {
                var exporter = new ZWJPK();
                // FA export takes only the query, while the MAG and V7M overloads also receive the
                // AutoMapper instance.
                return exporter.Export(query);
            }
            catch (Exception e)
            {
                _errors.Enqueue($"{Resources.Message_Error_JpkFaExportFailed}:{Environment.NewLine}{e}");
                throw;
            }
        }

        private byte[] JpkMagExport(ExportJpkMagQuery query)
        {
            try
            {
                var exporter = new ZWJPK();
                // This uses AutoMapper's static mapper, so that mapper must already be initialized
                // when the export runs.
                return exporter.Export(query, Mapper.Instance);
            }
            catch (Exception e)
            {
                _errors.Enqueue($"{Resources.Message_Error_JpkMagExportFailed}:{Environment.NewLine}{e}");
                throw;
            }
        }

        private byte[] JpkV7MExport(ExportJpkV7MgQuery query)
        {
            try
            {
                var exporter = new ZWJPK();
                return exporter.Export(query, Mapper.Instance);
            }
            catch (Exception e)
            {
                _errors.Enqueue($"{Resources.Message_Error_JpkV7MExportFailed}:{Environment.NewLine}{e}");
                throw;
            }
        }

        private void ValidateJpkFile(string filePath, JpkXmlSchemaLoader jpkXmlSchemaLoader)
        {
            try
            {
                var jpkFaFileValidator = new JpkFaXsdSchemaValidator(jpkXmlSchemaLoader);
                jpkFaFileValidator.Validate(filePath);
            }
            catch (XmlIsNotValidException e)
            {
                _errors.Enqueue($"{string.Format(Resources.Message_Error_JpkExportValidationFailed, e.Filepath)}:{Environment.NewLine}{e.Message}");
                throw;
            }
        }

        private void JpkExportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread, so controls may be touched here.
            ToggleButtonAndProgressBar(false);

            // On failure, _errors holds the messages queued by whichever step threw, in order.
            // Messages are joined with no separator between them.
            if (e.Error != null)
            {
                foreach (var error in _errors)
                {
                    jpkExportOutputTextBox.Text += error;
                }
                // Returning here skips the success message. Reading e.Result while Error is set
                // would throw.
                return;
            }

            // The message is chosen from the radio button checked now, not when the export
            // started; the panel stays disabled during the export, so they match.
            if (jpkFaRadionButton.Checked)
            {
                // e.Result is the path returned by SerializeJpk.
                Teksty.Informacja(string.Format(Resources.Message_Info_JpkGenerated, e.Result));
            }
            else if (jpkMagRadioButton.Checked)
            {
                Teksty.Informacja(string.Format(Resources.Message_Info_JpkMagGenerated, e.Result));
            }
            else
            {
                // This branch covers V7M: there are only three type buttons, and a worker starts
                // only when one of them is checked.
                Teksty.Informacja(string.Format(Resources.Message_Info_JpkV7MGenerated, e.Result));
            }
        }

        /// <summary>
        /// Shows the exception in a modal error form, which is disposed once it closes. Config load
        /// and save report failures this way.
        /// </summary>
        private void ShowErrorDialog(Exception e)
        {
            using (var fmError = new FmError(e, this))
                fmError.ShowDialog();
        }

        /// <summary>
        /// Errors are shown in a dialog rather than thrown; a failed Load leaves _config created
        /// but not loaded.
        /// </summary>
        private void LoadConfig()
        {
            try
            {
                _config = new FmJpkExportConfig();
                _config.Load();
            }
            catch (Exception e)
            {
                ShowErrorDialog(e);
            }
        }

        private void SaveConfig()
        {
            try
            {
                // A failure here only shows the dialog; the export that triggered the save, or the
                // close, still goes ahead.
                _config.Save();
            }
            catch (Exception e)
            {
                ShowErrorDialog(e);
            }
        }

        private void ToggleButtonAndProgressBar(bool isExporting)
        {
            // Disabling this panel locks both group boxes, so neither the type nor the parameters
            // can change during an export.
            parametersFlowLayoutPanel.Enabled = !isExporting;
            generateJpkButton.Enabled = !isExporting;
            jpkExportProgressBar.Visible = isExporting;
        }

        private void FmJpkExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves whatever the box holds at close time, even if no export used it.
            SaveOutputPath();
        }

        private void SaveOutputPath()
        {
            // Assumes LoadConfig has run; with the parameterless constructor, _config is null and
            // this throws.
            _config.OutputPath = outputPathTextBox.Text;
            SaveConfig();
        }

        /// <summary>
        /// Only the inputs for the chosen document type stay enabled. V7M uses year and month, so
        /// the date pickers are disabled for it.
        /// </summary>
        private void HandleJPKTypeRadionButtons()
        {
            warehouseLabel.Enabled = jpkMagRadioButton.Checked;
            warehouseComboBox.Enabled = jpkMagRadioButton.Checked;
            currencyLabel.Enabled = jpkFaRadionButton.Checked;
            currencyComboBox.Enabled = jpkFaRadionButton.Checked;
            numericUpDownYear.Enabled = jpkV7MRadioButton.Checked;
            numericUpDownMonth.Enabled = jpkV7MRadioButton.Checked;
            dateFromDateTimePicker.Enabled = !jpkV7MRadioButton.Checked;
            dateToDateTimePicker.Enabled = !jpkV7MRadioButton.Checked;
        }

        /// <summary>
        /// The Mag button has no handler of its own. Checking it unchecks FA, which fires this
        /// handler, so the state is refreshed anyway.
        /// </summary>
        private void jpkFaRadionButton_CheckedChanged(object sender, EventArgs e)
        {
            HandleJPKTypeRadionButtons();
        }

        /// <summary>
        /// Escape closes the form, which also saves the config through FormClosing.
        /// </summary>
        private void FmJpkExport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Raised on every repaint of the type panel; the parameters stay disabled while an export
        /// runs.
        /// </summary>
        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            ToggleButtonAndProgressBar(jpkFaExportBackgroundWorker.IsBusy || jpkMagExportBackgroundWorker.IsBusy || jpkV7MExportBackgroundWorker.IsBusy);
        }

        private void jpkV7MRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This needs its own handler: moving from MAG to V7M leaves FA unchecked throughout,
            // so the FA handler would not fire.
            HandleJPKTypeRadionButtons();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns currenciesBindingSource, so disposing it releases that binding
            // source; the base Dispose handles the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. FA starts checked, so currency starts enabled while warehouse,
        /// year and month start disabled. The progress bar is a hidden marquee until an export
        /// starts.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupBox1 = new GroupBox();
            jpkFaVersionComboBox = new ComboBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            jpkFaRadionButton = new RadioButton();
            jpkMagRadioButton = new RadioButton();
            jpkV7MRadioButton = new RadioButton();
            groupBox2 = new GroupBox();
            labelMonth = new Label();
            labelYear = new Label();
            numericUpDownMonth = new NumericUpDown();
            numericUpDownYear = new NumericUpDown();
            warehouseComboBox = new ComboBox();
            currenciesBindingSource = new BindingSource(components);
            warehouseLabel = new Label();
            currencyLabel = new Label();
            currencyComboBox = new ComboBox();
            SaveAsButton = new Button();
            outputPathTextBox = new TextBox();
            outputPathLabel = new Label();
            dateToDateTimePicker = new DateTimePicker();
            dateToLabel = new Label();
            dateFromLabel = new Label();
            dateFromDateTimePicker = new DateTimePicker();
            tableLayoutPanel1 = new TableLayoutPanel();
            parametersFlowLayoutPanel = new FlowLayoutPanel();
            panel1 = new Panel();
            jpkExportOutputTextBox = new TextBox();
            jpkExportProgressBar = new ProgressBar();
            generateJpkButton = new Button();
            jpkOutputPathBrowserDialog = new FolderBrowserDialog();
            jpkFaExportBackgroundWorker = new BackgroundWorker();
            jpkMagExportBackgroundWorker = new BackgroundWorker();
            jpkV7MExportBackgroundWorker = new BackgroundWorker();
            groupBox1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)numericUpDownMonth).BeginInit();
            ((ISupportInitialize)numericUpDownYear).BeginInit();
            ((ISupportInitialize)currenciesBindingSource).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            parametersFlowLayoutPanel.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.Controls.Add(jpkFaVersionComboBox);
            groupBox1.Controls.Add(flowLayoutPanel1);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(126, 118);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Typ Dokumentu";
            //
            // jpkFaVersionComboBox
            //
            jpkFaVersionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            jpkFaVersionComboBox.FormattingEnabled = true;
            jpkFaVersionComboBox.Items.AddRange(new object[] { "v1", "v2", "v3", "v4" });
            jpkFaVersionComboBox.Location = new Point(77, 24);
            jpkFaVersionComboBox.Name = "jpkFaVersionComboBox";
            jpkFaVersionComboBox.Size = new Size(43, 21);
            jpkFaVersionComboBox.TabIndex = 2;
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.Controls.Add(jpkFaRadionButton);
            flowLayoutPanel1.Controls.Add(jpkMagRadioButton);
            flowLayoutPanel1.Controls.Add(jpkV7MRadioButton);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(3, 16);
            flowLayoutPanel1.Margin = new Padding(15);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(120, 99);
            flowLayoutPanel1.TabIndex = 2;
            flowLayoutPanel1.Paint += new PaintEventHandler(flowLayoutPanel1_Paint);
            //
            // jpkFaRadionButton
            //
            jpkFaRadionButton.AutoSize = true;
            jpkFaRadionButton.Checked = true;
            jpkFaRadionButton.Location = new Point(10, 10);
            jpkFaRadionButton.Margin = new Padding(10);
            jpkFaRadionButton.Name = "jpkFaRadionButton";
            jpkFaRadionButton.Size = new Size(63, 17);
            jpkFaRadionButton.TabIndex = 0;
            jpkFaRadionButton.TabStop = true;
            jpkFaRadionButton.Text = "JPK_FA";
            jpkFaRadionButton.UseVisualStyleBackColor = true;
            jpkFaRadionButton.CheckedChanged += new EventHandler(jpkFaRadionButton_CheckedChanged);
            //
            // jpkMagRadioButton
            //
            jpkMagRadioButton.AutoSize = true;
            jpkMagRadioButton.Location = new Point(10, 47);
            jpkMagRadioButton.Margin = new Padding(10);
            jpkMagRadioButton.Name = "jpkMagRadioButton";
            jpkMagRadioButton.Size = new Size(74, 17);
            jpkMagRadioButton.TabIndex = 1;
            jpkMagRadioButton.TabStop = true;
            jpkMagRadioButton.Text = "JPK_MAG";
            jpkMagRadioButton.UseVisualStyleBackColor = true;
            //
            // jpkV7MRadioButton
            //
            jpkV7MRadioButton.AutoSize = true;
            jpkV7MRadioButton.Location = new Point(10, 84);
            jpkV7MRadioButton.Margin = new Padding(10);
            jpkV7MRadioButton.Name = "jpkV7MRadioButton";
            jpkV7MRadioButton.Size = new Size(72, 17);
            jpkV7MRadioButton.TabIndex = 2;
            jpkV7MRadioButton.TabStop = true;
            jpkV7MRadioButton.Text = "JPK_V7M";
            jpkV7MRadioButton.UseVisualStyleBackColor = true;
            jpkV7MRadioButton.CheckedChanged += new EventHandler(jpkV7MRadioButton_CheckedChanged);
            //
            // groupBox2
            //
            groupBox2.Controls.Add(labelMonth);
            groupBox2.Controls.Add(labelYear);
            groupBox2.Controls.Add(numericUpDownMonth);
            groupBox2.Controls.Add(numericUpDownYear);
            groupBox2.Controls.Add(warehouseComboBox);
            groupBox2.Controls.Add(warehouseLabel);
            groupBox2.Controls.Add(currencyLabel);
            groupBox2.Controls.Add(currencyComboBox);
            groupBox2.Controls.Add(SaveAsButton);
            groupBox2.Controls.Add(outputPathTextBox);
            groupBox2.Controls.Add(outputPathLabel);
            groupBox2.Controls.Add(dateToDateTimePicker);
            groupBox2.Controls.Add(dateToLabel);
            groupBox2.Controls.Add(dateFromLabel);
            groupBox2.Controls.Add(dateFromDateTimePicker);
            groupBox2.Location = new Point(135, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(800, 115);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Parametry";
            //
            // labelMonth
            //
            labelMonth.AutoSize = true;
            labelMonth.Location = new Point(105, 89);
            labelMonth.Name = "labelMonth";
            labelMonth.Size = new Size(43, 13);
            labelMonth.TabIndex = 10;
            labelMonth.Text = "Miesiąc";
            //
            // labelYear
            //
            labelYear.AutoSize = true;
            labelYear.Location = new Point(9, 91);
            labelYear.Name = "labelYear";
            labelYear.Size = new Size(27, 13);
            labelYear.TabIndex = 9;
            labelYear.Text = "Rok";
            //
            // numericUpDownMonth
            //
            numericUpDownMonth.Enabled = false;
            numericUpDownMonth.Location = new Point(154, 89);
            numericUpDownMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            numericUpDownMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownMonth.Name = "numericUpDownMonth";
            numericUpDownMonth.Size = new Size(39, 20);
            numericUpDownMonth.TabIndex = 8;
            numericUpDownMonth.Value = new decimal(new int[] { 2, 0, 0, 0 });
            //
            // numericUpDownYear
            //
            numericUpDownYear.Enabled = false;
            numericUpDownYear.Location = new Point(42, 89);
            numericUpDownYear.Maximum = new decimal(new int[] { 2030, 0, 0, 0 });
            numericUpDownYear.Minimum = new decimal(new int[] { 2020, 0, 0, 0 });
            numericUpDownYear.Name = "numericUpDownYear";
            numericUpDownYear.Size = new Size(48, 20);
            numericUpDownYear.TabIndex = 7;
            numericUpDownYear.Value = new decimal(new int[] { 2021, 0, 0, 0 });
            //
            // warehouseComboBox
            //
            warehouseComboBox.DataSource = currenciesBindingSource;
            warehouseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            warehouseComboBox.Enabled = false;
            warehouseComboBox.FormattingEnabled = true;
            warehouseComboBox.Location = new Point(640, 16);
            warehouseComboBox.Name = "warehouseComboBox";
            warehouseComboBox.Size = new Size(121, 21);
            warehouseComboBox.TabIndex = 5;
            //
            // warehouseLabel
            //
            warehouseLabel.AutoSize = true;
            warehouseLabel.Enabled = false;
            warehouseLabel.Location = new Point(560, 19);
            warehouseLabel.Name = "warehouseLabel";
            warehouseLabel.Size = new Size(53, 13);
            warehouseLabel.TabIndex = 5;
            warehouseLabel.Text = "Magazyn:";
            //
            // currencyLabel
            //
            currencyLabel.AutoSize = true;
            currencyLabel.Location = new Point(313, 19);
            currencyLabel.Name = "currencyLabel";
            currencyLabel.Size = new Size(44, 13);
            currencyLabel.TabIndex = 4;
            currencyLabel.Text = "Waluta:";
            //
            // currencyComboBox
            //
            currencyComboBox.DataSource = currenciesBindingSource;
            currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            currencyComboBox.FormattingEnabled = true;
            currencyComboBox.Location = new Point(396, 16);
            currencyComboBox.Name = "currencyComboBox";
            currencyComboBox.Size = new Size(121, 21);
            currencyComboBox.TabIndex = 4;
            //
            // SaveAsButton
            //
            SaveAsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SaveAsButton.Location = new Point(767, 51);
            SaveAsButton.Name = "SaveAsButton";
            SaveAsButton.Size = new Size(27, 21);
            SaveAsButton.TabIndex = 6;
            SaveAsButton.Text = "...";
            SaveAsButton.UseVisualStyleBackColor = true;
            SaveAsButton.Click += new EventHandler(SaveAsButton_Click);
            //
            // outputPathTextBox
            //
            outputPathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            outputPathTextBox.Location = new Point(396, 51);
            outputPathTextBox.Name = "outputPathTextBox";
            outputPathTextBox.Size = new Size(365, 20);
            outputPathTextBox.TabIndex = 6;
            //
            // outputPathLabel
            //
            outputPathLabel.AutoSize = true;
            outputPathLabel.Location = new Point(313, 54);
            outputPathLabel.Name = "outputPathLabel";
            outputPathLabel.Size = new Size(48, 13);
            outputPathLabel.TabIndex = 6;
            outputPathLabel.Text = "Ścieżka:";
            //
            // dateToDateTimePicker
            //
            dateToDateTimePicker.Location = new Point(86, 54);
            dateToDateTimePicker.Name = "dateToDateTimePicker";
            dateToDateTimePicker.Size = new Size(200, 20);
            dateToDateTimePicker.TabIndex = 3;
            //
            // dateToLabel
            //
            dateToLabel.AutoSize = true;
            dateToLabel.Location = new Point(6, 54);
            dateToLabel.Name = "dateToLabel";
            dateToLabel.Size = new Size(48, 13);
            dateToLabel.TabIndex = 2;
            dateToLabel.Text = "Data do:";
            //
            // dateFromLabel
            //
            dateFromLabel.AutoSize = true;
            dateFromLabel.Location = new Point(6, 19);
            dateFromLabel.Name = "dateFromLabel";
            dateFromLabel.Size = new Size(48, 13);
            dateFromLabel.TabIndex = 1;
            dateFromLabel.Text = "Data od:";
            //
            // dateFromDateTimePicker
            //
            dateFromDateTimePicker.Location = new Point(86, 21);
            dateFromDateTimePicker.Name = "dateFromDateTimePicker";
            dateFromDateTimePicker.Size = new Size(200, 20);
            dateFromDateTimePicker.TabIndex = 2;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(parametersFlowLayoutPanel, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.87035F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 81.12965F));
            tableLayoutPanel1.Size = new Size(1108, 678);
            tableLayoutPanel1.TabIndex = 2;
            //
            // parametersFlowLayoutPanel
            //
            parametersFlowLayoutPanel.AutoScroll = true;
            parametersFlowLayoutPanel.Controls.Add(groupBox1);
            parametersFlowLayoutPanel.Controls.Add(groupBox2);
            parametersFlowLayoutPanel.Dock = DockStyle.Fill;
            parametersFlowLayoutPanel.Location = new Point(3, 3);
            parametersFlowLayoutPanel.Name = "parametersFlowLayoutPanel";
            parametersFlowLayoutPanel.Size = new Size(1102, 121);
            parametersFlowLayoutPanel.TabIndex = 0;
            //
            // panel1
            //
            panel1.AutoScroll = true;
            panel1.Controls.Add(jpkExportOutputTextBox);
            panel1.Controls.Add(jpkExportProgressBar);
            panel1.Controls.Add(generateJpkButton);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 130);
            panel1.Name = "panel1";
            panel1.Size = new Size(1102, 545);
            panel1.TabIndex = 1;
            //
            // jpkExportOutputTextBox
            //
            jpkExportOutputTextBox.Location = new Point(10, 76);
            jpkExportOutputTextBox.Margin = new Padding(2);
            jpkExportOutputTextBox.Multiline = true;
            jpkExportOutputTextBox.Name = "jpkExportOutputTextBox";
            jpkExportOutputTextBox.Size = new Size(919, 257);
            jpkExportOutputTextBox.TabIndex = 2;
            //
            // jpkExportProgressBar
            //
            jpkExportProgressBar.Location = new Point(10, 48);
            jpkExportProgressBar.Name = "jpkExportProgressBar";
            jpkExportProgressBar.Size = new Size(919, 23);
            jpkExportProgressBar.Style = ProgressBarStyle.Marquee;
            jpkExportProgressBar.TabIndex = 1;
            jpkExportProgressBar.Visible = false;
            //
            // generateJpkButton
            //
            generateJpkButton.Location = new Point(9, 18);
            generateJpkButton.Name = "generateJpkButton";
            generateJpkButton.Size = new Size(920, 23);
            generateJpkButton.TabIndex = 0;
            generateJpkButton.Text = "&Generuj";
            generateJpkButton.UseVisualStyleBackColor = true;
            generateJpkButton.Click += new EventHandler(generateJpkButton_Click);
            //
            // jpkOutputPathBrowserDialog
            //
            jpkOutputPathBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            //
            // FmJpkExport
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoSize = true;
            ClientSize = new Size(1108, 678);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(4);
            Name = "FmJpkExport";
            Text = "FmJpkExport";
            FormClosing += new FormClosingEventHandler(FmJpkExport_FormClosing);
            KeyDown += new KeyEventHandler(FmJpkExport_KeyDown);
            groupBox1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)numericUpDownMonth).EndInit();
            ((ISupportInitialize)numericUpDownYear).EndInit();
            ((ISupportInitialize)currenciesBindingSource).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            parametersFlowLayoutPanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
