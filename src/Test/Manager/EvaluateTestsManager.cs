/*
 * Creates an EvaluateTests link between a channel and a test only when no such link exists yet.
 * CreateAsync first queries for a record with the same test and channel and returns null on a
 * match, so callers must check for null. Otherwise it returns a new, unsaved entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using Volo.Abp.Uow;
using QuaviNia.XTime.AIStudy.Test.Interface;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;
using QuaviNia.XTime.Site.Site.Manager;

namespace QuaviNia.XTime.AIStudy.Test.Manager
{
    public class EvaluateTestsManager : DomainService
    {
        private readonly IEvaluateTestsRepository _evaluateTestsRepository;

        public EvaluateTestsManager(
            IEvaluateTestsRepository evaluateTestsRepository)
        {
            _evaluateTestsRepository = evaluateTestsRepository;
        }

        public async Task<EvaluateTests> CreateAsync(
            Guid channelId,
            Guid testId)
        {
            var model = await _evaluateTestsRepository.FirstOrDefaultAsync(x => x.TestId == testId && x.ChannelId == channelId).ConfigureAwait(false);
            // A duplicate is signalled by null, not by an exception.
            if (model != null)
                return null;
            model = new EvaluateTests(channelId, testId);
            return model;
        }
    }
}
