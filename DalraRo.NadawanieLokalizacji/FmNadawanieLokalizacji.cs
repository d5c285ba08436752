/*
 * Lets the user assign a location code within a chosen storage to a list of articles. Picking a
 * storage asks the factory for a location manager. The location code is accepted with Enter.
 * Articles come from a barcode lookup in the repository or from the article picker dialog; the
 * adapter manager wraps each one in an adapter, and the location manager stamps it with a status
 * for the current code. Adapters sit in a binding list shown in the grid, and the assign button
 * passes the code and every adapter to the manager. The location manager exists only after the
 * storage combo's selection handler has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.FormatkiOgolne;
using SelroTro.FormatkiOgolne.Helpers;
using SelroTro.ModulBazowy;
using SelroTro.Ogolne;
using DalraRo.NadawanieLokalizacji.Communication;
using DalraRo.NadawanieLokalizacji.Factories;
using DalraRo.NadawanieLokalizacji.Managers;
using DalraRo.NadawanieLokalizacji.Models;
using DalraRo.NadawanieLokalizacji.Providers;
using DalraRo.NadawanieLokalizacji.Repositories;

namespace DalraRo.NadawanieLokalizacji
{
    public partial class FmNadawanieLokalizacji : FmModulBazowy
    {
        private readonly IArticleLocationManagerFactory _factory = new ArticleLocationManagerFactory();
        private readonly IArticleAdapterManager _adapterManager = new ArticleAdapterManager();
        private readonly IArticlesRepository _repository = new ArticlesRepository();

        /// <summary>
        /// Null until a storage is selected; CheckArticlesStatus, ProcessArticle and
        /// bAssignLocation_Click use it without a null check.
        /// </summary>
        private IArticleLocationManager _locationManager;

        /// <summary>
        /// Builds the key event the accept and clear buttons pass to the KeyPress handlers in place
        /// of a real Enter press.
        /// </summary>
        private const char Return = '\r';

        /// <summary>
        /// The accepted code, which can differ from the text still being typed in
        /// tbLocationBarCode; empty means no location is accepted.
        /// </summary>
        private string _locationCode = string.Empty;
        /// <summary>
        /// Bound to the grid. Nothing here stops the same article from being added twice.
        /// </summary>
        private readonly BindingList<ArticleAdapter> _articles = new BindingList<ArticleAdapter>();

        private bool StoragesAvailable => cbStorageSelection.Items.Count > 0;

        public FmNadawanieLokalizacji()
        {
            KonstruktorModulu();
        }
        
        /// <summary>
        /// The argument is not used. Controls are built here, and the grid is bound only when at
        /// least one storage exists; otherwise the whole layout is disabled and a warning is shown.
        /// </summary>
        public FmNadawanieLokalizacji(object o) : this()
        {
            InitializeComponent();

            var storages = new StorageProvider().Get();

            if (storages.Count > 0)
            {
                // Storages are bound as key/value pairs: the Key is the id, cast to int on
                // selection, and the Value is the text shown.
                cbStorageSelection.ValueMember = "Key";
                cbStorageSelection.DisplayMember = "Value";
                cbStorageSelection.DataSource =
                    new BindingSource(storages, null);

                dgScannedArticles.DataSource = _articles;

                ToggleFieldsAndButtons();
            }
            else
            {
                tlpMainLayout.Enabled = false;
                Teksty.Uwaga(StringResources.Messages_NoStoragesAvailable);
            }
        }

        private void KonstruktorModulu()
        {
            Nazwa = StringResources.Module_Name;
            Opis = StringResources.Module_Description;
            Wersja = StringResources.Module_Version;
            Instalacja = true;

            Kod = StringResources.Module_Permission;
            TypModulu = StringResources.Module_Type;
            Ikona = ListaIkon[StringResources.Module_Icon];
        }

        /// <summary>
        /// Only Unknown and ArticleNotFound block assignment; AssignedToDifferentLocation is left
        /// to the manager's reassign question.
        /// </summary>
        private bool HasErrors()
        {
            return _articles.Any(a =>
                a.Status == ArticleLocationStatus.Unknown || a.Status == ArticleLocationStatus.ArticleNotFound);
        }

        /// <summary>
        /// Statuses are restamped first because the assign button's state depends on HasErrors.
        /// </summary>
        private void RefreshUI()
        {
            CheckArticlesStatus();
            ToggleFieldsAndButtons();
        }

        private void ToggleFieldsAndButtons()
        {
            // Example: storages loaded, location "A1" accepted, two articles with one
            // ArticleNotFound; the button stays disabled until that row is deleted or resolved.
            bAssignLocation.Enabled = StoragesAvailable && !String.IsNullOrEmpty(_locationCode) && _articles.Count > 0 && !HasErrors();

            bAcceptArticleBarCode.Enabled = bClearArticleBarCode.Enabled = StoragesAvailable && !String.IsNullOrEmpty(tbArticleBarCode.Text);

            // Enabled only when the box differs from the accepted code, so an empty box with no
            // accepted code gives "" equal to "" and stays disabled.
            bAcceptLocationBarCode.Enabled = StoragesAvailable && !tbLocationBarCode.Text.Equals(_locationCode);
            bClearLocationBarCode.Enabled = StoragesAvailable && !String.IsNullOrEmpty(tbLocationBarCode.Text);
        }

        private void CheckArticlesStatus()
        {
            if (_articles.Count == 0) return;

            // Every article is restamped against the current code; the grid refresh makes
            // CellFormatting redraw the new statuses.
            _locationManager.SetArticleLocationStatus(_locationCode, _articles.ToArray());

            dgScannedArticles.Refresh();
        }

        /// <summary>
        /// The article comes from the picker, with a null barCode, or from a barcode lookup.
        /// Passing an existing adapter updates that row in place instead of adding a new one, and
        /// only this adapter's status is set.
        /// </summary>
        private void ProcessArticle<T>(T article, string barCode, ArticleAdapter adapter = null)
        {
            var isNew = adapter == null;

            adapter = _adapterManager.Process(article, barCode, adapter);
            _locationManager.SetArticleLocationStatus(_locationCode, new[] { adapter });

            if (isNew)
            {
                _articles.Add(adapter);
            }

            dgScannedArticles.Refresh();

            ToggleFieldsAndButtons();
        }

        /// <summary>
        /// Cancelling the dialog leaves the list and the statuses unchanged.
        /// </summary>
        private void GetArticle(ArticleAdapter adapter = null)
        {
            var frmArticles = new FmArtykuly(new object()) { Wybor_Enter = true };

            if (frmArticles.ShowDialog() != DialogResult.OK) return;

            var article = frmArticles.ZwrocWybranyArtykul();

            article.WczytajListeKodowKreskowych();

            ProcessArticle(article, null, adapter);
        }
        
        /// <summary>
        /// Whatever GetByBarCode returns is passed on without a check.
        /// </summary>
        private void GetArticle(string barCode, ArticleAdapter adapter = null)
        {
            var article = _repository.GetByBarCode(barCode);

            ProcessArticle(article, barCode, adapter);
        }

        #region Events

        private void cbStorageSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes the selected value is the int Key of the bound storage pair.
            var id = (int)cbStorageSelection.SelectedValue;

            // A new manager for the new storage; RefreshUI then restamps the articles already
            // listed.
            _locationManager = _factory.Create(id);

            RefreshUI();
        }

        private void tbLocationBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.IsEnter()) return;

            // Stored even when empty, so an empty box plus Enter withdraws the accepted location
            // and disables assignment.
            _locationCode = tbLocationBarCode.Text;

            RefreshUI();
        }

        private void bClearLocationBarCode_Click(object sender, EventArgs e)
        {
            // Clearing the box also clears the accepted location, because the text is then
            // accepted through the key handler.
            tbLocationBarCode.Text = string.Empty;
            tbLocationBarCode_KeyPress(null, new KeyPressEventArgs(Return));
        }
        
        private void bAcceptLocationBarCode_Click(object sender, EventArgs e)
        {
            tbLocationBarCode_KeyPress(null, new KeyPressEventArgs(Return));
        }
        
        private void tbLocationBarCode_TextChanged(object sender, EventArgs e)
        {
            // Like ToggleFieldsAndButtons, this does not require an accepted code yet, so the
            // first location can be accepted before any code is stored.
            bAcceptLocationBarCode.Enabled = StoragesAvailable && !tbLocationBarCode.Text.Equals(_locationCode);
        }

        private void tbArticleBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.IsEnter()) return;

            var barCode = tbArticleBarCode.Text;

            // Whitespace-only input is ignored and left in the box.
            if (String.IsNullOrWhiteSpace(barCode)) return;
            
            // The box is emptied before the lookup so that the next scan starts clean.
            tbArticleBarCode.Text = string.Empty;
            GetArticle(barCode);
        }

        private void bClearArticleBarCode_Click(object sender, EventArgs e)
        {
            tbArticleBarCode.Text = string.Empty;
        }
        
        private void bAcceptArticleBarCode_Click(object sender, EventArgs e)
        {
            tbArticleBarCode_KeyPress(null, new KeyPressEventArgs(Return));
        }

        private void bSelectArticle_Click(object sender, EventArgs e)
        {
            GetArticle();
        }
        
        private void tbArticleBarCode_TextChanged(object sender, EventArgs e)
        {
            bClearArticleBarCode.Enabled = bAcceptArticleBarCode.Enabled = StoragesAvailable && !String.IsNullOrEmpty(tbArticleBarCode.Text);
        }

        private void bClearArticles_Click(object sender, EventArgs e)
        {
            // With the list empty, CheckArticlesStatus returns at once and only the buttons are
            // updated.
            _articles.Clear();

            RefreshUI();
        }

        private void bAssignLocation_Click(object sender, EventArgs e)
        {
            // The proxy carries only UI callbacks; the location manager decides which of them to
            // invoke.
            var proxy = new LocationAssignmentCommunicationProxy
            {
                ShouldReassignConflicts = () => Teksty.Pytanie(StringResources.Messages_DoYouWantToReassign) == DialogResult.Yes,
                ThereAreErrors = () => Teksty.Blad(StringResources.Messages_ThereAreErrors),
                CouldNotAssignLocation = () => Teksty.Blad(StringResources.Messages_CouldnNotAssignLocation),
                AssignmentCanceled = () => Teksty.Informacja(StringResources.Messages_AssignmentCanceled),
                LocationAssigned = () => Teksty.Informacja(StringResources.Messages_LocationAssigned)
            };

            // The UI is refreshed only when SetLocation reports success.
            if (_locationManager.SetLocation(_locationCode, proxy, _articles.ToArray()))
            {
                RefreshUI();
            }
        }

        /// <summary>
        /// Returns false when the user declines, and the row is kept.
        /// </summary>
        private bool DeleteItem(ArticleAdapter item)
        {
            if (Teksty.Pytanie(StringResources.Messages_DoYouWantToDeleteThisEntry) != DialogResult.Yes) return false;

            _articles.Remove(item);

            return true;
        }

        private bool RecheckItem(ArticleAdapter item, out bool shouldRefresh)
        {
            // Reuses the row's barcode and adapter, so the lookup result replaces that row's data
            // instead of adding a row.
            GetArticle(item.BarCode, item);

            shouldRefresh = true;

            return true;
        }

        private bool SelectManually(ArticleAdapter item, out bool shouldRefresh)
        {
            GetArticle(item);

            shouldRefresh = true;

            return true;
        }

        private void dgScannedArticles_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the grid opens the same action menu as a double-click.
            if (e.IsEnter())
            {
                dgScannedArticles_DoubleClick(null, null);
            }
        }

        private void dgScannedArticles_DoubleClick(object sender, EventArgs e)
        {
            if (dgScannedArticles.SelectedRows.Count <= 0) return;

            var row = dgScannedArticles.SelectedRows[0];
            var item = (ArticleAdapter)row.DataBoundItem;
            // Reads the raw enum value; CellFormatting changes only the displayed text.
            var status = (ArticleLocationStatus)row.Cells[ArticleStatus.Name].Value;

            // Captured by the lambdas, which set it through their out arguments; it is read after
            // Show returns.
            bool shouldRefresh = false;

            OptionButton[] options;

            #region Option Buttons

            // Only rows with ArticleNotFound offer a recheck or a manual pick; every other row can
            // only be deleted.
            if (status == ArticleLocationStatus.ArticleNotFound)
            {
                options = new[]
                {
                    new OptionButton
                    {
                        Label = StringResources.Label_Delete,
                        Action = () => DeleteItem(item)
                    },
                    new OptionButton
                    {
                        Label = StringResources.Label_CheckAgain,
                        Action = () => RecheckItem(item, out shouldRefresh)
                    },
                    new OptionButton
                    {
                        Label = StringResources.Label_SelectManually,
                        Action = () => SelectManually(item, out shouldRefresh)
                    }
                };
            }
            else
            {
                options = new[]
                {
                    new OptionButton
                    {
                        Label = StringResources.Label_Delete,
                        Action = () => DeleteItem(item)
                    }
                };
            }

            #endregion

            FmPrzyciskiWybor.Show(StringResources.Messages_ArticleActionTitle,
                StringResources.Messages_WhatDoYouWantToDoWithArticle, options);

            if (shouldRefresh)
            {
                RefreshUI();
            }

            // Still runs after a deletion that needs no restamp, since the article count may have
            // changed.
            ToggleFieldsAndButtons();
        }

        private void dgScannedArticles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only data cells in the status column are formatted; header cells have a negative row
            // index.
            if (dgScannedArticles.Columns[e.ColumnIndex].Name != ArticleStatus.Name || e.RowIndex < 0) return;

            var cell = dgScannedArticles[e.ColumnIndex, e.RowIndex];
            var status = (ArticleLocationStatus)cell.Value;

            switch (status)
            {
                // Statuses that allow assignment are green, conflicts are orange and missing
                // articles are red.
                case ArticleLocationStatus.NotAssigned:
                case ArticleLocationStatus.AlreadyAssigned:
                    cell.Style.ForeColor = System.Drawing.Color.Green;
                    break;
                case ArticleLocationStatus.AssignedToDifferentLocation:
                    cell.Style.ForeColor = System.Drawing.Color.DarkOrange;
                    break;
                case ArticleLocationStatus.ArticleNotFound:
                    cell.Style.ForeColor = System.Drawing.Color.Red;
                    break;
                case ArticleLocationStatus.Unknown:
                    cell.Style.ForeColor = System.Drawing.Color.Black;
                    break;
            }

            // Display text comes from a resource named Status_ plus the enum name, such as
            // Status_NotAssigned; a missing resource gives an empty cell.
            e.Value = StringResources.ResourceManager.GetString($"Status_{status}") ?? string.Empty;
            e.FormattingApplied = true;
        }

        private void FmNadawanieLokalizacji_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion
    }
}
