/*
 * Hands requests for an asset's Intune device action results straight to the IntuneRepository
 * given at construction, with no caching or conversion of its own.
 */
using System.Collections.Generic;
using LS.DAL;
using LS.Models.Intune;

namespace LS.Controllers.Intune
{
    /// <summary>The Intune data of assets, from the repository.</summary>
    public class IntuneController
    {
        private readonly IntuneRepository repository;

        public IntuneController(IntuneRepository repository)
        {
            this.repository = repository;
        }

        public List<IntuneDeviceActionResult> GetDeviceActionResultsForDeviceByAssetId(int assetId)
        {
            return repository.GetDeviceActionResultsForDeviceByAssetId(assetId);
        }
    }
}
