/*
 * Builds an unsaved StoreTests link between a test and a store, stamped with the ambient tenant's
 * id, which is null outside a tenant. Nothing is looked up or validated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class StoreTestManger : DomainService
    {
        public StoreTestManger()
        {
        }
        public async Task<StoreTests> CreateAsync(Guid testId, Guid storeId)
        {
            var model = new StoreTests(CurrentTenant.Id, testId, storeId);
            return model;
        }
    }
}
