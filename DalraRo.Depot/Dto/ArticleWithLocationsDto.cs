/*
 * Carries an article's locations in one depot to the quantity limit policies. A null location list
 * becomes an empty array, so the policies can sum it directly.
 */
using System.Collections.Generic;
using DalraRo.Depot.Definitions.Dto;

namespace DalraRo.Depot.Dto
{
    public class ArticleWithLocationsDto
    {
        public ArticleWithLocationsDto(int articleId, int depotId, IEnumerable<ArticleDepotLocationDto> locations = null)
        {
            Locations = locations ?? new ArticleDepotLocationDto[0];
            ArticleId = articleId;
            DepotId = depotId;
        }

        public int ArticleId { get; }
        public int DepotId { get; }
        public IEnumerable<ArticleDepotLocationDto> Locations { get; internal set; }
    }
}
