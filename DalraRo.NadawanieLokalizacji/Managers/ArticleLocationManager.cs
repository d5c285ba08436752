/*
 * Works out, for one storage, how each scanned article relates to a target location, then writes
 * that location. SetArticleLocationStatus must run first: it sets each adapter's Status from the
 * stored locations. SetLocation reads only those statuses to choose between reporting errors,
 * asking about conflicts, writing or canceling.
 */
using SelroTro.ObiektyDanych;
using DalraRo.NadawanieLokalizacji.Communication;
using DalraRo.NadawanieLokalizacji.Models;
using System;
using System.Linq;

namespace DalraRo.NadawanieLokalizacji.Managers
{
    public class ArticleLocationManager : IArticleLocationManager
    {
        private readonly int _storageId;

        public ArticleLocationManager(int storageId)
        {
            _storageId = storageId;
        }

        public void SetArticleLocationStatus(string location, params ArticleAdapter[] articles)
        {
            // Not-found adapters keep their status and drop out; with none left, nothing changes.
            ArticleAdapter[] arts = articles.Where(a => a.Status != ArticleLocationStatus.ArticleNotFound).ToArray();
            if (arts.Length == 0)
            {
                return;
            }

            // A blank location sets every remaining adapter to Unknown, which SetLocation treats
            // as an error.
            if (string.IsNullOrWhiteSpace(location))
            {
                Array.ForEach(arts, a => a.Status = ArticleLocationStatus.Unknown);
                return;
            }

            // Distinct queries each id once, though every adapter sharing that id still gets a
            // status.
            int[] ids = arts.Select(a => a.Id).Distinct().ToArray();

            var locations = CLArtykul.ZwrocLokalizacjeArtykulow(ids, _storageId);
            Array.ForEach(arts, a =>
            {
                if (a.Status == ArticleLocationStatus.ArticleNotFound)
                {
                    return;
                }
                var loc = locations.FirstOrDefault(l => l.ArticleId == a.Id);

                // Case is ignored: a stored "a-01" against "A-01" gives AlreadyAssigned; no row or
                // an empty stored location gives NotAssigned.
                if (string.IsNullOrEmpty(loc?.Location))
                {
                    a.Status = ArticleLocationStatus.NotAssigned;
                }
                else if (loc.Location.Equals(location, StringComparison.InvariantCultureIgnoreCase))
                {
                    a.Status = ArticleLocationStatus.AlreadyAssigned;
                }
                else
                {
                    a.Status = ArticleLocationStatus.AssignedToDifferentLocation;
                }
            });
        }

        /// <summary>
        /// Returns true only after a successful write. Any Unknown or ArticleNotFound status blocks
        /// the write, and any conflict needs ShouldReassignConflicts to return true. A failing
        /// write is caught and reported through CouldNotAssignLocation.
        /// </summary>
        public bool SetLocation(string locationBarCode, LocationAssignmentCommunicationProxy communicationProxy, params ArticleAdapter[] articles)
        {
            if (HasErrors(articles))
            {
                communicationProxy.ThereAreErrors?.Invoke();
            }
            else if (!HasConflicts(articles) || (communicationProxy.ShouldReassignConflicts?.Invoke() ?? false))
            {
                try
                {
                    SetLocation(locationBarCode, articles);
                    communicationProxy.LocationAssigned?.Invoke();
                    return true;
                }
                catch (Exception)
                {
                    communicationProxy.CouldNotAssignLocation?.Invoke();
                }
            }
            else
            {
                communicationProxy.AssignmentCanceled?.Invoke();
            }
            return false;
        }

        private bool HasConflicts(ArticleAdapter[] articles)
        {
            return articles.Any(a => a.Status == ArticleLocationStatus.AssignedToDifferentLocation);
        }

        private bool HasErrors(ArticleAdapter[] articles)
        {
            return articles.Any(a => a.Status == ArticleLocationStatus.Unknown || a.Status == ArticleLocationStatus.ArticleNotFound);
        }

        private void SetLocation(string locationBarCode, params ArticleAdapter[] articles)
        {
            // AlreadyAssigned ids are skipped; e.g. [AlreadyAssigned 5, NotAssigned 7, NotAssigned
            // 7] writes only id 7.
            int[] ids = articles.Where(a => a.Status != ArticleLocationStatus.AlreadyAssigned).Select(a => a.Id).Distinct().ToArray();
            CLArtykul.UstawLokalizacjeArtykulow(locationBarCode, _storageId, ids);
        }
    }
}
