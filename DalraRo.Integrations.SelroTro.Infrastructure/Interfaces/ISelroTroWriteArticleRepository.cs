/*
 * Declares the write side of the staging flow: create the staging tables, fill them, add new
 * articles, update existing ones and drop the tables. It has no access modifier, so it is internal
 * to its assembly.
 */
using DalraRo.Integrations.SelroTro.Infrastructure.Models;
using System.Collections.Generic;
using System.Data.Common;

namespace DalraRo.Integrations.SelroTro.Infrastructure.Interfaces
{
    interface ISelroTroWriteArticleRepository
    {
        void AddSelroTroArticles();
        void InsertIntoTempArtykulSelrotroTable(List<SelroTroArticleDBO> articlesMP);
        void UpdateSelroTroArticles();
        void CreateTempArtykulSelrotroTable();
        void DropTempArtykulSelrotroTable();
        void CreateSecondTempArtykulSelrotroTable();
        void InsertIntoSecondTempArtykulSelrotroTable();
        void DropSecondTempArtykulSelrotroTable();
    }
}
