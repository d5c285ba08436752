/*
 * Fetches articles from the supplier API for each usable online supplier, then writes them to the
 * database through a fixed sequence of ArticleCoordinator calls on temporary tables. A failed
 * fetch is recorded as a message and the loop moves on to the remaining suppliers. The messages
 * are raised as one combined exception, before any database work if nothing arrived, or after the
 * database steps finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRo.OnlineSuppliers.Infrastructure.Repositories;
using DalraRo.OnlineSuppliers.Infrastructure.Interfaces;
using DalraRo.Integrations.SelroTro.API.Apis;
using DalraRo.Integrations.SelroTro.API.Interfaces;
using DalraRo.Integrations.SelroTro.Infrastructure.Coordinators;
using DalraRo.Integrations.SelroTro.Infrastructure.Interfaces;
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using DalraRo.Integrations.SelroTro.Infrastructure.Repositories;
using DalraRo.Integrations.SelroTro.Domain.Interfaces;
using DalraRo.Integrations.SelroTro.Domain.BusinessLogic;
using System.Reflection;

namespace DalraRo.Integrations.SelroTro.Domain.Services
{
    public class ArticlesService : IArticleService
    {
        /// <summary>
        /// MPF - Moto-profil
        /// </summary>
        readonly ISelroTroOnlineSupplierRepository _mpfOnlineSuppliersRepo;
        readonly IMotoProfilArticleApi _mpfArticleApi;
        readonly ISelroTroReadArticleRepository _mpfArticleRepo;
        readonly IArticleComparer _articleComparer;

        /// <summary>
        /// Every instance builds its concrete repositories, API client and comparer here, with no
        /// way to pass others in.
        /// </summary>
        public ArticlesService()
        {
            _mpfOnlineSuppliersRepo = new OnlineSupplierRepository();
            _mpfArticleRepo = new SelroTroArticleRepository();
            _mpfArticleApi = new ArticleApi();
            _articleComparer = new ArticleComparer();
        }

        public void SynchronizeArticlesBetweenMotoProfilAndProfiBiznes()
        {
            var transactionGuid = Guid.NewGuid();
            var articlesCoordinator = new ArticleCoordinator();
            // Holds one message per failed supplier fetch and drives both the early abort and the
            // final throw.
            var exceptionsList = new List<string>();
            var transactionIsStarted = false;

            try
            {
                var onlineSuppliers = _mpfOnlineSuppliersRepo.GetAllSelroTroOnlineSuppliers();
                var articlesFromApi = new List<SelroTroArticleDBO>();

                // Suppliers whose MotonetNumber or AccountNumber is null or empty are skipped
                // without a message.
                foreach (var onlineSupp in onlineSuppliers.Where(onlineSupp => !string.IsNullOrEmpty(onlineSupp.MotonetNumber) && !string.IsNullOrEmpty(onlineSupp.AccountNumber)))
                {
                    try
                    {
                        var articles = _mpfArticleApi.GetMotoProfilArticles
                            (onlineSupp.AccountNumber, onlineSupp.MotonetNumber, onlineSupp.WCFUrlAddressMain, onlineSupp.WCFUrlAddressBackup);

                        if (articles != null) articlesFromApi.AddRange(articles);
                    }
                    catch (Exception ex)
                    {
                        // GetCurrentMethod names the enclosing sync method, so every message gets
                        // the same prefix after a leading newline.
                        exceptionsList.Add("\n" + MethodBase.GetCurrentMethod().Name + " " + ex.Message);
                    }
                }

                // Aborts only when nothing was fetched and something failed; with no failures, an
                // empty list still runs the database steps. Example: two suppliers both throw, so
                // this raises; one throws and one returns articles, so work continues.
                if (articlesFromApi.Count() == 0 && exceptionsList.Count > 0)
                {
                    throw new Exception(String.Join("\n, ", exceptionsList.ToArray()));
                }

                // Both temp tables exist before any insert, the second is filled after the first,
                // updates run before additions, and the drops run in reverse creation order.
                articlesCoordinator.CreateTempArtykulSelrotroTable();
                articlesCoordinator.CreateSecondTempArtykulSelrotroTable();
                articlesCoordinator.InsertIntoTempArtykulSelrotroTable(articlesFromApi);
                articlesCoordinator.InsertIntoSecondTempArtykulSelrotroTable();
                articlesCoordinator.UpdateSelroTroArticles();
                articlesCoordinator.AddSelroTroArticles();
                articlesCoordinator.DropSecondTempArtykulSelrotroTable();
                articlesCoordinator.DropTempArtykulSelrotroTable();
            }
            catch (Exception ex)
            {
                if (transactionIsStarted)
                {
                    articlesCoordinator.RollbackTransaction(transactionGuid);
                }

                // The early-abort exception also lands here and is rethrown wrapped, with the same
                // joined messages and itself as the inner exception.
                if (exceptionsList.Count() > 0)
                {
                    throw new Exception(String.Join("\n, ", exceptionsList.ToArray()), ex);
                }

                throw ex;
            }

            // The articles of the suppliers that answered are stored; the failures of the
            // others are reported afterwards.
            if (exceptionsList.Count > 0)
            {
                throw new Exception(String.Join("\n, ", exceptionsList.ToArray()));
            }
        }
    }
}
