/*
 * Declares one contract that joins the staging-table write steps and GetAllArticles with
 * connection and transaction control. BeginTransaction, CommitTransaction and RollbackTransaction
 * each take a Guid. StartConnection takes no arguments and returns nothing.
 */
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System;
using System.Collections.Generic;

namespace DalraRo.Integrations.SelroTro.Infrastructure.Interfaces
{
    public interface ISelroTroArticleCoordinator
    {
        void AddSelroTroArticles();
        void InsertIntoTempArtykulSelrotroTable(List<SelroTroArticleDBO> articlesMP);
        void UpdateSelroTroArticles();
        List<PrimaryArticleDataDBO> GetAllArticles();
        void CreateTempArtykulSelrotroTable();
        void DropTempArtykulSelrotroTable();
        void StartConnection();
        void BeginTransaction(Guid guid);
        void CommitTransaction(Guid guid);
        void RollbackTransaction(Guid guid);
        void CreateSecondTempArtykulSelrotroTable();
        void InsertIntoSecondTempArtykulSelrotroTable();
        void DropSecondTempArtykulSelrotroTable();
    }
}
