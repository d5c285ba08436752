/*
 * Edits the BaseLinker integration settings held in the static Config. The constructor calls
 * ConfigLoader to read the config file, or to write one when it is absent, and then copies the
 * values into the controls. Save writes the controls back into Config, persists them with
 * SaveToJsonFile and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and
 * leaves Config as it was loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalraRo.Integrations.BaseLinker;
using DalraRo.Integrations.BaseLinker.DB;
using  DalraRo.Integrations.BaseLinker.Helpers;
using ConfigLoader = DalraRo.Integrations.BaseLinker.ConfigLoader;

namespace DalraRo.Integrations.BaseLinker.GUI.Forms
{
    public partial class BaseLinkerConfigForm : Form
    {
        /// <summary>
        /// Full path of the request/response log, built in LoadConfigSettings from the application
        /// base directory and RequestResponseLogger.LogFileName.
        /// </summary>
        private string LogFilePath { get; set; }

        public BaseLinkerConfigForm()
        {
            InitializeComponent();
            //loading config file
            if (File.Exists(ConfigLoader.ConfigFilePath))
            {
                ConfigLoader.Config_FromJson();
            }
            else
            {
               ConfigLoader.SaveToJsonFile();
            }

            LoadConfigSettings();
            
            //disable db logger for now
            cbLogToDataBase.Checked = false;
            // Runs after LoadConfigSettings, so whatever LogToDatabase was stored, the box shows
            // unchecked and a later Save writes false.
            cbLogToDataBase.Enabled = false;  
        }

        private void LoadConfigSettings()
        {
            tbToken.Text = Config.Token;
            tbBaseUrl.Text = Config.BaseUrl;
            tbMainCategoryName.Text = Config.MainCategoryname;
            cbLogToDataBase.Checked = Config.LogToDatabase;
            cbNormalizeImagesBeforeUpload.Checked = Config.NormalizeImagesBeforeUpload;
            // The assignment to cbLogToFile.Checked yields the same bool, which also sets whether
            // the log link is enabled.
            lblLinkLogFileName.Enabled = cbLogToFile.Checked = Config.LogToLocalFile; 
            LogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,RequestResponseLogger.LogFileName);
            lblLinkLogFileName.Text = "Otwórz plik logów : " + LogFilePath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Config.Token = tbToken.Text;
            Config.BaseUrl = tbBaseUrl.Text;
            Config.MainCategoryname = tbMainCategoryName.Text;
            Config.LogToDatabase = cbLogToDataBase.Checked;
            Config.LogToLocalFile = cbLogToFile.Checked;
            Config.NormalizeImagesBeforeUpload  = cbNormalizeImagesBeforeUpload.Checked;
            ConfigLoader.SaveToJsonFile();
            Config.Loaded = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cbLogToFile_CheckedChanged(object sender, EventArgs e)
        {
            lblLinkLogFileName.Enabled = cbLogToFile.Checked;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblLinkLogFileName_Click(object sender, EventArgs e)
        {
            if (File.Exists(LogFilePath))
            {
                System.Diagnostics.Process.Start(LogFilePath);
            }
            else
            {
                // A missing log file is created empty and its stream is disposed at once. It is
                // not opened on this click, only on a later one once it exists.
                using (File.Create(LogFilePath))
                {
                    MessageBox.Show("Plik logów został utworzony.");
                }
            }
        }
    }
}
