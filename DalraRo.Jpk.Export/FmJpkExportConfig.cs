/*
 * Holds the export output path and moves it to and from configuration through CLConfig under one
 * fixed key. Load and Save each wrap any failure in their own exception type with a resource
 * message, so callers catch one type per direction.
 */
namespace DalraRo.Jpk.Export
{
    using System;
    using Exceptions;
    using SelroTro.ObiektyDanych;
    using Properties;

    internal class FmJpkExportConfig
    {
        public const string OutputPathConfigKey = "FmJpkExportConfig.OutputPath";

        public string OutputPath { get; set; }

        public void Load()
        {
            try
            {
                // Any exception from the read is rewrapped below, keeping the original as the
                // inner exception.
                OutputPath = CLConfig.OdczytajWartosc(OutputPathConfigKey);
            }
            catch (Exception e)
            {
                throw new JpkExportConfigLoadException(Resources.Message_Error_JpkExportConfigLoadFailed, e);
            }
        }

        public void Save()
        {
            try
            {
                CLConfig.ZapiszKlucz(OutputPathConfigKey, OutputPath);
            }
            catch (Exception e)
            {
                throw new JpkExportConfigSaveException(Resources.Message_Error_JpkExportConfigSaveFailed, e);
            }
        }
    }
}
