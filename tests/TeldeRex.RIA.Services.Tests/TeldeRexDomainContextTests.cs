/*
 * Tests the generated RIA domain context against a DomainClient that records what it is asked for
 * instead of calling a server. Entity setters validate their data annotations at once.
 * SubmitChanges and Load return before anything is sent and complete only when the test processes
 * the dispatcher queue. After that, the recorded requests and the context's state are checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using System.Windows;
using TeldeRex.RIA.Services.Web;
using Xunit;

namespace TeldeRex.RIA.Services.Tests
{
    /// <summary>
    /// The generated RIA client of 009 as the services of 004 use it. Operations complete on the dispatcher, so each
    /// test pumps it as the host's loop would.
    /// </summary>
    public class TeldeRexDomainContextTests
    {
        [Fact]
        public void EntitySetters_CheckTheDataAnnotations()
        {
            var account = new Account();

            // Address accepts up to 250 characters. At 251 the setter throws and the old value
            // stays.
            account.Address = new string('a', 250);
            Assert.Throws<ValidationException>(() => account.Address = new string('b', 251));
            Assert.Equal(new string('a', 250), account.Address);

            var project = new Project();
            project.ProjectName = "Mockups";
            // A null ProjectName is rejected by the setter, and the previous name is kept.
            Assert.Throws<ValidationException>(() => project.ProjectName = null);
            Assert.Equal("Mockups", project.ProjectName);
        }

        /// <summary>The account changes of PricingPlanService.SetFuturePlan, submitted as DomainContextService does.</summary>
        [Fact]
        public void SubmitChanges_SendsTheChangedAndRemovedEntitiesOnce()
        {
            var server = new TestDomainClient();
            var ctx = new TeldeRexDomainContext(server);
            var futurePlan = new FuturePlan { FuturePlanId = 7, PricingPeriod = 12 };
            var account = new Account { AccountId = 1, FuturePlanId = 7, PricingPlanId = 2, Address = "Old street" };
            // Attaching both entities links the account's FuturePlan through FuturePlanId 7.
            // Attached entities count as unchanged, so the container has no changes yet.
            ctx.FuturePlans.Attach(futurePlan);
            ctx.Accounts.Attach(account);
            Assert.Same(futurePlan, account.FuturePlan);
            Assert.False(ctx.EntityContainer.HasChanges);

            // The plan id 7 moves into PricingPlanId and the future plan is cleared and then
            // removed. This gives one modified entity and one removed entity.
            account.PricingPlanId = account.FuturePlanId;
            account.FuturePlanId = null;
            ctx.FuturePlans.Remove(futurePlan);

            SubmitOperation done = null;
            // Passed as the user state, which must come back on the completed operation.
            var state = DateTime.Now;
            ctx.SubmitChanges(op => done = op, state);
            // The submit has started, but its callback waits for the dispatcher queue.
            Assert.True(ctx.IsSubmitting);
            Assert.Null(done);
            Deployment.Current.Dispatcher.ProcessQueue();

            Assert.NotNull(done);
            Assert.False(done.HasError);
            Assert.Equal(state, done.UserState);
            Assert.False(ctx.IsSubmitting);
            // Exactly one change set reached the client.
            var changeSet = server.Submitted.Single();
            Assert.Empty(changeSet.AddedEntities);
            Assert.Equal(new Entity[] { account }, changeSet.ModifiedEntities);
            Assert.Equal(new Entity[] { futurePlan }, changeSet.RemovedEntities);
            // The update entry carries the original account, where FuturePlanId was still 7, so
            // the server gets the values from before the change.
            var update = server.Entries.Single(e => e.Operation == EntityOperationType.Update);
            Assert.Equal(7, ((Account)update.OriginalEntity).FuturePlanId);
            // A successful submit accepts the changes: nothing is pending, the account stays and
            // the removed plan is gone from its set.
            Assert.False(ctx.EntityContainer.HasChanges);
            Assert.Equal(new[] { account }, ctx.Accounts.ToArray());
            Assert.Empty(ctx.FuturePlans);

            // With no changes left, a second submit sends nothing, so Submitted still holds one
            // change set.
            ctx.SubmitChanges(null, null);
            Deployment.Current.Dispatcher.ProcessQueue();
            Assert.Single(server.Submitted);
        }

        /// <summary>
        /// PricingPlanService's plan look-up: the query's names are hidden in this build, so the load fails through its
        /// own error path on the dispatcher and nothing is sent; the plain-named queries still reach the DomainClient.
        /// </summary>
        [Fact]
        public void Load_OfAQueryWithAHiddenName_FailsOnTheDispatcherWithoutARequest()
        {
            var server = new TestDomainClient();
            var ctx = new TeldeRexDomainContext(server);

            var load = ctx.Load(ctx.GetPricingPlanByUserIDQuery(Guid.NewGuid()), false);
            var completed = false;
            // The handler is attached after Load has returned and still runs, because completion
            // waits for the queue.
            load.Completed += (sender, e) => completed = true;
            Assert.False(completed);
            Deployment.Current.Dispatcher.ProcessQueue();

            Assert.True(completed);
            Assert.True(load.HasError);
            Assert.IsType<DomainOperationException>(load.Error);
            Assert.Contains("hidden", load.Error.Message);
            // The failed load never reached the client.
            Assert.Empty(server.Queried);

            ctx.Load(ctx.GetTeamByProjectIDQuery(3), false);
            Deployment.Current.Dispatcher.ProcessQueue();
            // A plain-named query is sent and recorded by its name.
            Assert.Equal("GetTeamByProjectID", server.Queried.Single());
        }

        /// <summary>
        /// Records every query name and change set it receives and answers each with an empty
        /// result; invoke operations are not supported. Entries holds the entries of the latest
        /// submit only.
        /// </summary>
        private sealed class TestDomainClient : DomainClient
        {
            public readonly List<EntityChangeSet> Submitted = new List<EntityChangeSet>();

            public readonly List<string> Queried = new List<string>();

            public List<ChangeSetEntry> Entries;

            public override Task<IEnumerable<Entity>> QueryAsync(EntityQuery query)
            {
                Queried.Add(query.QueryName);
                return Task.FromResult(Enumerable.Empty<Entity>());
            }

            public override Task<object> InvokeAsync(InvokeArgs invokeArgs)
            {
                throw new NotSupportedException();
            }

            public override Task<IEnumerable<ChangeSetEntry>> SubmitAsync(EntityChangeSet changeSet)
            {
                Submitted.Add(changeSet);
                Entries = changeSet.GetChangeSetEntries().ToList();
                return Task.FromResult(Enumerable.Empty<ChangeSetEntry>());
            }
        }
    }
}
